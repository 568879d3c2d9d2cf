// Android.Runtime and Java.Interop members 002 needs (AndroidEnvironment.UnhandledExceptionRaiser,
// RaiseThrowableEventArgs, [Export]). These namespaces belong to the JNI stand-in; whoever writes
// them there removes this file.
using System;

namespace Android.Runtime
{
    public static partial class AndroidEnvironment
    {
        /// <summary>Raised for an exception nothing caught, before the app would crash.</summary>
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>Hands an uncaught exception to the handlers; true when one of them handled it.</summary>
        public static bool RaiseUnhandled(Exception e)
        {
            var args = new RaiseThrowableEventArgs(e);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }
    }

    public partial class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e)
        {
            Exception = e;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }
}

namespace Java.Interop
{
    /// <summary>Exports a method to Java under a name.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed partial class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }
}
