// Stand-in of Mono.Android's Android.OS: device facts (Build), storage folders (Environment), the process,
// bundles, messages and binders, the power and battery managers. The facts come from the device profile.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public static class Build
    {
        public static string Manufacturer { get { return DeviceStandIn.Device.Manufacturer; } }
        public static string Model { get { return DeviceStandIn.Device.Model; } }

        public static class VERSION
        {
            public static string Release { get { return DeviceStandIn.Device.AndroidRelease; } }
        }
    }

    /// <summary>
    /// The device's storage folders, under its data folder.
    /// </summary>
    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        public static Java.IO.File ExternalStorageDirectory
        {
            get { return new Java.IO.File(DeviceStandIn.Device.ExternalStorage); }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(DeviceStandIn.Device.ExternalStorage, type);
        }
    }

    public static class Process
    {
        public static int MyPid()
        {
            return System.Environment.ProcessId;
        }

        /// <summary>
        /// Killing the app's own process closes the app on the device.
        /// </summary>
        public static void KillProcess(int pid)
        {
            DeviceStandIn.Device.Kill();
        }
    }

    public interface IBinder
    {
    }

    public interface IParcelable
    {
    }

    /// <summary>
    /// A map of values by key, as intents and messages carry them.
    /// </summary>
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal void Put(string key, object value)
        {
            values[key] = value;
        }

        T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public void PutString(string key, string value) { Put(key, value); }

        public string GetString(string key) { return Get<string>(key, null); }
        public int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public Java.IO.ISerializable GetSerializable(string key) { return Get<Java.IO.ISerializable>(key, null); }
        public IParcelable GetParcelable(string key) { return Get<IParcelable>(key, null); }

        public override string ToString()
        {
            return "Bundle[{" + string.Join(", ", values.Select(p => p.Key + "=" + p.Value)) + "}]";
        }
    }

    public class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public Bundle Data { get; set; }

        public static Message Obtain()
        {
            return new Message();
        }
    }

    /// <summary>
    /// Hands messages to the binder's receiver.
    /// </summary>
    public class Messenger : Java.Lang.Object
    {
        readonly IBinder binder;

        public Messenger(IBinder binder)
        {
            this.binder = binder;
        }

        public void Send(Message message)
        {
            var receiver = binder as IMessageReceiver;
            if (receiver != null)
            {
                receiver.Receive(message);
            }
        }
    }

    /// <summary>
    /// A binder that takes messages (the stand-in's own hook).
    /// </summary>
    public interface IMessageReceiver
    {
        void Receive(Message message);
    }

    /// <summary>
    /// The screen's power state, from the device.
    /// </summary>
    public class PowerManager : Java.Lang.Object
    {
        public static PowerManager FromContext(Android.Content.Context context)
        {
            return (PowerManager)context.GetSystemService(Android.Content.Context.PowerService);
        }

        public bool IsScreenOn { get { return DeviceStandIn.Device.ScreenOn; } }
    }

    public static class BatteryManager
    {
        public const string ExtraLevel = "level";
        public const string ExtraPlugged = "plugged";
        public const string ExtraScale = "scale";
        public const string ExtraStatus = "status";
        public const string ExtraIconSmall = "icon-small";
    }

    public enum BatteryStatus
    {
        Unknown = 1,
        Charging = 2,
        Discharging = 3,
        NotCharging = 4,
        Full = 5
    }

    [Flags]
    public enum BatteryPlugged
    {
        Ac = 1,
        Usb = 2,
        Wireless = 4
    }
}
