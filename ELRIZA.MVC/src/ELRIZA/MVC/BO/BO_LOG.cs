using System;
using System.IO;

namespace ELRIZA.MVC.BO
{
    /// <summary>
    /// Appends a dated line to the log file on external storage, as BO_Inbox.WriteTextNewFile does.
    /// </summary>
    public static class BO_LOG
    {
        public static void Write(string Message)
        {
            string filePath = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Log.txt");
            using (StreamWriter streamWriter = new StreamWriter(filePath, true))
            {
                streamWriter.Write(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + ";" + Message + System.Environment.NewLine);
            }
        }
    }
}
