// Stand-in of Mono.Android's Android.App: activities, services, the application, the manifest attributes,
// notifications and pending intents, the activity manager. The back stack, the lifecycle order and the
// UI thread are kept by the device runtime (DeviceStandIn.Runtime).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1
    }

    public class Activity : ContextWrapper
    {
        View contentView;
        Window window;
        bool backTracking;

        /// <summary>
        /// The intent that started this activity.
        /// </summary>
        public Intent Intent { get; set; }

        public bool IsFinishing { get; internal set; }

        public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; } = Android.Content.PM.ScreenOrientation.Unspecified;

        public Application Application
        {
            get { return DeviceStandIn.Runtime.Application; }
        }

        public virtual Window Window
        {
            get
            {
                if (window == null)
                {
                    window = new Window(this);
                }
                return window;
            }
        }

        public virtual IWindowManager WindowManager
        {
            get { return Window.WindowManager; }
        }

        public virtual LayoutInflater LayoutInflater
        {
            get { return new LayoutInflater(this); }
        }

        // The state the runtime moved this activity to, and what it owes its caller.
        internal DeviceStandIn.ActivityState State;
        internal Activity ResultTo;
        internal int RequestCode = -1;

        /// <summary>
        /// The root of what SetContentView put on the screen, or null.
        /// </summary>
        internal View ContentView { get { return contentView; } }

        public virtual void SetContentView(int layoutResID)
        {
            contentView = DeviceStandIn.Layouts.Inflate(this, layoutResID, null, false);
        }

        public virtual void SetContentView(View view)
        {
            contentView = view;
        }

        public virtual View FindViewById(int id)
        {
            return contentView == null ? null : contentView.FindViewById(id);
        }

        /// <summary>
        /// The view with this id, cast to the type the caller expects (a wrong type throws, as on Android).
        /// </summary>
        public T FindViewById<T>(int id) where T : View
        {
            View view = FindViewById(id);
            return view == null ? null : (T)view;
        }

        /// <summary>
        /// From the UI thread the action runs at once; from another thread it waits in the device's queue.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            DeviceStandIn.Runtime.RunOnUiThread(action);
        }

        public override void StartActivity(Intent intent)
        {
            DeviceStandIn.Runtime.StartActivity(this, intent, -1);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            DeviceStandIn.Runtime.StartActivity(this, intent, requestCode);
        }

        public virtual void Finish()
        {
            DeviceStandIn.Runtime.Finish(this);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
        }

        /// <summary>
        /// Back is tracked here and becomes OnBackPressed when the key comes up, unless an override consumed it.
        /// </summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                backTracking = true;
                return true;
            }
            return false;
        }

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back && backTracking)
            {
                backTracking = false;
                OnBackPressed();
                return true;
            }
            return false;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        // The runtime's calls into the lifecycle.
        internal void PerformCreate(Bundle b) { OnCreate(b); }
        internal void PerformStart() { OnStart(); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { OnResume(); }
        internal void PerformPause() { OnPause(); }
        internal void PerformStop() { OnStop(); }
        internal void PerformDestroy() { OnDestroy(); }
        internal void PerformNewIntent(Intent intent) { OnNewIntent(intent); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }
    }

    public abstract class Service : ContextWrapper
    {
        public abstract IBinder OnBind(Intent intent);

        public virtual void OnCreate()
        {
        }

        [Obsolete("deprecated")]
        public virtual void OnStart(Intent intent, int startId)
        {
        }

        /// <summary>
        /// By default hands the start to OnStart, as Android does.
        /// </summary>
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
#pragma warning disable 618
            OnStart(intent, startId);
#pragma warning restore 618
            return StartCommandResult.Sticky;
        }

        public virtual void OnDestroy()
        {
        }

        public void StopSelf()
        {
            DeviceStandIn.Runtime.StopService(this);
        }
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2
    }

    public class Application : ContextWrapper
    {
        public virtual void OnCreate()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }

    /// <summary>
    /// The actions an activity, service or receiver answers to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; private set; }
        public string[] Categories { get; set; }
        public int Priority { get; set; }
    }

    /// <summary>
    /// A notification as the builder made it.
    /// </summary>
    public class Notification : Java.Lang.Object
    {
        public int Icon { get; set; }
        public long When { get; set; }
        public string TickerText { get; set; }
        public NotificationFlags Flags { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public Android.Net.Uri Sound { get; set; }

        // The title and text the builder set (shown in the notification shade).
        internal string ContentTitle;
        internal string ContentText;

        public override string ToString()
        {
            string text = ContentTitle ?? TickerText ?? "";
            if (!string.IsNullOrEmpty(ContentText))
            {
                text += " - " + ContentText;
            }
            return text;
        }
    }

    [Flags]
    public enum NotificationFlags
    {
        OngoingEvent = 2,
        AutoCancel = 16
    }

    /// <summary>
    /// Notifications go to the device log.
    /// </summary>
    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification)
        {
            DeviceStandIn.Device.Log("notification " + id + ": " + notification);
        }
    }

    /// <summary>
    /// An intent the app hands to the system to start later (from a notification).
    /// </summary>
    public class PendingIntent : Java.Lang.Object
    {
        public Intent Intent { get; private set; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent { Intent = intent };
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
        NoCreate = 536870912,
        CancelCurrent = 268435456,
        UpdateCurrent = 134217728
    }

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

    /// <summary>
    /// The home screen's wallpaper: setting it goes to the device log.
    /// </summary>
    public class WallpaperManager : Java.Lang.Object
    {
        public static WallpaperManager GetInstance(Context context)
        {
            return new WallpaperManager();
        }

        public void SetResource(int resid)
        {
            DeviceStandIn.Device.Log("wallpaper: " + (DeviceStandIn.Layouts.ResourceName(resid) ?? resid.ToString()));
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
    }

    /// <summary>
    /// A fragment that makes a dialog for its activity.
    /// </summary>
    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }
    }
}
