// Stand-in for Android.Runtime.JNINativeWrapper of Mono.Android: the bindings' connectors wrap
// their n_ methods with it before Java may call them. Here Java is the JNI stand-in, which calls
// the delegate directly, so the delegate is handed back as it is.
using System;

namespace Android.Runtime
{
    public static partial class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException(nameof(dlg));
            return dlg;
        }
    }
}
