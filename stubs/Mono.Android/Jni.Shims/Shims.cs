// Placeholders for Android/Java types that the 002 helper owns (Android.*, Java.Lang, Java.Util
// beyond Object): only the shapes the 001 and 004 bindings and the JNI stand-in need to compile
// and run. They are dropped here as soon as the owner's stand-in types arrive.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : System.Exception, IJavaObject
    {
        readonly IntPtr handle = Object.NewHandle();

        public Throwable() { }
        public Throwable(string message) : base(message) { }

        public IntPtr Handle { get { return handle; } }

        public void Dispose() { }
    }

    [Register("java/lang/NullPointerException", DoNotGenerateAcw = true)]
    public partial class NullPointerException : Throwable
    {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
    }
}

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

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.App
{
    public partial class Activity : Android.Content.Context
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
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

namespace Android.Util
{
    public static partial class Log
    {
        public static int Info(string tag, string msg)
        {
            Console.Error.WriteLine("I/" + tag + ": " + msg);
            return 0;
        }
    }
}

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Webkit
{
    public partial class WebView : Android.Views.View
    {
        public WebView(Android.Content.Context context) : base(context) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ConsoleMessage : Java.Lang.Object
    {
        protected ConsoleMessage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Graphics
{
    public sealed partial class Bitmap : Java.Lang.Object
    {
        Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Widget
{
    public partial class Toast : Java.Lang.Object
    {
    }
}
