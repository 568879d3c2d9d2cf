// The device's managers: system services, the activity manager (a back stack driven on the UI
// thread in Android's lifecycle order), started and bound services, and broadcasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Headless
{
    using Service = Android.App.Service;

    public static partial class Device
    {
        #region system services

        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        /// <summary>The system service of that name, or null when the device has none.</summary>
        public static Java.Lang.Object GetSystemService(Context context, string name)
        {
            if (name == Context.LayoutInflaterService)
                return new Android.Views.LayoutInflater(context);
            lock (services)
            {
                if (services.TryGetValue(name, out var service))
                    return service;
                switch (name)
                {
                    case Context.ConnectivityService: service = new Android.Net.ConnectivityManager(); break;
                    case Context.TelephonyService: service = new Android.Telephony.TelephonyManager(); break;
                    case Context.InputMethodService: service = new Android.Views.InputMethods.InputMethodManager(); break;
                    case Context.NotificationService: service = new NotificationManager(); break;
                    default: return null;
                }
                services[name] = service;
                return service;
            }
        }

        #endregion

        #region activities

        /// <summary>The address schemes other apps on the phone open (the store, the browser).</summary>
        static readonly string[] OtherApps = { "market", "http", "https" };

        /// <summary>Addresses the app handed to other apps to show, oldest first.</summary>
        public static readonly List<string> Viewed = new List<string>();

        /// <summary>The activities of the task, bottom first; the last is on screen.</summary>
        public static readonly List<Activity> BackStack = new List<Activity>();

        /// <summary>The activity on screen, or null.</summary>
        public static Activity CurrentActivity
        {
            get { lock (BackStack) return BackStack.LastOrDefault(); }
        }

        static Looper Ui
        {
            get { return Looper.MainLooper; }
        }

        static Type TypeOf(ComponentName component)
        {
            if (component == null)
                return null;
            if (component.Type != null)
                return component.Type;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var type = assembly.GetType(component.ClassName, false);
                if (type != null)
                    return component.Type = type;
            }
            return null;
        }

        /// <summary>The app's activity whose intent filter takes an intent that names no class (by its action and type), or null.</summary>
        static Type Resolve(Intent intent)
        {
            if (intent.Component != null || intent.Action == null)
                return null;
            foreach (var declared in IntentFilters)
            {
                foreach (var filter in declared.Value)
                {
                    var types = (filter.DataMimeTypes ?? new string[0]).Concat(filter.DataMimeType == null ? new string[0] : new[] { filter.DataMimeType }).ToList();
                    if (filter.Actions.Contains(intent.Action) && (types.Count == 0 ? intent.Type == null
                        : intent.Type != null && types.Any(t => t == intent.Type || t == "*/*" || t.EndsWith("/*") && intent.Type.StartsWith(t.Substring(0, t.Length - 1)))))
                        return declared.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Starts the activity the intent names (or whose intent filter takes it), on the UI thread: the current one pauses, the new
        /// one runs OnCreate, OnStart, OnPostCreate, OnResume, then the old one stops. SingleTop on
        /// the same class, or ClearTop onto an existing one, delivers OnNewIntent instead; ClearTask
        /// finishes the rest of the task.
        /// </summary>
        public static void StartActivity(Context caller, Intent intent, int requestCode)
        {
            var type = TypeOf(intent.Component) ?? Resolve(intent);
            if (type == null && intent.Action == Intent.ActionView && intent.Data != null && OtherApps.Contains(intent.Data.Scheme))
            {
                // The phone's store or browser shows the address; the app stays as it is.
                lock (Viewed)
                    Viewed.Add(intent.Data.ToString());
                type = OtherApp(intent);
                if (type == null)
                    return;
            }
            if (type == null)
                throw new ActivityNotFoundException("No activity found to handle " + (intent.Action ?? intent.Component?.ClassName));
            Ui.Enqueue(() =>
            {
                var top = CurrentActivity;
                var flags = intent.Flags;
                // The manifest's launch mode: singleTop reuses the activity on top, singleTask the
                // one in the task (clearing those above it).
                if (Activities.TryGetValue(type, out var declared))
                {
                    if (declared.LaunchMode == Android.Content.PM.LaunchMode.SingleTop)
                        flags |= ActivityFlags.SingleTop;
                    else if (declared.LaunchMode == Android.Content.PM.LaunchMode.SingleTask || declared.LaunchMode == Android.Content.PM.LaunchMode.SingleInstance)
                        flags |= ActivityFlags.ClearTop;
                }
                Activity existing;
                lock (BackStack)
                    existing = BackStack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null && ((flags & ActivityFlags.SingleTop) != 0 && existing == top || (flags & ActivityFlags.ClearTop) != 0))
                {
                    List<Activity> above;
                    lock (BackStack)
                        above = BackStack.Skip(BackStack.IndexOf(existing) + 1).ToList();
                    foreach (var a in above.AsEnumerable().Reverse())
                        Destroy(a);
                    existing.Intent = intent;
                    existing.PerformNewIntent(intent);
                    if (existing.State != ActivityState.Resumed)
                    {
                        existing.PerformRestart();
                        existing.PerformStart();
                        existing.PerformResume();
                    }
                    return;
                }
                var activity = (Activity)Activator.CreateInstance(type);
                activity.Intent = intent;
                // An activity's title is its manifest label until it sets one.
                if (declared?.Label != null)
                    activity.Title = ResolveText(activity, declared.Label);
                if (requestCode >= 0)
                {
                    activity.Caller = caller as Activity;
                    activity.RequestCode = requestCode;
                }
                if (top != null && top.State == ActivityState.Resumed)
                    top.PerformPause();
                lock (BackStack)
                    BackStack.Add(activity);
                activity.PerformCreate(null);
                if (activity.IsFinishing)
                    return;
                activity.PerformStart();
                activity.PerformPostCreate(null);
                activity.PerformResume();
                if ((flags & ActivityFlags.ClearTask) != 0)
                {
                    List<Activity> below;
                    lock (BackStack)
                        below = BackStack.Where(a => a != activity).ToList();
                    foreach (var a in below.AsEnumerable().Reverse())
                        Destroy(a);
                }
                else if (top != null && top.State == ActivityState.Paused)
                    top.PerformStop();
            }, 0);
        }

        /// <summary>
        /// Finishes the activity on the UI thread: it pauses, the one below resumes (after
        /// OnActivityResult when it asked for a result), then it stops and is destroyed.
        /// </summary>
        public static void FinishActivity(Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            Ui.Enqueue(() =>
            {
                bool wasTop = activity == CurrentActivity;
                if (activity.State == ActivityState.Resumed)
                    activity.PerformPause();
                lock (BackStack)
                    BackStack.Remove(activity);
                if (activity.Caller != null && activity.RequestCode >= 0)
                    activity.Caller.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                var below = CurrentActivity;
                if (wasTop && below != null && below.State != ActivityState.Resumed)
                {
                    if (below.State == ActivityState.Stopped)
                    {
                        below.PerformRestart();
                        below.PerformStart();
                    }
                    below.PerformResume();
                }
                if (activity.State != ActivityState.Destroyed)
                {
                    if (activity.State != ActivityState.Stopped && activity.State != ActivityState.Created)
                        activity.PerformStop();
                    activity.PerformDestroy();
                }
            }, 0);
        }

        public static void FinishAffinity(Activity activity)
        {
            List<Activity> all;
            lock (BackStack)
                all = BackStack.Take(BackStack.IndexOf(activity) + 1).Reverse().ToList();
            if (!all.Contains(activity))
                all.Insert(0, activity);
            foreach (var a in all)
                FinishActivity(a);
        }

        static void Destroy(Activity activity)
        {
            activity.IsFinishing = true;
            lock (BackStack)
                BackStack.Remove(activity);
            if (activity.State == ActivityState.Resumed)
                activity.PerformPause();
            if (activity.State == ActivityState.Paused || activity.State == ActivityState.Started)
                activity.PerformStop();
            if (activity.State != ActivityState.Destroyed)
                activity.PerformDestroy();
        }

        /// <summary>The user presses Back on the activity on screen.</summary>
        public static void PressBack()
        {
            Ui.Send(() => CurrentActivity?.OnBackPressed());
        }

        #endregion

        #region services

        sealed class RunningService
        {
            public Service Service;
            public bool Started;
            public IBinder Binder;
            public readonly List<IServiceConnection> Connections = new List<IServiceConnection>();
            public int StartId;
        }

        static readonly Dictionary<Type, RunningService> running = new Dictionary<Type, RunningService>();

        /// <summary>The running instance of a service class, or null.</summary>
        public static T GetService<T>() where T : Service
        {
            lock (running)
                return running.TryGetValue(typeof(T), out var r) ? (T)r.Service : null;
        }

        static RunningService Create(Type type)
        {
            RunningService r;
            lock (running)
            {
                if (running.TryGetValue(type, out r))
                    return r;
                r = new RunningService { Service = (Service)Activator.CreateInstance(type) };
                running[type] = r;
            }
            r.Service.OnCreate();
            return r;
        }

        /// <summary>Creates the service if needed (OnCreate), then OnStartCommand, on the UI thread.</summary>
        public static ComponentName StartService(Intent intent)
        {
            var type = TypeOf(intent.Component);
            if (type == null)
                return null;
            Ui.Send(() =>
            {
                var r = Create(type);
                r.Started = true;
                r.Service.OnStartCommand(intent, 0, ++r.StartId);
            });
            return intent.Component;
        }

        public static bool StopService(Intent intent)
        {
            var type = TypeOf(intent.Component);
            RunningService r;
            lock (running)
                if (type == null || !running.TryGetValue(type, out r))
                    return false;
            return StopService(r.Service);
        }

        /// <summary>A started service stops; it is destroyed once no client is bound to it.</summary>
        public static bool StopService(Service service)
        {
            RunningService r;
            lock (running)
                if (!running.TryGetValue(service.GetType(), out r))
                    return false;
            r.Started = false;
            DestroyIfUnused(r);
            return true;
        }

        static void DestroyIfUnused(RunningService r)
        {
            if (r.Started || r.Connections.Count > 0)
                return;
            lock (running)
                running.Remove(r.Service.GetType());
            Ui.Send(() =>
            {
                r.Service.OnDestroy();
                // A service that is gone no longer shows its foreground notification.
                r.Service.StopForeground(true);
            });
        }

        /// <summary>
        /// Binds to the service (created when AutoCreate is given); OnBind runs once, and the
        /// client's OnServiceConnected is posted to the UI thread.
        /// </summary>
        public static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            var type = TypeOf(intent.Component);
            if (type == null)
                return false;
            RunningService r;
            lock (running)
                running.TryGetValue(type, out r);
            if (r == null && (flags & Bind.AutoCreate) == 0)
                return false;
            Ui.Send(() =>
            {
                if (r == null)
                    r = Create(type);
                if (r.Binder == null)
                    r.Binder = r.Service.OnBind(intent);
                r.Connections.Add(connection);
            });
            Ui.Enqueue(() => connection.OnServiceConnected(intent.Component, r.Binder), 0);
            return true;
        }

        public static void UnbindService(IServiceConnection connection)
        {
            List<RunningService> bound;
            lock (running)
                bound = running.Values.Where(r => r.Connections.Contains(connection)).ToList();
            foreach (var r in bound)
            {
                r.Connections.Remove(connection);
                if (r.Connections.Count == 0)
                {
                    r.Service.OnUnbind(null);
                    r.Binder = null;
                }
                DestroyIfUnused(r);
            }
        }

        #endregion

        #region broadcasts

        static readonly List<KeyValuePair<BroadcastReceiver, KeyValuePair<Context, IntentFilter>>> receivers =
            new List<KeyValuePair<BroadcastReceiver, KeyValuePair<Context, IntentFilter>>>();

        /// <summary>Sticky broadcasts (the last of each action), handed to receivers that register later.</summary>
        static readonly Dictionary<string, Intent> sticky = new Dictionary<string, Intent>();

        public static Intent RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add(new KeyValuePair<BroadcastReceiver, KeyValuePair<Context, IntentFilter>>(receiver, new KeyValuePair<Context, IntentFilter>(context, filter)));
            lock (sticky)
                return sticky.Values.FirstOrDefault(i => filter.HasAction(i.Action));
        }

        public static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                if (receivers.RemoveAll(r => r.Key == receiver) == 0)
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver);
            }
        }

        /// <summary>Delivers the intent to each receiver registered for its action, on the UI thread.</summary>
        public static void SendBroadcast(Context sender, Intent intent)
        {
            List<KeyValuePair<BroadcastReceiver, KeyValuePair<Context, IntentFilter>>> targets;
            lock (receivers)
                targets = receivers.Where(r => r.Value.Value.HasAction(intent.Action)).ToList();
            foreach (var t in targets)
                Ui.Enqueue(() => t.Key.OnReceive(t.Value.Key, intent), 0);
        }

        /// <summary>A broadcast the system keeps and hands to later receivers too (e.g. connectivity).</summary>
        public static void SendStickyBroadcast(Intent intent)
        {
            lock (sticky)
                sticky[intent.Action] = intent;
            SendBroadcast(Application.Context, intent);
        }

        #endregion
    }
}

namespace Android.Content
{
    public partial class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }
}

namespace Java.Lang
{
    public partial class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message) { }
    }
}
