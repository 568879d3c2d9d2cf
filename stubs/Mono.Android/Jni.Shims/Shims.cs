// Placeholders for Android/Java types that the 002 helper owns (Android.*, Java.Lang, Java.Util
// beyond Object): only the shapes the 001 and 004 bindings need to compile. They are dropped here
// as soon as the owner's stand-in types arrive.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial interface IRunnable : IJavaObject
    {
        void Run();
    }

    public sealed partial class Void : Object
    {
        Void(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.Util
{
    public abstract partial class TimerTask : Java.Lang.Object, Java.Lang.IRunnable
    {
        protected TimerTask() { }
        protected TimerTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract void Run();
    }

    public partial class Hashtable : Java.Lang.Object
    {
        public Hashtable() { }
        protected Hashtable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.OS
{
    public abstract partial class AsyncTask : Java.Lang.Object
    {
        protected AsyncTask() { }
        protected AsyncTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
    }
}

namespace Android.Webkit
{
    public partial class ConsoleMessage : Java.Lang.Object
    {
        protected ConsoleMessage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
