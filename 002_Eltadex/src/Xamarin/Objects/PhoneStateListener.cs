using Android.Telephony;
using System;

namespace Eltadex.Xamarin.Objects
{
    /// <summary>
    /// The trigger class listening to phone call state changes
    /// </summary>
    public class PhoneStateListener : Android.Telephony.PhoneStateListener
    {
        /// <summary>
        /// An action to trigger when on a call state changed.
        /// </summary>
        public Action<bool> OnPhoneStateChanged { get; set; }

        /// <summary>
        /// Used from managed code; the constructor below is for instances created by the Java
        /// runtime.
        /// </summary>
        public PhoneStateListener()
            : base()
        {
        }

        /// <summary>
        /// Initializes the class with the instance handle and the transfer
        /// </summary>
        /// <param name="handle">The instance handle to work with</param>
        /// <param name="transfer">The transfer to use</param>
        public PhoneStateListener(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer) 
        {
        }

        /// <summary>
        /// Called when the phone state has been changed
        /// </summary>
        /// <param name="state">The phone state</param>
        /// <param name="incomingNumber">The incoming number to pass to the base method</param>
        public override void OnCallStateChanged(CallState state, string incomingNumber)
        {
            // Any state other than idle, whether ringing or off-hook, is reported as true.
            if (OnPhoneStateChanged != null)
                OnPhoneStateChanged(state != CallState.Idle);

            base.OnCallStateChanged(state, incomingNumber);
        }
    }
}
