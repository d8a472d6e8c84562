// Stand-in of the device itself: the facts a real phone would give (its profile), its folders, and its log
// of what a user would see outside the app. The device runtime of the Android stand-in grows from here.
using System;
using System.Collections.Generic;

namespace DeviceStandIn
{
    public static partial class Device
    {
        public static string Manufacturer = "Generic";
        public static string Model = "Phone";
        public static string PhoneDeviceId = "356938035643809";
        public static bool Connected = true;
        public static List<string> RunningProcesses = new List<string>();

        static string dataFolder;

        /// <summary>
        /// The device's storage; the external storage folders lie under it.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                if (dataFolder == null)
                {
                    dataFolder = System.Environment.GetEnvironmentVariable("HOME") ?? System.IO.Path.GetTempPath();
                }
                return dataFolder;
            }
            set { dataFolder = value; }
        }

        public static string ExternalStorage
        {
            get
            {
                string path = System.IO.Path.Combine(DataFolder, "sdcard");
                System.IO.Directory.CreateDirectory(path);
                return path;
            }
        }

        static readonly List<string> log = new List<string>();

        /// <summary>
        /// What the user would see outside the app's screens: toasts, notifications, other apps, the modem.
        /// </summary>
        public static void Log(string line)
        {
            lock (log)
            {
                log.Add(line);
            }
        }

        public static List<string> TakeLog()
        {
            lock (log)
            {
                var lines = new List<string>(log);
                log.Clear();
                return lines;
            }
        }

        /// <summary>
        /// Raised when the app kills its own process.
        /// </summary>
        public static event Action Killed;

        public static void Kill()
        {
            Log("process killed");
            if (Killed != null)
            {
                Killed();
            }
        }
    }
}

namespace DeviceStandIn
{
    public static partial class Device
    {
        /// <summary>
        /// The last location fix (latitude, longitude), or null.
        /// </summary>
        public static Tuple<double, double> LastFix;
    }
}
