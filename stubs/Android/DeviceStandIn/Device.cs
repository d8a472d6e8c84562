// Stand-in of the device itself: the facts a real phone would give (its profile), its folders, its log
// of what a user would see outside the app, and what a user or the world does to it (boot the app, keys,
// turning it, gps fixes, battery, boot completed, barcodes), for the device console and the tests.
// The device's thread is the thread that boots the app: the UI thread. Work the app hands to the UI thread
// from elsewhere waits in the device's queue and runs in Pump and Wait, and after every action below.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Views;

namespace DeviceStandIn
{
    public static partial class Device
    {
        // The device profile (set by the start before it boots the app).
        public static string Manufacturer = "Generic";
        public static string Model = "Phone";
        public static string AndroidRelease = "4.4.2";
        public static string PhoneDeviceId = "356938035643809";
        public static string HardwareSerial = null;
        public static int ScreenWidth = 480;
        public static int ScreenHeight = 800;
        public static int ScreenDensityDpi = 240;
        public static bool ScreenOn = true;
        public static bool Connected = true;
        public static bool BatteryPlugged = false;

        /// <summary>
        /// Packages installed beside the app (the app's own comes from its manifest).
        /// </summary>
        public static List<string> InstalledPackages = new List<string>();

        public static List<string> Features = new List<string> { "android.hardware.location.gps", "android.hardware.camera", "android.hardware.telephony" };

        /// <summary>
        /// The system settings (Settings.System).
        /// </summary>
        public static Dictionary<string, int> Settings = new Dictionary<string, int> { { "screen_brightness", 128 } };

        public static List<string> RunningProcesses = new List<string>();

        static string dataFolder;

        /// <summary>
        /// The device's storage; the app's database ($HOME) and the external storage folders lie under it.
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
            Runtime.Kill();
            if (Killed != null)
            {
                Killed();
            }
        }

        /// <summary>
        /// The last location fix, or null.
        /// </summary>
        public static Android.Locations.Location LastLocation;

        /// <summary>
        /// Raised on each fix, on the thread that delivers it.
        /// </summary>
        public static event Action<Android.Locations.Location> LocationChanged;

        // ---- The device's runtime API ----

        /// <summary>
        /// The app's assembly (set by Boot).
        /// </summary>
        public static Assembly App { get { return Runtime.AppAssembly; } }

        /// <summary>
        /// Boots the app: this thread becomes the UI thread, HOME is the data folder, and the app's
        /// [Activity(MainLauncher = true)] is started. Returns the top activity.
        /// </summary>
        public static Activity Boot(Assembly app)
        {
            Runtime.Boot(app);
            return Launch();
        }

        /// <summary>
        /// Taps the app's icon: starts its launcher activity (brings it back when it is already running).
        /// </summary>
        public static Activity Launch()
        {
            Runtime.Launch();
            Pump();
            return Top;
        }

        /// <summary>
        /// The activity on the screen, or null when the app is closed.
        /// </summary>
        public static Activity Top { get { return Runtime.Top; } }

        /// <summary>
        /// The back stack, bottom first.
        /// </summary>
        public static IList<Activity> BackStack { get { return Runtime.BackStack; } }

        /// <summary>
        /// What the top activity shows: its content view, then what lies over it (the side menu when open).
        /// </summary>
        public static IList<View> ScreenViews
        {
            get
            {
                var views = new List<View>();
                Activity top = Top;
                if (top == null)
                {
                    return views;
                }
                if (top.ContentView != null)
                {
                    views.Add(top.ContentView);
                }
                var parts = top as IScreenParts;
                if (parts != null)
                {
                    views.AddRange(parts.ExtraViews);
                }
                return views;
            }
        }

        /// <summary>
        /// Runs the work waiting for the UI thread, until none is left.
        /// </summary>
        public static void Pump()
        {
            Runtime.Pump();
        }

        /// <summary>
        /// Lets background work run for a while, running what it hands to the UI thread.
        /// </summary>
        public static void Wait(double seconds)
        {
            Runtime.Wait(TimeSpan.FromSeconds(seconds), null);
        }

        /// <summary>
        /// Waits (pumping) until the condition holds or the time is up; true when it holds.
        /// </summary>
        public static bool WaitUntil(Func<bool> condition, double seconds)
        {
            return Runtime.Wait(TimeSpan.FromSeconds(seconds), condition);
        }

        /// <summary>
        /// The Back key.
        /// </summary>
        public static void Back()
        {
            Key(Keycode.Back);
        }

        /// <summary>
        /// A key pressed and released: the top activity's OnKeyDown, then OnKeyUp (Back ends in OnBackPressed).
        /// </summary>
        public static void Key(Keycode code)
        {
            Runtime.Key(code);
            Pump();
        }

        /// <summary>
        /// The phone turned: the screen's sides swap, and the top activity, when it handles orientation changes
        /// itself (ConfigurationChanges), gets OnConfigurationChanged. One that does not is not rebuilt here.
        /// </summary>
        public static void Rotate()
        {
            int width = ScreenWidth;
            ScreenWidth = ScreenHeight;
            ScreenHeight = width;
            Activity top = Runtime.Top;
            var declared = top == null ? null : (ActivityAttribute)Attribute.GetCustomAttribute(top.GetType(), typeof(ActivityAttribute));
            if (declared != null && declared.ConfigurationChanges.HasFlag(Android.Content.PM.ConfigChanges.Orientation))
            {
                Runtime.Run(() => top.OnConfigurationChanged(new Android.Content.Res.Configuration()));
            }
            Pump();
        }

        /// <summary>
        /// A gps fix. Speed (m/s) and bearing (degrees) are worked out from the previous fix when not given.
        /// </summary>
        public static void Gps(double latitude, double longitude, float? speed = null, float? bearing = null, float accuracy = 5)
        {
            var location = new Android.Locations.Location(Android.Locations.LocationManager.GpsProvider)
            {
                Latitude = latitude,
                Longitude = longitude,
                Accuracy = accuracy,
                Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
            };
            var last = LastLocation;
            if (last != null)
            {
                double metres = Runtime.Distance(last.Latitude, last.Longitude, latitude, longitude);
                double seconds = (location.Time - last.Time) / 1000.0;
                location.Speed = speed ?? (seconds > 0 ? (float)(metres / seconds) : 0f);
                location.Bearing = bearing ?? (metres > 0 ? (float)Runtime.Bearing(last.Latitude, last.Longitude, latitude, longitude) : last.Bearing);
            }
            else
            {
                location.Speed = speed ?? 0f;
                location.Bearing = bearing ?? 0f;
            }
            LastLocation = location;
            Runtime.LocationManager.Deliver(location);
            var changed = LocationChanged;
            if (changed != null)
            {
                changed(location);
            }
            Pump();
        }

        /// <summary>
        /// The battery's level (percent) as a battery-changed broadcast.
        /// </summary>
        public static void Battery(int level)
        {
            Runtime.Battery(level, BatteryPlugged);
            Pump();
        }

        /// <summary>
        /// The boot-completed broadcast.
        /// </summary>
        public static void BootCompleted()
        {
            Runtime.Broadcast(new Android.Content.Intent(Android.Content.Intent.ActionBootCompleted));
            Pump();
        }

        /// <summary>
        /// A barcode read by the open scanner of the top activity; false when none is scanning.
        /// </summary>
        public static bool Scan(string code)
        {
            bool scanned = Runtime.Scan(code);
            Pump();
            return scanned;
        }
    }

    /// <summary>
    /// A screen that shows more than its content view (the side menu of SlidingActivity).
    /// </summary>
    public interface IScreenParts
    {
        IEnumerable<View> ExtraViews { get; }
    }

    /// <summary>
    /// A barcode scanner view (the Scandit picker).
    /// </summary>
    public interface IScanner
    {
        bool IsScanning { get; }
        void Scan(string barcode, string symbology);
    }
}
