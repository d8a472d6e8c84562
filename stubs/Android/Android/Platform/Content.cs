// Stand-in of Mono.Android's Android.Content: contexts, intents and their extras, broadcast receivers,
// service connections. What a context does (start activities and services, broadcasts, system services)
// is carried out by the device runtime (DeviceStandIn.Runtime).
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AudioService = "audio";
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string TelephonyService = "phone";

        Android.Content.Res.Resources resources;

        public virtual Context ApplicationContext
        {
            get { return DeviceStandIn.Runtime.Application; }
        }

        public virtual Context BaseContext
        {
            // In this stub the base context is the context itself. On Android a ContextWrapper's
            // BaseContext is the separate context it wraps, so an activity does not get itself
            // back.
            get { return this; }
        }

        public virtual Android.Content.Res.Resources Resources
        {
            get
            {
                if (resources == null)
                {
                    resources = new Android.Content.Res.Resources(this);
                }
                return resources;
            }
        }

        public virtual Android.Content.Res.AssetManager Assets
        {
            get { return Resources.Assets; }
        }

        public virtual Android.Content.PM.PackageManager PackageManager
        {
            get { return DeviceStandIn.Runtime.PackageManager; }
        }

        public virtual string PackageName
        {
            get { return DeviceStandIn.Runtime.Manifest.PackageName; }
        }

        public virtual ContentResolver ContentResolver
        {
            get { return DeviceStandIn.Runtime.ContentResolver; }
        }

        public string GetString(int resId)
        {
            return DeviceStandIn.Strings.Get(resId);
        }

        /// <summary>
        /// The system services the app asks for.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // The activity, connectivity, power and telephony managers are new objects on each
            // call here, and any name not listed gives null. Android hands back a cached manager
            // per context and also serves services not named here, such as the vibrator.
            switch (name)
            {
                case ActivityService:
                    return new Android.App.ActivityManager();
                case AudioService:
                    return DeviceStandIn.Runtime.AudioManager;
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
                case LocationService:
                    return DeviceStandIn.Runtime.LocationManager;
                case NotificationService:
                    return DeviceStandIn.Runtime.NotificationManager;
                case PowerService:
                    return new PowerManager();
                case TelephonyService:
                    return new Android.Telephony.TelephonyManager();
            }
            return null;
        }

        public virtual void StartActivity(Intent intent)
        {
            DeviceStandIn.Runtime.StartActivity(this, intent, -1);
        }

        public virtual ComponentName StartService(Intent service)
        {
            return DeviceStandIn.Runtime.StartService(service);
        }

        public virtual bool StopService(Intent name)
        {
            return DeviceStandIn.Runtime.StopService(name);
        }

        /// <summary>
        /// On Android a bind to an action that no service declares returns false.
        /// </summary>
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            return DeviceStandIn.Runtime.BindService(service, conn, flags);
        }

        /// <summary>
        /// Returns the sticky broadcast that matches (the last battery state), which the receiver also gets.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            return DeviceStandIn.Runtime.RegisterReceiver(this, receiver, filter);
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            DeviceStandIn.Runtime.UnregisterReceiver(receiver);
        }
    }

    public class ContextWrapper : Context
    {
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        Bundle extras;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            SetClass(packageContext, type);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ComponentName Component { get; set; }
        public string Package { get; private set; }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        /// <summary>
        /// An explicit intent for a class of the app.
        /// </summary>
        public Intent SetClass(Context packageContext, Type cls)
        {
            Component = new ComponentName(packageContext, cls);
            return this;
        }

        /// <summary>
        /// An explicit intent for a class of any package (another app when it is not this one).
        /// </summary>
        public Intent SetClassName(string packageName, string className)
        {
            Component = new ComponentName(packageName, className);
            return this;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        Bundle Bundle
        {
            get
            {
                if (extras == null)
                {
                    extras = new Bundle();
                }
                return extras;
            }
        }

        public Intent PutExtra(string name, string value) { Bundle.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Bundle.Put(name, value); return this; }
        public Intent PutExtra(string name, Java.IO.ISerializable value) { Bundle.Put(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { Bundle.Put(name, value); return this; }
        public string GetStringExtra(string name) { return extras == null ? null : extras.GetString(name); }
        public int GetIntExtra(string name, int defaultValue) { return extras == null ? defaultValue : extras.GetInt(name, defaultValue); }
        public Java.IO.ISerializable GetSerializableExtra(string name) { return extras == null ? null : extras.GetSerializable(name); }
        public Java.Lang.Object GetParcelableExtra(string name) { return extras == null ? null : extras.GetParcelable(name) as Java.Lang.Object; }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (Component != null) parts.Add("cmp=" + Component.FlattenToShortString());
            // Android's Intent.ToString shows only "(has extras)" for the extras, and also shows
            // flags; this stub prints the bundle itself.
            if (extras != null) parts.Add("extras=" + extras);
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            actions.Add(action);
        }

        public void AddAction(string action)
        {
            actions.Add(action);
        }

        public bool HasAction(string action)
        {
            return actions.Contains(action);
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public ComponentName(Context pkg, Type cls)
        {
            // A null context falls back to the manifest's package here, where Android throws on
            // the null context.
            PackageName = pkg == null ? DeviceStandIn.Runtime.Manifest.PackageName : pkg.PackageName;
            // The class name is the .NET full name here; on Xamarin.Android it is the generated
            // Java class name, so compared class names differ.
            ClassName = cls.FullName;
            Type = cls;
        }

        public string PackageName { get; private set; }
        public string ClassName { get; private set; }

        /// <summary>
        /// The .NET class when the component is one of the app's (the stand-in's own link).
        /// </summary>
        internal Type Type { get; private set; }

        public string FlattenToShortString()
        {
            return PackageName + "/" + ClassName;
        }

        public override string ToString()
        {
            return "ComponentInfo{" + FlattenToShortString() + "}";
        }
    }

    public class ContentResolver : Java.Lang.Object
    {
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1
    }
}
