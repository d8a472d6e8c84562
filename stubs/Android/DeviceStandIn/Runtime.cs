// Stand-in of Android's system side of an app: the UI thread's queue, the activity back stack and its
// lifecycle calls in Android's order, intents (the app's classes, its [IntentFilter] actions, other apps),
// services, broadcast receivers, the app's manifest and the system services.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace DeviceStandIn
{
    internal enum ActivityState
    {
        Initialized,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed
    }

    /// <summary>
    /// The app's package name and version, from Properties/AndroidManifest.xml beside the app's assembly.
    /// </summary>
    internal class AppManifest
    {
        public string PackageName;
        public int VersionCode;
        public string VersionName;

        public static AppManifest Load(string folder)
        {
            string path = Path.Combine(folder, "Properties", "AndroidManifest.xml");
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The app's manifest is not beside its assembly", path);
            }
            XNamespace android = "http://schemas.android.com/apk/res/android";
            XElement root = XDocument.Load(path).Root;
            return new AppManifest
            {
                PackageName = (string)root.Attribute("package"),
                VersionCode = int.Parse((string)root.Attribute(android + "versionCode") ?? "0"),
                VersionName = (string)root.Attribute(android + "versionName")
            };
        }
    }

    internal static class Runtime
    {
        internal const int AppUid = 10057;

        static readonly object gate = new object();
        static readonly LinkedList<Action> queue = new LinkedList<Action>();
        static Thread uiThread;

        static readonly List<Activity> stack = new List<Activity>();
        static readonly Dictionary<Activity, List<Action>> pendingResults = new Dictionary<Activity, List<Action>>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();
        static readonly Dictionary<BroadcastReceiver, Context> receiverContexts = new Dictionary<BroadcastReceiver, Context>();
        static Intent stickyBattery;
        // The framework's battery drawable (a level list) that the battery broadcast names as its small icon.
        const int BatteryIcon = 0x01080100;
        static int startId;

        static Assembly appAssembly;
        static AppManifest manifest;
        static Application application;

        internal static readonly Android.Content.PM.PackageManager PackageManager = new Android.Content.PM.PackageManager();
        internal static readonly ContentResolver ContentResolver = new ContentResolver();
        internal static readonly Android.Media.AudioManager AudioManager = new Android.Media.AudioManager();
        internal static readonly Android.Locations.LocationManager LocationManager = new Android.Locations.LocationManager();
        internal static readonly NotificationManager NotificationManager = new NotificationManager();

        /// <summary>
        /// The app's assembly: the one Boot was given.
        /// </summary>
        public static Assembly AppAssembly { get { return appAssembly; } }

        internal static AppManifest Manifest
        {
            get
            {
                if (manifest == null)
                {
                    string folder = appAssembly != null && appAssembly.Location != "" ? Path.GetDirectoryName(appAssembly.Location) : AppContext.BaseDirectory;
                    manifest = AppManifest.Load(folder);
                }
                return manifest;
            }
        }

        internal static Application Application
        {
            get
            {
                if (application == null)
                {
                    application = new Application();
                }
                return application;
            }
        }

        // ---- Boot ----

        internal static void Boot(Assembly app)
        {
            appAssembly = app;
            manifest = null;
            uiThread = Thread.CurrentThread;
            // The data folder is the app's home; its personal folder (SpecialFolder.Personal, where the
            // database lives) is HOME/Documents on this platform and exists only when the folder does.
            Directory.CreateDirectory(Path.Combine(Device.DataFolder, "Documents"));
            System.Environment.SetEnvironmentVariable("HOME", Device.DataFolder);
            if (!Device.RunningProcesses.Contains(Manifest.PackageName))
            {
                // A new process: nothing queued for its UI thread, no windows (what objects of a killed one
                // still post or show is dropped).
                lock (gate)
                {
                    queue.Clear();
                }
                lock (Device.Dialogs)
                {
                    Device.Dialogs.Clear();
                }
                Device.RunningProcesses.Add(Manifest.PackageName);
            }
        }

        internal static void Launch()
        {
            Type launcher = null;
            foreach (Type type in AppTypes())
            {
                var attribute = type.GetCustomAttribute<ActivityAttribute>();
                if (attribute != null && attribute.MainLauncher && typeof(Activity).IsAssignableFrom(type))
                {
                    launcher = type;
                    break;
                }
            }
            if (launcher == null)
            {
                throw new InvalidOperationException("The app has no [Activity(MainLauncher = true)]");
            }
            var intent = new Intent(Intent.ActionMain);
            // The launch intent carries only the MAIN action; Android's launcher also adds the
            // LAUNCHER category and the new-task flag.
            intent.SetClass(Application, launcher);
            StartActivity(Application, intent, -1);
        }

        static IEnumerable<Type> AppTypes()
        {
            if (appAssembly == null)
            {
                return Enumerable.Empty<Type>();
            }
            try
            {
                return appAssembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>
        /// The class names of the app's activities.
        /// </summary>
        internal static IEnumerable<string> AppActivityNames()
        {
            return AppTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>() != null).Select(t => t.FullName);
        }

        // ---- The UI thread and its queue ----

        static bool OnUiThread { get { return uiThread != null && Thread.CurrentThread == uiThread; } }

        /// <summary>
        /// On the UI thread the action runs at once; from elsewhere it waits in the queue.
        /// </summary>
        internal static void RunOnUiThread(Action action)
        {
            if (OnUiThread)
            {
                action();
            }
            else
            {
                Post(action);
            }
        }

        /// <summary>
        /// Queues the action for the UI thread (Android's main looper).
        /// </summary>
        internal static void Post(Action action)
        {
            lock (gate)
            {
                queue.AddLast(action);
                Monitor.PulseAll(gate);
            }
        }

        static void PostFirst(Action action)
        {
            lock (gate)
            {
                queue.AddFirst(action);
                Monitor.PulseAll(gate);
            }
        }

        internal static void Pump()
        {
            // Whoever drives the device runs its UI thread.
            uiThread = Thread.CurrentThread;
            while (true)
            {
                Action next;
                lock (gate)
                {
                    if (queue.Count == 0)
                    {
                        return;
                    }
                    next = queue.First.Value;
                    queue.RemoveFirst();
                }
                Run(next);
            }
        }

        /// <summary>
        /// App code that throws on the UI thread: the app's UnhandledExceptionRaiser handlers see it first;
        /// unhandled, the app crashes (logged) and the exception goes to whoever drives the device.
        /// </summary>
        internal static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (Android.Runtime.AndroidEnvironment.Raise(e))
                {
                    return;
                }
                Device.Log("crash: " + e.GetType().Name + ": " + e.Message);
                ExceptionDispatchInfo.Capture(e).Throw();
            }
        }

        internal static bool Wait(TimeSpan time, Func<bool> condition)
        {
            DateTime end = DateTime.UtcNow + time;
            while (true)
            {
                Pump();
                if (condition != null && condition())
                {
                    return true;
                }
                TimeSpan left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                {
                    return condition == null;
                }
                lock (gate)
                {
                    if (queue.Count == 0)
                    {
                        Monitor.Wait(gate, condition == null ? left : TimeSpan.FromMilliseconds(Math.Min(50, left.TotalMilliseconds)));
                    }
                }
            }
        }

        // ---- Activities ----

        internal static Activity Top
        {
            get { return stack.Count == 0 ? null : stack[stack.Count - 1]; }
        }

        internal static IList<Activity> BackStack
        {
            get { return stack.AsReadOnly(); }
        }

        /// <summary>
        /// Resolves the intent now (an unknown component or action throws, as on Android) and queues the launch.
        /// </summary>
        internal static void StartActivity(Context caller, Intent intent, int requestCode)
        {
            Type type = ResolveActivity(intent);
            Activity from = caller as Activity;
            if (type != null)
            {
                Post(() => LaunchActivity(type, intent, from, requestCode));
            }
            else
            {
                Post(() => LaunchExternal(intent, from, requestCode));
            }
        }

        /// <summary>
        /// The app's activity class for the intent, null for another app's; throws when nothing handles it.
        /// </summary>
        static Type ResolveActivity(Intent intent)
        {
            Type type = FindAppActivity(intent);
            if (type != null)
            {
                return type;
            }
            if (ExternalApp(intent) == null)
            {
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            }
            return null;
        }

        static Type FindAppActivity(Intent intent)
        {
            if (intent.Component != null)
            {
                if (intent.Component.Type != null && typeof(Activity).IsAssignableFrom(intent.Component.Type))
                {
                    return intent.Component.Type;
                }
                if (intent.Component.PackageName == Manifest.PackageName)
                {
                    return AppTypes().FirstOrDefault(t => t.FullName == intent.Component.ClassName && typeof(Activity).IsAssignableFrom(t));
                }
                return null;
            }
            // An implicit intent is matched on its action alone, so categories, data and type are
            // ignored. Android also requires the filter to hold the DEFAULT category and to match
            // the intent's data.
            if (intent.Action == null)
            {
                return null;
            }
            return FindByAction<Activity>(intent.Action);
        }

        static Type FindByAction<T>(string action)
        {
            foreach (Type type in AppTypes())
            {
                if (!typeof(T).IsAssignableFrom(type))
                {
                    continue;
                }
                foreach (var filter in type.GetCustomAttributes<IntentFilterAttribute>())
                {
                    if (filter.Actions != null && filter.Actions.Contains(action))
                    {
                        return type;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Which of the device's other apps handles the intent (a short name for the log), or null.
        /// </summary>
        static string ExternalApp(Intent intent)
        {
            if (intent.Component != null)
            {
                return Device.InstalledPackages.Contains(intent.Component.PackageName) ? intent.Component.PackageName : null;
            }
            switch (intent.Action)
            {
                case Android.Provider.MediaStore.ActionImageCapture:
                    return Device.Features.Contains(Android.Content.PM.PackageManager.FeatureCamera) ? "camera" : null;
                case Intent.ActionCall:
                    return Device.Features.Contains(Android.Content.PM.PackageManager.FeatureTelephony) ? "phone" : null;
                case Intent.ActionChooser:
                    return "chooser";
                case Intent.ActionView:
                    string scheme = intent.Data == null ? null : intent.Data.Scheme;
                    switch (scheme)
                    {
                        case "http":
                        case "https":
                            return "browser";
                        case "file":
                        case "content":
                            return "viewer";
                        case "tel":
                            return "phone";
                        case "geo":
                            return "maps";
                    }
                    // An app's own scheme (com.maker.app://...) is handled when an app of that maker is installed.
                    if (scheme != null && scheme.Contains("."))
                    {
                        int second = scheme.IndexOf('.', scheme.IndexOf('.') + 1);
                        string maker = second < 0 ? scheme : scheme.Substring(0, second);
                        return Device.InstalledPackages.FirstOrDefault(p => p == maker || p.StartsWith(maker + "."));
                    }
                    return null;
            }
            return null;
        }

        /// <summary>
        /// The name of the activity that would handle the intent, or null (PackageManager.QueryIntentActivities).
        /// </summary>
        internal static string ResolveActivityName(Intent intent)
        {
            Type type = FindAppActivity(intent);
            if (type != null)
            {
                return type.FullName;
            }
            return ExternalApp(intent);
        }

        static void LaunchActivity(Type type, Intent intent, Activity caller, int requestCode)
        {
            Activity previous = Top;
            var attribute = type.GetCustomAttribute<ActivityAttribute>();
            var mode = attribute == null ? Android.Content.PM.LaunchMode.Multiple : attribute.LaunchMode;
            Activity existing = null;
            // Only SingleTask and SingleInstance reuse an instance, and intent flags such as
            // ClearTop are not read. On Android, a SingleTop activity already on top gets
            // OnNewIntent instead of a new instance, and SingleTask also destroys the activities
            // above the one it brings forward.
            if (mode == Android.Content.PM.LaunchMode.SingleInstance || mode == Android.Content.PM.LaunchMode.SingleTask)
            {
                existing = stack.FirstOrDefault(a => a.GetType() == type && !a.IsFinishing);
            }
            if (existing != null && existing == previous)
            {
                existing.PerformNewIntent(intent);
                return;
            }
            if (previous != null && previous.State == ActivityState.Resumed)
            {
                previous.PerformPause();
                previous.State = ActivityState.Paused;
            }
            Activity activity = existing;
            if (existing != null)
            {
                // Brought to the front with the new intent.
                stack.Remove(existing);
                stack.Add(existing);
                existing.PerformNewIntent(intent);
            }
            else
            {
                activity = (Activity)Activator.CreateInstance(type);
                activity.Intent = intent;
                if (requestCode >= 0 && caller != null)
                {
                    activity.ResultTo = caller;
                    activity.RequestCode = requestCode;
                }
                stack.Add(activity);
                activity.PerformCreate(null);
                activity.State = ActivityState.Created;
            }
            MoveToResumed(activity);
            if (previous != null && previous != activity)
            {
                if (previous.IsFinishing)
                {
                    Destroy(previous);
                }
                else
                {
                    MoveToStopped(previous);
                }
            }
        }

        /// <summary>
        /// Another app comes to the front and goes back at once: logged; the camera writes a blank photo
        /// where EXTRA_OUTPUT says and answers Ok; the caller stops, restarts and gets its result.
        /// </summary>
        static void LaunchExternal(Intent intent, Activity caller, int requestCode)
        {
            string app = ExternalApp(intent);
            Activity previous = Top;
            if (previous != null && previous.State == ActivityState.Resumed)
            {
                previous.PerformPause();
                previous.State = ActivityState.Paused;
            }
            Result result = Result.Canceled;
            if (intent.Action == Android.Provider.MediaStore.ActionImageCapture)
            {
                var output = intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
                if (output != null && output.Path != null)
                {
                    WritePlaceholderPhoto(output.Path);
                    result = Result.Ok;
                }
                Device.Log("external app: camera" + (output == null ? "" : " -> " + output));
            }
            else
            {
                Device.Log("external app: " + app + " " + Describe(intent));
            }
            if (previous != null)
            {
                if (previous.IsFinishing)
                {
                    Destroy(previous);
                }
                else
                {
                    MoveToStopped(previous);
                }
            }
            if (requestCode >= 0 && caller != null && stack.Contains(caller))
            {
                AddResult(caller, requestCode, result, null);
            }
            if (Top != null)
            {
                MoveToResumed(Top);
            }
        }

        static string Describe(Intent intent)
        {
            if (intent.Component != null)
            {
                return "start " + intent.Component.FlattenToShortString();
            }
            string action = intent.Action ?? "";
            if (action.StartsWith("android.intent.action."))
            {
                action = action.Substring("android.intent.action.".Length).ToLowerInvariant();
            }
            return action + (intent.Data == null ? "" : " " + intent.Data) + (intent.Type == null ? "" : " (" + intent.Type + ")");
        }

        static void WritePlaceholderPhoto(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var bitmap = new SkiaSharp.SKBitmap(1280, 960))
            {
                bitmap.Erase(SkiaSharp.SKColors.White);
                using (var image = SkiaSharp.SKImage.FromBitmap(bitmap))
                using (var data = image.Encode(SkiaSharp.SKEncodedImageFormat.Jpeg, 90))
                using (var file = File.Create(path))
                {
                    data.SaveTo(file);
                }
            }
        }

        internal static void Finish(Activity activity)
        {
            if (activity.IsFinishing)
            {
                return;
            }
            activity.IsFinishing = true;
            Post(() => FinishNow(activity));
        }

        static void FinishNow(Activity activity)
        {
            if (!stack.Contains(activity))
            {
                return;
            }
            bool wasTop = activity == Top;
            if (wasTop && activity.State == ActivityState.Resumed)
            {
                activity.PerformPause();
                activity.State = ActivityState.Paused;
            }
            stack.Remove(activity);
            if (activity.ResultTo != null && activity.RequestCode >= 0 && stack.Contains(activity.ResultTo))
            {
                // The caller is always handed Canceled with no data here. Android delivers the
                // code and data the finishing activity gave to SetResult.
                AddResult(activity.ResultTo, activity.RequestCode, Result.Canceled, null);
            }
            if (wasTop && Top != null)
            {
                MoveToResumed(Top);
            }
            Destroy(activity);
            if (stack.Count == 0)
            {
                Device.Log("app closed");
            }
        }

        static void AddResult(Activity to, int requestCode, Result resultCode, Intent data)
        {
            List<Action> results;
            if (!pendingResults.TryGetValue(to, out results))
            {
                pendingResults[to] = results = new List<Action>();
            }
            results.Add(() => to.PerformActivityResult(requestCode, resultCode, data));
        }

        /// <summary>
        /// OnRestart (after a stop), OnStart, the results it is owed, OnResume.
        /// </summary>
        static void MoveToResumed(Activity activity)
        {
            if (activity.State == ActivityState.Stopped)
            {
                activity.PerformRestart();
                activity.PerformStart();
                activity.State = ActivityState.Started;
            }
            else if (activity.State == ActivityState.Created)
            {
                activity.PerformStart();
                activity.State = ActivityState.Started;
            }
            List<Action> results;
            if (pendingResults.TryGetValue(activity, out results))
            {
                pendingResults.Remove(activity);
                foreach (Action deliver in results)
                {
                    deliver();
                }
            }
            if (activity.State == ActivityState.Started || activity.State == ActivityState.Paused)
            {
                activity.PerformResume();
                activity.State = ActivityState.Resumed;
            }
        }

        static void MoveToStopped(Activity activity)
        {
            if (activity.State == ActivityState.Resumed)
            {
                activity.PerformPause();
                activity.State = ActivityState.Paused;
            }
            if (activity.State == ActivityState.Paused || activity.State == ActivityState.Started)
            {
                activity.PerformStop();
                activity.State = ActivityState.Stopped;
            }
        }

        static void Destroy(Activity activity)
        {
            stack.Remove(activity);
            pendingResults.Remove(activity);
            MoveToStopped(activity);
            if (activity.State != ActivityState.Destroyed)
            {
                activity.State = ActivityState.Destroyed;
                activity.PerformDestroy();
                Ui.DismissDialogsOf(activity);
            }
        }

        /// <summary>
        /// The process dies: no more callbacks, every activity, service and receiver is gone.
        /// </summary>
        internal static void Kill()
        {
            PostFirst(() =>
            {
                lock (gate)
                {
                    queue.Clear();
                }
                foreach (Activity activity in stack)
                {
                    activity.IsFinishing = true;
                    activity.State = ActivityState.Destroyed;
                }
                stack.Clear();
                pendingResults.Clear();
                services.Clear();
                // The process's windows go with it.
                lock (Device.Dialogs)
                {
                    Device.Dialogs.Clear();
                }
                lock (receivers)
                {
                    receivers.Clear();
                    receiverContexts.Clear();
                }
                if (manifest != null)
                {
                    Device.RunningProcesses.Remove(manifest.PackageName);
                }
                application = null;
                Android.Runtime.AndroidEnvironment.Forget();
                LocationManager.Forget();
            });
        }

        /// <summary>
        /// A key goes to the open dialog when there is one (Back cancels it when it is cancelable), else to
        /// the top activity: OnKeyDown, then OnKeyUp.
        /// </summary>
        internal static void Key(Keycode code)
        {
            Dialog dialog = Ui.TopDialog;
            if (dialog != null)
            {
                if (code == Keycode.Back)
                {
                    Run(dialog.OnBackPressed);
                }
                return;
            }
            Activity top = Top;
            if (top == null)
            {
                return;
            }
            Run(() =>
            {
                top.OnKeyDown(code, new KeyEvent(KeyEventActions.Down, code));
                top.OnKeyUp(code, new KeyEvent(KeyEventActions.Up, code));
            });
        }

        // ---- Services ----

        static Type ResolveService(Intent intent)
        {
            if (intent.Component != null)
            {
                return intent.Component.Type != null && typeof(Service).IsAssignableFrom(intent.Component.Type) ? intent.Component.Type : null;
            }
            // A package other than this app's names no service of it.
            if (intent.Action == null || (intent.Package != null && intent.Package != Manifest.PackageName))
            {
                return null;
            }
            return FindByAction<Service>(intent.Action);
        }

        static Service ServiceInstance(Type type)
        {
            Service service;
            lock (services)
            {
                if (services.TryGetValue(type, out service))
                {
                    return service;
                }
                service = (Service)Activator.CreateInstance(type);
                services[type] = service;
            }
            Post(service.OnCreate);
            return service;
        }

        /// <summary>
        /// Creates the service once and queues its start; null when no service answers the intent.
        /// </summary>
        internal static ComponentName StartService(Intent intent)
        {
            Type type = ResolveService(intent);
            if (type == null)
            {
                return null;
            }
            Service service = ServiceInstance(type);
            // One counter is shared by every service, so start ids skip numbers within a service.
            // On Android each service counts its own starts.
            int id = Interlocked.Increment(ref startId);
            Post(() =>
            {
                if (IsRunning(service))
                {
                    service.OnStartCommand(intent, 0, id);
                }
            });
            return new ComponentName(Application, type);
        }

        static bool IsRunning(Service service)
        {
            lock (services)
            {
                return services.ContainsValue(service);
            }
        }

        internal static bool StopService(Intent intent)
        {
            Type type = ResolveService(intent);
            Service service;
            lock (services)
            {
                if (type == null || !services.TryGetValue(type, out service))
                {
                    return false;
                }
            }
            StopService(service);
            return true;
        }

        internal static void StopService(Service service)
        {
            lock (services)
            {
                var type = service.GetType();
                if (!services.ContainsKey(type))
                {
                    return;
                }
                // The service is destroyed even while clients are bound to it. Android keeps a
                // service that has AutoCreate bindings alive until they unbind.
                services.Remove(type);
            }
            Post(service.OnDestroy);
        }

        /// <summary>
        /// False when no service answers the intent, as on Android; else the service is bound (and connected
        /// when its OnBind gives a binder).
        /// </summary>
        internal static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            Type type = ResolveService(intent);
            if (type == null)
            {
                return false;
            }
            Service service;
            lock (services)
            {
                services.TryGetValue(type, out service);
            }
            if (service == null)
            {
                if ((flags & Bind.AutoCreate) == 0)
                {
                    return true;
                }
                service = ServiceInstance(type);
            }
            // OnBind runs on every bind. Android calls OnBind once per distinct intent and hands
            // the cached binder to later clients.
            Post(() =>
            {
                IBinder binder = service.OnBind(intent);
                if (binder != null)
                {
                    connection.OnServiceConnected(new ComponentName(Application, type), binder);
                }
            });
            return true;
        }

        // ---- Broadcasts ----

        internal static Intent RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            Intent sticky = null;
            lock (receivers)
            {
                receivers.Add(new KeyValuePair<BroadcastReceiver, IntentFilter>(receiver, filter));
                receiverContexts[receiver] = context;
                if (filter.HasAction(Intent.ActionBatteryChanged))
                {
                    // The battery state is always sticky on Android: before any battery command the device reports a full one.
                    sticky = stickyBattery ?? (stickyBattery = BatteryIntent(100, Device.BatteryPlugged));
                }
            }
            if (sticky != null)
            {
                Post(() => receiver.OnReceive(context, sticky));
            }
            return sticky;
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                if (receivers.RemoveAll(p => p.Key == receiver) == 0)
                {
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver);
                }
                receiverContexts.Remove(receiver);
            }
        }

        /// <summary>
        /// The registered receivers whose filter names the action, and the app's [BroadcastReceiver]s whose
        /// [IntentFilter] does (a new one each time), get the intent on the UI thread.
        /// </summary>
        internal static void Broadcast(Intent intent)
        {
            var targets = new List<KeyValuePair<BroadcastReceiver, Context>>();
            lock (receivers)
            {
                foreach (var pair in receivers)
                {
                    if (pair.Value.HasAction(intent.Action))
                    {
                        targets.Add(new KeyValuePair<BroadcastReceiver, Context>(pair.Key, receiverContexts[pair.Key]));
                    }
                }
            }
            foreach (Type type in AppTypes())
            {
                if (typeof(BroadcastReceiver).IsAssignableFrom(type) && type.GetCustomAttribute<BroadcastReceiverAttribute>() != null
                    && type.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions != null && f.Actions.Contains(intent.Action)))
                {
                    Type receiverType = type;
                    Post(() => ((BroadcastReceiver)Activator.CreateInstance(receiverType)).OnReceive(Application, intent));
                }
            }
            foreach (var target in targets)
            {
                var t = target;
                Post(() => t.Key.OnReceive(t.Value, intent));
            }
        }

        internal static void Battery(int level, bool plugged)
        {
            var intent = BatteryIntent(level, plugged);
            lock (receivers)
            {
                stickyBattery = intent;
            }
            Broadcast(intent);
        }

        /// <summary>
        /// The intent carries only level, scale, plugged, status and icon. Android's battery
        /// broadcast also has extras such as present, health, voltage, temperature and technology.
        /// </summary>
        static Intent BatteryIntent(int level, bool plugged)
        {
            var intent = new Intent(Intent.ActionBatteryChanged);
            intent.PutExtra(BatteryManager.ExtraLevel, level);
            intent.PutExtra(BatteryManager.ExtraScale, 100);
            intent.PutExtra(BatteryManager.ExtraPlugged, plugged ? (int)BatteryPlugged.Ac : 0);
            intent.PutExtra(BatteryManager.ExtraStatus, (int)(level >= 100 ? BatteryStatus.Full : plugged ? BatteryStatus.Charging : BatteryStatus.Discharging));
            intent.PutExtra(BatteryManager.ExtraIconSmall, BatteryIcon);
            return intent;
        }

        // ---- Scanner ----

        internal static bool Scan(string code)
        {
            foreach (View root in Device.ScreenViews)
            {
                IScanner scanner = FindScanner(root);
                if (scanner != null)
                {
                    Run(() => scanner.Scan(code, Symbology(code)));
                    return true;
                }
            }
            Device.Log("scan: no scanner open");
            return false;
        }

        static IScanner FindScanner(View view)
        {
            var scanner = view as IScanner;
            if (scanner != null && scanner.IsScanning)
            {
                return scanner;
            }
            var group = view as ViewGroup;
            if (group != null)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    scanner = FindScanner(group.GetChildAt(i));
                    if (scanner != null)
                    {
                        return scanner;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The barcode kind a scanner would report for the code.
        /// </summary>
        static string Symbology(string code)
        {
            bool digits = code.Length > 0 && code.All(char.IsDigit);
            if (digits && code.Length == 13) return "EAN13";
            if (digits && code.Length == 12) return "UPCA";
            if (digits && code.Length == 8) return "EAN8";
            return "CODE128";
        }

        // ---- Geometry of fixes ----

        internal static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            // The distance is computed on a sphere with this mean radius. Android's
            // Location.DistanceBetween works on the WGS84 ellipsoid, so results can differ
            // slightly.
            const double R = 6371000;
            double p1 = lat1 * Math.PI / 180, p2 = lat2 * Math.PI / 180;
            double dp = p2 - p1, dl = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dp / 2) * Math.Sin(dp / 2) + Math.Cos(p1) * Math.Cos(p2) * Math.Sin(dl / 2) * Math.Sin(dl / 2);
            return 2 * R * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        internal static double Bearing(double lat1, double lon1, double lat2, double lon2)
        {
            double p1 = lat1 * Math.PI / 180, p2 = lat2 * Math.PI / 180, dl = (lon2 - lon1) * Math.PI / 180;
            double y = Math.Sin(dl) * Math.Cos(p2);
            double x = Math.Cos(p1) * Math.Sin(p2) - Math.Sin(p1) * Math.Cos(p2) * Math.Cos(dl);
            return (Math.Atan2(y, x) * 180 / Math.PI + 360) % 360;
        }
    }
}
