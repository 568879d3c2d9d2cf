// The part of the android.app notification stand-in that the app (005) calls beyond 002: the
// notification's content, its builder, pending intents and the notification manager, which keeps
// the notifications posted by id (what the status bar would show).
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 0x1,
        OngoingEvent = 0x2,
        Insistent = 0x4,
        OnlyAlertOnce = 0x8,
        AutoCancel = 0x10,
        NoClear = 0x20,
        ForegroundService = 0x40,
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        NoCreate = 0x20000000,
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x8000000,
    }

    public partial class Notification
    {
        readonly List<Action> actions = new List<Action>();

        public Notification()
        {
        }

        /// <summary>The pre-API 11 constructor: an icon and the ticker text.</summary>
        public Notification(int icon, string tickerText)
        {
            Icon = icon;
            TickerText = tickerText;
        }

        public int Icon { get; set; }

        public string TickerText { get; set; }

        public NotificationFlags Flags { get; set; }

        public string ContentTitle { get; set; }

        public string ContentText { get; set; }

        public PendingIntent ContentIntent { get; set; }

        public IList<Action> Actions
        {
            get { return actions; }
        }

        public void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent)
        {
            ContentTitle = contentTitle;
            ContentText = contentText;
            ContentIntent = contentIntent;
        }

        /// <summary>A button of the notification.</summary>
        public partial class Action : Java.Lang.Object
        {
            public Action(int icon, string title, PendingIntent intent)
            {
                Icon = icon;
                Title = title;
                ActionIntent = intent;
            }

            public int Icon { get; private set; }
            public string Title { get; private set; }
            public PendingIntent ActionIntent { get; private set; }
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { notification.ContentText = text; return this; }
            public Builder SetSmallIcon(int icon) { notification.Icon = icon; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.Flags = autoCancel ? notification.Flags | NotificationFlags.AutoCancel : notification.Flags & ~NotificationFlags.AutoCancel;
                return this;
            }

            public Builder SetOngoing(bool ongoing)
            {
                notification.Flags = ongoing ? notification.Flags | NotificationFlags.OngoingEvent : notification.Flags & ~NotificationFlags.OngoingEvent;
                return this;
            }

            public Builder AddAction(int icon, string title, PendingIntent intent)
            {
                notification.actions.Add(new Action(icon, title, intent));
                return this;
            }

            public Notification Build()
            {
                return notification;
            }

            /// <summary>The pre-API 16 name of Build.</summary>
            public Notification Notification
            {
                get { return notification; }
            }
        }
    }

    /// <summary>An intent another party (the status bar) may send later on the app's behalf.</summary>
    public sealed partial class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            Context = context;
            RequestCode = requestCode;
            Intent = intent;
            Flags = flags;
        }

        public Context Context { get; private set; }
        public int RequestCode { get; private set; }
        public Intent Intent { get; private set; }
        public PendingIntentFlags Flags { get; private set; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, requestCode, new Intent(intent), flags);
        }

        /// <summary>The user taps the notification: its activity starts.</summary>
        public void Send()
        {
            Context.StartActivity(Intent);
        }
    }

    public partial class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification>();

        /// <summary>The notifications showing, by id.</summary>
        public IDictionary<int, Notification> Posted
        {
            get { lock (posted) return new Dictionary<int, Notification>(posted); }
        }

        /// <summary>A notification with an id already showing replaces it.</summary>
        public void Notify(int id, Notification notification)
        {
            lock (posted)
                posted[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (posted)
                posted.Remove(id);
        }
    }
}
