// Stand-in of Mono.Android's Android.Content.
using System;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string ActivityService = "activity";

        /// <summary>
        /// The system services the app asks for, made on demand.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
                case ActivityService:
                    return new Android.App.ActivityManager();
            }
            return null;
        }

        /// <summary>
        /// On Android a bind to an action that no service declares returns false.
        /// </summary>
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            return false;
        }
    }

    public class ContextWrapper : Context
    {
    }

    public class Intent : Java.Lang.Object
    {
        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; set; }
    }

    public class ComponentName : Java.Lang.Object
    {
    }

    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, Android.OS.IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1
    }
}
