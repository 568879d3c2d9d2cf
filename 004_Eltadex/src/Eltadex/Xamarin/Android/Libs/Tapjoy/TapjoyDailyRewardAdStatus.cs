/*
 * Gives managed code the three daily-reward status codes of com/tapjoy/TapjoyDailyRewardAdStatus
 * as integer constants, 1 for no ads, 2 for a network error and 3 for a server error. It also lets
 * managed code wrap or create an instance of the Java class. Creating an instance follows the same
 * handle, subclass and cached-constructor steps as the other Tapjoy bindings.
 */
using System;

using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
    [Register("com/tapjoy/TapjoyDailyRewardAdStatus", DoNotGenerateAcw = true)]
    public class TapjoyDailyRewardAdStatus : Java.Lang.Object
    {
        /// <summary>
        /// Being const, these values are copied into calling code at compile time and are not read
        /// from Java at run time.
        /// </summary>
        [Register("STATUS_NETWORK_ERROR")]
        public const int StatusNetworkError = 2;

        [Register("STATUS_NO_ADS_AVAILABLE")]
        public const int StatusNoAdsAvailable = 1;

        [Register("STATUS_SERVER_ERROR")]
        public const int StatusServerError = 3;

        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tapjoy/TapjoyDailyRewardAdStatus", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(TapjoyDailyRewardAdStatus); }
        }

        protected TapjoyDailyRewardAdStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor;

        [Register(".ctor", "()V", "")]
        public TapjoyDailyRewardAdStatus() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass is created from its own Java type with the empty constructor
            // signature.
            if (GetType() != typeof(TapjoyDailyRewardAdStatus))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // The parameterless constructor ID is looked up once and cached in the static field.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");

            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }
    }
}
