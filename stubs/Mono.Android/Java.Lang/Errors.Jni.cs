// Stand-in for the Java errors the JNI stand-in (Android.Runtime.JNIEnv) raises, as Java would:
// a class, method or field that no Java-side stand-in has, or a null object handle. Written by
// the JNI part; Throwable and RuntimeException are the Java.Lang owner's (Lang.cs).
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Error", DoNotGenerateAcw = true)]
    public partial class Error : Throwable
    {
        public Error(string message) : base(message) { }
    }

    [Register("java/lang/LinkageError", DoNotGenerateAcw = true)]
    public partial class LinkageError : Error
    {
        public LinkageError(string message) : base(message) { }
    }

    [Register("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
    public partial class NoSuchMethodError : LinkageError
    {
        public NoSuchMethodError(string message) : base(message) { }
    }

    [Register("java/lang/NoSuchFieldError", DoNotGenerateAcw = true)]
    public partial class NoSuchFieldError : LinkageError
    {
        public NoSuchFieldError(string message) : base(message) { }
    }

    [Register("java/lang/NoClassDefFoundError", DoNotGenerateAcw = true)]
    public partial class NoClassDefFoundError : LinkageError
    {
        public NoClassDefFoundError(string message) : base(message) { }
    }

    [Register("java/lang/NullPointerException", DoNotGenerateAcw = true)]
    public partial class NullPointerException : RuntimeException
    {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
    }
}
