// Stand-in of Mono.Android's Java.IO binding, over System.IO.
using System;
using System.IO;

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }
        public FileNotFoundException(string message) : base(message) { }
    }

    /// <summary>
    /// A Java object that can travel in an intent's extras.
    /// </summary>
    public interface ISerializable
    {
    }

    public class File : Java.Lang.Object, ISerializable
    {
        public static readonly string Separator = "/";

        public File(string path)
        {
            Path = path;
        }

        // As in Java, the child is put under the parent even when it starts with a separator.
        public File(string parent, string child)
            : this(parent.TrimEnd('/') + Separator + child.TrimStart('/'))
        {
        }

        // A null parent is the child alone, as in Java.
        public File(File parent, string child)
            : this(parent == null ? child : new File(parent.Path, child).Path)
        {
        }

        public string Path { get; private set; }
        public string AbsolutePath { get { return System.IO.Path.GetFullPath(Path); } }
        /// <summary>
        /// Unlike Java's getCanonicalPath, symbolic links are not resolved here; the path is only
        /// made absolute.
        /// </summary>
        public string CanonicalPath { get { return System.IO.Path.GetFullPath(Path).TrimEnd('/'); } }
        public string Name { get { return System.IO.Path.GetFileName(Path.TrimEnd('/')); } }
        public bool IsFile { get { return System.IO.File.Exists(Path); } }
        public bool IsDirectory { get { return Directory.Exists(Path); } }

        public File ParentFile
        {
            get
            {
                string parent = System.IO.Path.GetDirectoryName(Path.TrimEnd('/'));
                return string.IsNullOrEmpty(parent) ? null : new File(parent);
            }
        }

        /// <summary>
        /// Creates the empty file; false when it is already there.
        /// </summary>
        public bool CreateNewFile()
        {
            if (Exists())
            {
                return false;
            }
            using (System.IO.File.Create(Path))
            {
            }
            return true;
        }

        /// <summary>
        /// Milliseconds since 1970 (UTC).
        /// </summary>
        public long LastModified()
        {
            // For a missing file .NET reports a time in 1601, so this returns a large negative
            // number where Java gives 0.
            return (long)(System.IO.File.GetLastWriteTimeUtc(Path) - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        public bool Exists()
        {
            return System.IO.File.Exists(Path) || Directory.Exists(Path);
        }

        public bool Mkdirs()
        {
            if (Directory.Exists(Path))
            {
                return false;
            }
            // Where a plain file already holds this path, .NET throws IOException here, while
            // Java's mkdirs returns false.
            Directory.CreateDirectory(Path);
            return true;
        }

        public bool Mkdir()
        {
            // Unlike Java's mkdir, this also creates any missing parent directories.
            return Mkdirs();
        }

        public bool Delete()
        {
            if (System.IO.File.Exists(Path))
            {
                System.IO.File.Delete(Path);
                return true;
            }
            if (Directory.Exists(Path) && Directory.GetFileSystemEntries(Path).Length == 0)
            {
                Directory.Delete(Path);
                return true;
            }
            return false;
        }

        public bool RenameTo(File dest)
        {
            // Renaming onto itself succeeds when the file exists, as rename(2) does.
            if (System.IO.Path.GetFullPath(Path) == System.IO.Path.GetFullPath(dest.Path))
            {
                return Exists();
            }
            try
            {
                if (Directory.Exists(Path))
                {
                    Directory.Move(Path, dest.Path);
                }
                else
                {
                    System.IO.File.Move(Path, dest.Path);
                }
                return true;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }

        public File[] ListFiles()
        {
            if (!Directory.Exists(Path))
            {
                return null;
            }
            return Array.ConvertAll(Directory.GetFileSystemEntries(Path), p => new File(p));
        }

        public override string ToString()
        {
            return Path;
        }
    }

    /// <summary>
    /// Java's output stream: what is written goes to the .NET stream below.
    /// </summary>
    public class OutputStream : Java.Lang.Object
    {
        protected Stream Inner;

        protected OutputStream(Stream inner)
        {
            Inner = inner;
        }

        public virtual void Write(byte[] buffer)
        {
            Inner.Write(buffer, 0, buffer.Length);
        }

        public virtual void Flush()
        {
            Inner.Flush();
        }

        public virtual void Close()
        {
            Inner.Dispose();
        }

        public override void Dispose()
        {
            Inner.Dispose();
        }
    }
}
