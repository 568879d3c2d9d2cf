// Stand-in for java.lang beyond Object (Java.Lang/Object.cs): Throwable and the exceptions the
// stand-ins throw, and Class.
using System;
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>A Java exception; as in Xamarin it is also a .NET exception.</summary>
    public partial class Throwable : System.Exception, IJavaObject
    {
        readonly IntPtr handle = Object.NewHandle();

        public Throwable()
        {
        }

        public Throwable(string message)
            : base(message)
        {
        }

        public Throwable(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        public static Throwable FromException(System.Exception e)
        {
            return e as Throwable ?? new Throwable(e.Message, e);
        }

        /// <summary>
        /// Empty here; in Xamarin, Dispose releases the object's Java reference.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public partial class RuntimeException : Throwable
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public sealed partial class Class : Object
    {
        Class(Type type)
        {
            Type = type;
        }

        public System.Type Type { get; }

        public string Name
        {
            // Gives the .NET full type name, where Java's getName gives the Java class name.
            get { return Type.FullName; }
        }

        public static Class FromType(System.Type type)
        {
            return new Class(type);
        }
    }
}

namespace Java.IO
{
    public partial class IOException : Java.Lang.Throwable
    {
        public IOException(string message) : base(message) { }
    }
}
