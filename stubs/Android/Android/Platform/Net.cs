// Stand-in of Mono.Android's Android.Net: uris, the connectivity manager over the device's network state,
// and the traffic counters (this device keeps none: UNSUPPORTED, as Android answers on such devices).
using System;

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri("file://" + file.AbsolutePath);
        }

        public string Scheme
        {
            get
            {
                int colon = text.IndexOf(':');
                return colon > 0 ? text.Substring(0, colon) : null;
            }
        }

        /// <summary>
        /// The path of a file uri.
        /// </summary>
        public string Path
        {
            get { return text.StartsWith("file://") ? text.Substring("file://".Length) : null; }
        }

        public override string ToString()
        {
            return text;
        }
    }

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

    public class TrafficStats : Java.Lang.Object
    {
        public const int Unsupported = -1;

        public static long GetUidRxBytes(int uid)
        {
            return Unsupported;
        }

        public static long GetUidTxBytes(int uid)
        {
            return Unsupported;
        }
    }
}
