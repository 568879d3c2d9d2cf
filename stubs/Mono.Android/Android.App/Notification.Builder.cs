// Stand-in for android.app notifications: Notification and its Builder, the NotificationManager
// (the device keeps what is shown, by id) and PendingIntent (sending it starts its activity).
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public partial class Notification
    {
        public NotificationFlags Flags { get; set; }
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public int SmallIcon { get; internal set; }
        public PendingIntent ContentIntent { get; set; }
        public bool Ongoing { get; internal set; }
        public IList<KeyValuePair<string, PendingIntent>> Actions { get; } = new List<KeyValuePair<string, PendingIntent>>();

        public Notification()
        {
        }

        public Notification(int icon, string tickerText)
        {
            SmallIcon = icon;
            ContentText = tickerText;
        }

        public void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent)
        {
            ContentTitle = contentTitle;
            ContentText = contentText;
            ContentIntent = contentIntent;
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            /// <summary>
            /// The context is ignored, unlike Android's builder, which keeps it.
            /// </summary>
            public Builder(Context context)
            {
            }

            public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { notification.ContentText = text; return this; }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetOngoing(bool ongoing) { notification.Ongoing = ongoing; SetFlag(NotificationFlags.OngoingEvent, ongoing); return this; }
            public Builder SetAutoCancel(bool autoCancel) { SetFlag(NotificationFlags.AutoCancel, autoCancel); return this; }

            /// <summary>
            /// The icon is dropped and only the title and intent are kept; Android keeps all three.
            /// </summary>
            public Builder AddAction(int icon, string title, PendingIntent intent)
            {
                notification.Actions.Add(new KeyValuePair<string, PendingIntent>(title, intent));
                return this;
            }

            void SetFlag(NotificationFlags flag, bool on)
            {
                notification.Flags = on ? notification.Flags | flag : notification.Flags & ~flag;
            }

            /// <summary>
            /// Every call returns the same object, so setters called after Build change a
            /// notification already built or shown; Android builds a new Notification on each call.
            /// </summary>
            public Notification Build()
            {
                return notification;
            }

            public Notification Notification
            {
                get { return notification; }
            }
        }
    }

    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        OngoingEvent = 2,
        Insistent = 4,
        OnlyAlertOnce = 8,
        AutoCancel = 16,
        NoClear = 32,
        ForegroundService = 64,
    }

    public partial class NotificationManager : Java.Lang.Object
    {
        /// <summary>The notifications on show, by id.</summary>
        public static readonly Dictionary<int, Notification> Shown = new Dictionary<int, Notification>();

        public void Notify(int id, Notification notification)
        {
            lock (Shown)
                Shown[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (Shown)
                Shown.Remove(id);
        }

        public void CancelAll()
        {
            lock (Shown)
                Shown.Clear();
        }
    }

    public sealed partial class PendingIntent : Java.Lang.Object
    {
        readonly Context context;

        PendingIntent(Context context, Intent intent)
        {
            this.context = context;
            Intent = intent;
        }

        public Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // The request code and flags are ignored and each call makes a new PendingIntent, so
            // NoCreate never yields null; on Android the flags act on a matching existing one.
            return new PendingIntent(context, new Intent(intent));
        }

        /// <summary>The user taps the notification: its activity starts, in a new task.</summary>
        public void Send()
        {
            Intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(Intent);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
        NoCreate = 536870912,
        CancelCurrent = 268435456,
        UpdateCurrent = 134217728,
    }
}

namespace Android.Content
{
    public partial interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();
        void Dismiss();
    }
}
