// Stand-in of Mono.Android's Android.Content.PM: the package manager over the device's installed packages
// (the app itself, from Properties/AndroidManifest.xml, and the others of the device profile), and the
// enums of the manifest attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureLocationGps = "android.hardware.location.gps";
        public const string FeatureCamera = "android.hardware.camera";
        public const string FeatureTelephony = "android.hardware.telephony";

        /// <summary>
        /// The package's info; an unknown name throws, as on Android.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            foreach (var info in GetInstalledPackages(flags))
            {
                if (info.PackageName == packageName)
                {
                    return info;
                }
            }
            throw new NameNotFoundException(packageName);
        }

        public IList<PackageInfo> GetInstalledPackages(PackageInfoFlags flags)
        {
            var manifest = DeviceStandIn.Runtime.Manifest;
            bool activities = (flags & PackageInfoFlags.Activities) != 0;
            var list = new List<PackageInfo>();
            var app = new PackageInfo(manifest.PackageName, manifest.VersionCode, manifest.VersionName, DeviceStandIn.Runtime.AppUid);
            if (activities)
            {
                app.Activities = DeviceStandIn.Runtime.AppActivityNames().Select(n => new ActivityInfo { Name = n }).ToArray();
            }
            list.Add(app);
            int uid = DeviceStandIn.Runtime.AppUid;
            foreach (string name in DeviceStandIn.Device.InstalledPackages)
            {
                // Other packages get version 1, "1.0", uids counting up from the app's and, when
                // activities are asked for, an empty list, where Android reports each package's
                // own values.
                if (name != manifest.PackageName)
                {
                    // The device knows other apps by package name only.
                    var other = new PackageInfo(name, 1, "1.0", ++uid);
                    if (activities)
                    {
                        other.Activities = new ActivityInfo[0];
                    }
                    list.Add(other);
                }
            }
            return list;
        }

        /// <summary>
        /// The activities that answer the intent: the app's own, or the device's apps for the actions they handle.
        /// </summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            var list = new List<ResolveInfo>();
            // The flags are ignored and at most one activity comes back, where Android lists every
            // matching activity.
            string name = DeviceStandIn.Runtime.ResolveActivityName(intent);
            if (name != null)
            {
                list.Add(new ResolveInfo { ActivityInfo = new ActivityInfo { Name = name } });
            }
            return list;
        }

        public bool HasSystemFeature(string name)
        {
            return DeviceStandIn.Device.Features.Contains(name);
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        internal PackageInfo(string packageName, int versionCode, string versionName, int uid)
        {
            PackageName = packageName;
            VersionCode = versionCode;
            VersionName = versionName;
            ApplicationInfo = new ApplicationInfo { PackageName = packageName, Uid = uid };
        }

        public string PackageName { get; set; }
        public int VersionCode { get; set; }
        public string VersionName { get; set; }
        public ApplicationInfo ApplicationInfo { get; set; }

        /// <summary>
        /// The package's activities when asked for (PackageInfoFlags.Activities), else null.
        /// </summary>
        public ActivityInfo[] Activities { get; set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string ClassName { get; set; }
        public int Uid { get; set; }
    }

    public class ActivityInfo : Java.Lang.Object
    {
        public string Name { get; set; }
    }

    public class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo { get; set; }
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Receivers = 2,
        Services = 4,
        MatchDefaultOnly = 65536
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3
    }

    [Flags]
    public enum ConfigChanges
    {
        Locale = 4,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        ReverseLandscape = 8
    }
}
