// Stand-in for android.content.Context and ContextWrapper: what the app asks of its
// surroundings (folders, preferences, services, activities, broadcasts, resources). Activities,
// services and broadcasts go through the device's managers (Android.Headless).
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AudioService = "audio";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string WindowService = "window";

        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public virtual string PackageName
        {
            get { return Android.Headless.Device.PackageName; }
        }

        public virtual PackageManager PackageManager
        {
            get { return PackageManager.Instance; }
        }

        public virtual ContentResolver ContentResolver
        {
            get { return ContentResolver.Instance; }
        }

        public virtual Resources Resources
        {
            get { return Resources.Instance; }
        }

        public virtual AssetManager Assets
        {
            get { return AssetManager.Instance; }
        }

        public virtual Looper MainLooper
        {
            get { return Looper.MainLooper; }
        }

        public virtual Java.IO.File FilesDir
        {
            get { return new Java.IO.File(Android.Headless.Device.Folder("data", PackageName, "files")); }
        }

        public virtual Java.IO.File CacheDir
        {
            get { return new Java.IO.File(Android.Headless.Device.Folder("data", PackageName, "cache")); }
        }

        public virtual Java.IO.File ExternalCacheDir
        {
            get { return new Java.IO.File(Android.Headless.Device.Folder("sdcard", "Android", "data", PackageName, "cache")); }
        }

        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            return new Java.IO.File(Android.Headless.Device.Folder("sdcard", "Android", "data", PackageName, "files", type ?? ""));
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public string GetString(int resId, params Java.Lang.Object[] formatArgs)
        {
            return Resources.GetString(resId, formatArgs);
        }

        public string GetText(int resId)
        {
            return Resources.GetText(resId);
        }

        /// <summary>The system service of that name, or null when the device has none.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return Android.Headless.Device.GetSystemService(this, name);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // The mode is ignored and preferences are looked up by name alone; Android, from API
            // 24, throws a SecurityException for the world-readable and world-writeable modes.
            return Android.Headless.SharedPreferences.Get(name);
        }

        public virtual void StartActivity(Intent intent)
        {
            Android.Headless.Device.StartActivity(this, intent, -1);
        }

        public virtual void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual ComponentName StartService(Intent service)
        {
            return Android.Headless.Device.StartService(service);
        }

        public virtual bool StopService(Intent service)
        {
            return Android.Headless.Device.StopService(service);
        }

        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            return Android.Headless.Device.BindService(service, conn, flags);
        }

        public virtual void UnbindService(IServiceConnection conn)
        {
            Android.Headless.Device.UnbindService(conn);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            return Android.Headless.Device.RegisterReceiver(this, receiver, filter);
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Android.Headless.Device.UnregisterReceiver(receiver);
        }

        public virtual void SendBroadcast(Intent intent)
        {
            Android.Headless.Device.SendBroadcast(this, intent);
        }
    }

    public partial class ContextWrapper : Context
    {
        /// <summary>
        /// The base context is only stored and returned; Android's ContextWrapper forwards each
        /// call to it, but here every call is answered by the Context members above from the
        /// device.
        /// </summary>
        Context baseContext;

        public ContextWrapper(Context context)
        {
            baseContext = context;
        }

        protected ContextWrapper(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        protected ContextWrapper()
        {
        }

        public Context BaseContext
        {
            get { return baseContext; }
        }

        protected virtual void AttachBaseContext(Context context)
        {
            // Replaces any earlier base context; Android throws an IllegalStateException when the
            // base context is already set.
            baseContext = context;
        }
    }

    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768,
        MultiProcess = 4,
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1,
        DebugUnbind = 2,
        NotForeground = 4,
    }

    public partial interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }

    public sealed partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(string packageName, string className)
        {
            PackageName = packageName;
            ClassName = className;
        }

        /// <summary>
        /// The class name is the managed type's full name, where Xamarin.Android uses the Java name
        /// generated for the type; a null context falls back to the device's package name.
        /// </summary>
        public ComponentName(Context context, Type type)
            : this(context?.PackageName ?? Android.Headless.Device.PackageName, type.FullName)
        {
            Type = type;
        }

        public string PackageName { get; }

        public string ClassName { get; }

        /// <summary>The managed class the component names, when known.</summary>
        public Type Type { get; internal set; }
    }

    public partial class IntentFilter : Java.Lang.Object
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

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver()
        {
        }

        protected BroadcastReceiver(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public abstract void OnReceive(Context context, Intent intent);
    }

    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        /// <summary>The button (DialogButtonType as int) or the item position that was clicked.</summary>
        public int Which { get; }
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }
}
