// Stand-in for android.app.Application and android.app.Service, and the manifest attributes
// ([Application], [Activity], [Service]) the device reads.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public partial class Application : ContextWrapper
    {
        static Application current;

        public Application()
        {
            // Each Application constructed here becomes what Application.Context returns, and a
            // later one replaces an earlier one; on Android the process has a single Application,
            // whose context that property returns.
            current = this;
        }

        public Application(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            if (Handle == IntPtr.Zero)
                SetHandle(NewHandle(), JniHandleOwnership.TransferLocalRef);
            current = this;
        }

        /// <summary>The running app (a plain Application until the app's own class is created).</summary>
        public static Context Context
        {
            // If no Application has been constructed yet, a plain one is created on first read and
            // kept; Xamarin.Android returns the running app's context instead.
            get { return current ?? (current = new Application()); }
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public virtual void OnLowMemory()
        {
        }
    }

    public abstract partial class Service : ContextWrapper
    {
        protected Service()
        {
        }

        protected Service(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            if (Handle == IntPtr.Zero)
                SetHandle(NewHandle(), JniHandleOwnership.TransferLocalRef);
        }

        public Application Application
        {
            get { return (Application)Application.Context; }
        }

        /// <summary>The notification the service runs in the foreground with, or null.</summary>
        public Notification ForegroundNotification { get; private set; }

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual bool OnUnbind(Intent intent)
        {
            return false;
        }

        public virtual void OnDestroy()
        {
        }

        int foregroundId;

        /// <summary>The service runs in the foreground: its notification shows until it stops being so.</summary>
        public void StartForeground(int id, Notification notification)
        {
            ForegroundNotification = notification;
            foregroundId = id;
            lock (NotificationManager.Shown)
                NotificationManager.Shown[id] = notification;
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && ForegroundNotification != null)
                lock (NotificationManager.Shown)
                    NotificationManager.Shown.Remove(foregroundId);
            ForegroundNotification = null;
        }

        public void StopSelf()
        {
            Android.Headless.Device.StopService(this);
        }
    }

    /// <summary>A notification as the app builds it (the device records it).</summary>
    public partial class Notification : Java.Lang.Object
    {
    }

    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed partial class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool AllowBackup { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool Exported { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed partial class ServiceAttribute : Attribute
    {
        public string Label { get; set; }
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; }
        public string Process { get; set; }
    }

    /// <summary>An &lt;intent-filter&gt; of the activity: the intents other apps may start it with.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; private set; }
        public string[] Categories { get; set; }
        public string DataMimeType { get; set; }
        public string[] DataMimeTypes { get; set; }
    }
}
