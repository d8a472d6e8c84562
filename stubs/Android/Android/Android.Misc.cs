// Stand-in of Mono.Android's Android.App.ActivityManager, Android.Net, Android.Util.Log and Android.Text.TextUtils.
using System;
using System.Collections.Generic;

namespace Android.App
{
    public class ActivityManager : Java.Lang.Object
    {
        public IList<RunningAppProcessInfo> RunningAppProcesses
        {
            get { return DeviceStandIn.Device.RunningProcesses.ConvertAll(p => new RunningAppProcessInfo { ProcessName = p }); }
        }

        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public string ProcessName { get; set; }
        }
    }
}

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get { return DeviceStandIn.Device.Connected ? new NetworkInfo() : null; }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get { return DeviceStandIn.Device.Connected; } }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine(tag + ": " + msg);
            return 0;
        }
    }
}

namespace Android.Text
{
    public static class TextUtils
    {
        public static string HtmlEncode(string s)
        {
            return System.Net.WebUtility.HtmlEncode(s);
        }
    }
}
