// Stand-in of Mono.Android's Java.Util.Zip streams, over System.IO.Compression.ZLibStream (zlib, RFC 1950).
using System.IO;
using System.IO.Compression;

namespace Java.Util.Zip
{
    public class DeflaterOutputStream : Java.IO.OutputStream
    {
        public DeflaterOutputStream(Stream output)
            : base(new ZLibStream(output, CompressionLevel.Optimal, true))
        {
        }
    }

    public class InflaterOutputStream : Java.IO.OutputStream
    {
        readonly MemoryStream compressed = new MemoryStream();
        readonly Stream output;
        bool closed;

        public InflaterOutputStream(Stream output)
            : base(null)
        {
            this.output = output;
            Inner = compressed;
        }

        /// <summary>
        /// Does nothing, so data reaches output only at Close, which leaves output open. Java's
        /// flush inflates pending input, and its close closes out.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Inflates what was written into the output stream.
        /// </summary>
        public override void Close()
        {
            if (closed)
            {
                return;
            }
            closed = true;
            compressed.Position = 0;
            using (var z = new ZLibStream(compressed, CompressionMode.Decompress))
            {
                z.CopyTo(output);
            }
            output.Flush();
        }

        public override void Dispose()
        {
            Close();
        }
    }
}
