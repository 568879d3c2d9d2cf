// Stand-in for android.content.Intent: an action, data, a target class and extras.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";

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
            Component = new ComponentName(packageContext, type);
        }

        public Intent(Context packageContext, Java.Lang.Class cls)
            : this(packageContext, cls.Type)
        {
        }

        public Intent(Intent other)
        {
            Action = other.Action;
            Data = other.Data;
            Type = other.Type;
            Component = other.Component;
            Flags = other.Flags;
            if (other.extras != null)
                extras = new Bundle(other.extras);
        }

        public Intent(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string Type { get; set; }

        public ComponentName Component { get; set; }

        public ActivityFlags Flags { get; set; }

        /// <summary>The extras, or null when none were put.</summary>
        public Bundle Extras
        {
            get { return extras; }
        }

        Bundle Put()
        {
            return extras ?? (extras = new Bundle());
        }

        public Intent PutExtra(string name, string value) { Put().PutString(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Put().PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, int value) { Put().PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { Put().PutLong(name, value); return this; }
        public Intent PutExtra(string name, float value) { Put().PutFloat(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { Put().PutStringArray(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { Put().PutParcelable(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { Put().PutBundle(name, value); return this; }
        public Intent PutExtras(Bundle value) { Put().PutAll(value); return this; }

        public bool HasExtra(string name) { return extras != null && extras.ContainsKey(name); }
        public void RemoveExtra(string name) { extras?.Remove(name); }

        public string GetStringExtra(string name) { return extras?.GetString(name); }
        public bool GetBooleanExtra(string name, bool defaultValue) { return extras == null ? defaultValue : extras.GetBoolean(name, defaultValue); }
        public int GetIntExtra(string name, int defaultValue) { return extras == null ? defaultValue : extras.GetInt(name, defaultValue); }
        public long GetLongExtra(string name, long defaultValue) { return extras == null ? defaultValue : extras.GetLong(name, defaultValue); }
        public float GetFloatExtra(string name, float defaultValue) { return extras == null ? defaultValue : extras.GetFloat(name, defaultValue); }
        public string[] GetStringArrayExtra(string name) { return extras?.GetStringArray(name); }
        public Bundle GetBundleExtra(string name) { return extras?.GetBundle(name); }
        public Java.Lang.Object GetParcelableExtra(string name) { return extras?.GetParcelable(name); }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { return this; }
        public Intent SetClass(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); return this; }

        public static Intent CreateChooser(Intent target, string title)
        {
            return target;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 1073741824,
        SingleTop = 536870912,
        NewTask = 268435456,
        MultipleTask = 134217728,
        ClearTop = 67108864,
        ForwardResult = 33554432,
        PreviousIsTop = 16777216,
        ExcludeFromRecents = 8388608,
        BroughtToFront = 4194304,
        ResetTaskIfNeeded = 2097152,
        LaunchedFromHistory = 1048576,
        ClearWhenTaskReset = 524288,
        NoUserAction = 262144,
        ReorderToFront = 131072,
        NoAnimation = 65536,
        ClearTask = 32768,
        TaskOnHome = 16384,
        GrantReadUriPermission = 1,
        GrantWriteUriPermission = 2,
    }
}
