// Stand-in for android.telephony: the phone's call state, told to the listeners the app
// registers (the device changes it with SetCallState).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Telephony
{
    public partial class TelephonyManager : Java.Lang.Object
    {
        readonly List<PhoneStateListener> listeners = new List<PhoneStateListener>();

        public CallState CallState { get; private set; }

        public void Listen(PhoneStateListener listener, PhoneStateListenerFlags events)
        {
            lock (listeners)
            {
                // Listening again replaces the earlier events, and only CallState keeps a
                // listener; unlike Android, registering does not call the listener at once with
                // the current state.
                listeners.Remove(listener);
                if ((events & PhoneStateListenerFlags.CallState) != 0)
                    listeners.Add(listener);
            }
        }

        /// <summary>A call starts or ends; listeners hear it on the UI thread.</summary>
        public void SetCallState(CallState state, string number)
        {
            CallState = state;
            List<PhoneStateListener> targets;
            lock (listeners)
                targets = new List<PhoneStateListener>(listeners);
            foreach (var l in targets)
                Android.OS.Looper.MainLooper.Enqueue(() => l.OnCallStateChanged(state, number), 0);
        }
    }

    public partial class PhoneStateListener : Java.Lang.Object
    {
        public PhoneStateListener() { }
        protected PhoneStateListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual void OnCallStateChanged(CallState state, string incomingNumber) { }
    }

    public enum CallState
    {
        Idle = 0,
        Ringing = 1,
        Offhook = 2,
    }

    [Flags]
    public enum PhoneStateListenerFlags
    {
        None = 0,
        CallState = 32,
    }
}
