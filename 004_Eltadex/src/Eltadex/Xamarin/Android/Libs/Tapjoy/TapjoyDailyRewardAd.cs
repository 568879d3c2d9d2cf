/*
 * Lets managed code create a com/tapjoy/TapjoyDailyRewardAd Java object and call its three
 * daily-reward fetch methods and showDailyRewardAd through JNI. Each public virtual method looks
 * up its Java method ID on first use through class_ref, packs its arguments into JValue arrays and
 * calls into Java. Each method also has a cached delegate and an n_ callback, named by the third
 * argument of its Register attribute, which route calls coming from Java back to the managed
 * virtual method. When the object's runtime type is a subclass, calls are made nonvirtually
 * against ThresholdClass, so that the Java class's own implementation runs.
 */
using System;

using Android.Content;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
    [Register("com/tapjoy/TapjoyDailyRewardAd", DoNotGenerateAcw = true)]
    public class TapjoyDailyRewardAd : Java.Lang.Object
    {
        /// <summary>
        /// Holds the global class reference that JNIEnv.FindClass fills through the ref argument on
        /// first use and reuses on later calls.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tapjoy/TapjoyDailyRewardAd", ref java_class_handle); }
        }

        /// <summary>
        /// Tells the base class which Java class this binding stands for; the method wrappers use
        /// it as the target class of nonvirtual calls.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// The wrappers compare GetType() with this type to choose between a virtual and a
        /// nonvirtual Java call.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(TapjoyDailyRewardAd); }
        }

        /// <summary>
        /// Wraps an existing Java object from its handle; transfer says whether this object takes
        /// over that JNI reference.
        /// </summary>
        protected TapjoyDailyRewardAd(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor_Landroid_content_Context_;

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public TapjoyDailyRewardAd(Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer is already attached, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            // For a managed subclass, the instance is created from the subclass's own Java type by
            // signature, rather than from the fixed class_ref and constructor ID.
            if (GetType() != typeof(TapjoyDailyRewardAd))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", args);
                return;
            }

            // The constructor ID is looked up once and kept in the static field for every later
            // construction.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");

            // SetHandle runs between the start and finish steps, so this object already holds the
            // new reference when construction completes.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, args);
        }

        /// <summary>
        /// Cached so the delegate is built only once, however many times the handler is asked for.
        /// </summary>
        static Delegate cb_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_;

        /// <summary>
        /// Named in the Register attribute of GetDailyRewardAd; it wraps n_GetDailyRewardAd with
        /// JNINativeWrapper.CreateDelegate on first request and returns the cached delegate
        /// afterwards.
        /// </summary>
        static Delegate GetGetDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_Handler()
        {
            if (cb_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ == null)
                cb_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_GetDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_));
            return cb_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_;
        }

        /// <summary>
        /// Runs when Java calls getDailyRewardAd; it maps the raw handles to the managed instance
        /// and notifier without taking ownership, then calls the virtual method so any override
        /// receives the call.
        /// </summary>
        static void n_GetDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            TapjoyDailyRewardAd self = Java.Lang.Object.GetObject<TapjoyDailyRewardAd>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ITapjoyDailyRewardAdNotifier notifier = Java.Lang.Object.GetObject<ITapjoyDailyRewardAdNotifier>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.GetDailyRewardAd(notifier);
        }

        static IntPtr id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_;

        [Register("getDailyRewardAd", "(Lcom/tapjoy/TapjoyDailyRewardAdNotifier;)V", "GetGetDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_Handler")]
        public virtual void GetDailyRewardAd(ITapjoyDailyRewardAdNotifier p0)
        {
            // Method IDs are resolved against class_ref, so the same ID serves both the virtual
            // and the nonvirtual call below.
            if (id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ == IntPtr.Zero)
                id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ = JNIEnv.GetMethodID(class_ref, "getDailyRewardAd", "(Lcom/tapjoy/TapjoyDailyRewardAdNotifier;)V");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            // Exact type: a normal virtual call. Subclass: a nonvirtual call on ThresholdClass, so
            // the base Java method runs and not the override.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_, args);
        }

        static Delegate cb_getDailyRewardAdLegacy_Ljava_lang_String_;

        static Delegate GetGetDailyRewardAdLegacy_Ljava_lang_String_Handler()
        {
            if (cb_getDailyRewardAdLegacy_Ljava_lang_String_ == null)
                cb_getDailyRewardAdLegacy_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_GetDailyRewardAdLegacy_Ljava_lang_String_));
            return cb_getDailyRewardAdLegacy_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string handle to a managed string without taking ownership of it, then
        /// calls the overridable method.
        /// </summary>
        static void n_GetDailyRewardAdLegacy_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            TapjoyDailyRewardAd self = Java.Lang.Object.GetObject<TapjoyDailyRewardAd>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string currencyId = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            self.GetDailyRewardAdLegacy(currencyId);
        }

        static IntPtr id_getDailyRewardAdLegacy_Ljava_lang_String_;

        [Register("getDailyRewardAdLegacy", "(Ljava/lang/String;)V", "GetGetDailyRewardAdLegacy_Ljava_lang_String_Handler")]
        public virtual void GetDailyRewardAdLegacy(string p0)
        {
            if (id_getDailyRewardAdLegacy_Ljava_lang_String_ == IntPtr.Zero)
                id_getDailyRewardAdLegacy_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getDailyRewardAdLegacy", "(Ljava/lang/String;)V");

            // NewString creates a local JNI reference that the call only borrows; it is released
            // once the call returns.
            IntPtr native_p0 = JNIEnv.NewString(p0);

            JValue[] args = new JValue[1];
            args[0] = new JValue(native_p0);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_getDailyRewardAdLegacy_Ljava_lang_String_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, id_getDailyRewardAdLegacy_Ljava_lang_String_, args);

            // Deletes the local reference so that repeated calls do not build up local references.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate cb_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_;

        static Delegate GetGetDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_Handler()
        {
            if (cb_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ == null)
                cb_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_GetDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_));
            return cb_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_;
        }

        /// <summary>
        /// Takes two argument handles, the currency string and the notifier, and converts each
        /// without taking ownership before calling the virtual method.
        /// </summary>
        static void n_GetDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            TapjoyDailyRewardAd self = Java.Lang.Object.GetObject<TapjoyDailyRewardAd>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string currencyId = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            ITapjoyDailyRewardAdNotifier notifier = Java.Lang.Object.GetObject<ITapjoyDailyRewardAdNotifier>(native_p1, JniHandleOwnership.DoNotTransfer);
            self.GetDailyRewardAdWithCurrencyID(currencyId, notifier);
        }

        static IntPtr id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_;

        [Register("getDailyRewardAdWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyDailyRewardAdNotifier;)V", "GetGetDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_Handler")]
        public virtual void GetDailyRewardAdWithCurrencyID(string p0, ITapjoyDailyRewardAdNotifier p1)
        {
            if (id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ == IntPtr.Zero)
                id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ = JNIEnv.GetMethodID(class_ref, "getDailyRewardAdWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyDailyRewardAdNotifier;)V");

            // Only the string needs a new local reference here; the notifier is passed through
            // JValue as an existing Java object.
            IntPtr native_p0 = JNIEnv.NewString(p0);

            JValue[] args = new JValue[2];
            args[0] = new JValue(native_p0);
            args[1] = new JValue(p1);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_, args);

            // Released after the call on both dispatch paths.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        static Delegate cb_showDailyRewardAd;

        static Delegate GetShowDailyRewardAdHandler()
        {
            if (cb_showDailyRewardAd == null)
                cb_showDailyRewardAd = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ShowDailyRewardAd));
            return cb_showDailyRewardAd;
        }

        /// <summary>
        /// Callback for showDailyRewardAd; there are no arguments to convert, only the instance
        /// handle.
        /// </summary>
        static void n_ShowDailyRewardAd(IntPtr jnienv, IntPtr native__this)
        {
            TapjoyDailyRewardAd self = Java.Lang.Object.GetObject<TapjoyDailyRewardAd>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.ShowDailyRewardAd();
        }

        static IntPtr id_showDailyRewardAd;

        [Register("showDailyRewardAd", "()V", "GetShowDailyRewardAdHandler")]
        public virtual void ShowDailyRewardAd()
        {
            // Without arguments, no JValue array is built and the call overloads without arguments
            // are used.
            if (id_showDailyRewardAd == IntPtr.Zero)
                id_showDailyRewardAd = JNIEnv.GetMethodID(class_ref, "showDailyRewardAd", "()V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_showDailyRewardAd);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, id_showDailyRewardAd);
        }
    }
}
