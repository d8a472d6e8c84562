// Stand-in of Mono.Android's Android.OS.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public static class Build
    {
        public static string Manufacturer { get { return DeviceStandIn.Device.Manufacturer; } }
        public static string Model { get { return DeviceStandIn.Device.Model; } }
    }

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

        public static void KillProcess(int pid)
        {
            DeviceStandIn.Device.Kill();
        }
    }

    public interface IBinder
    {
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutString(string key, string value)
        {
            values[key] = value;
        }

        public string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? value as string : null;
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
}
