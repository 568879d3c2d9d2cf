// Stand-in for Android.Runtime.AndroidEnvironment of Mono.Android: the event an exception nothing
// caught goes to before the app would crash (the Java side's main-thread answers and the device
// raise it through RaiseUnhandled).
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
