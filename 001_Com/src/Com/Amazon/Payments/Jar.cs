/*
 * Wraps a Java object that implements the listener interface so managed code can call it, and
 * supplies the static entry points through which Java calls reach a managed implementation. The
 * constructor checks the handle against the interface class it looks up once. It then keeps a
 * global reference to the object's runtime class. Each outgoing method looks up its Java method ID
 * from that class on first use, turns its arguments into local JNI references, calls the method
 * and frees those references. Each incoming path pairs a cached delegate with a static n_ method
 * that finds the receiver's managed peer, converts the arguments and forwards the call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Amazon.Payments
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserverListener']"
    [global::Android.Runtime.Register ("com/amazon/payments/AppPurchasingObserverListener", DoNotGenerateAcw=true)]
    internal class IAppPurchasingObserverListenerInvoker : global::Java.Lang.Object, IAppPurchasingObserverListener {

        /// <summary>
        /// Looked up once when the type initializes and shared by all instances. Only Validate uses
        /// it, to test handles against the interface class rather than any one implementation.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("com/amazon/payments/AppPurchasingObserverListener");
        /// <summary>
        /// Global reference to the wrapped object's own runtime class, set in the constructor and
        /// released in Dispose. Every method-ID lookup below resolves against it, so it must stay
        /// valid while the instance is in use.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed peer for the handle, reusing an existing one or creating one. The
        /// transfer argument says whether this call takes over the caller's JNI reference.
        /// </summary>
        public static global::Com.Amazon.Payments.IAppPurchasingObserverListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base-constructor argument, so a handle of the wrong class throws before the
        /// base wrapper stores or takes ownership of it. For example, a handle to a
        /// java.lang.String fails with an InvalidCastException that names java.lang.String as the
        /// source type.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new System.InvalidCastException (System.String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.amazon.payments.AppPurchasingObserverListener"));
            // A matching handle is returned unchanged, so the base constructor receives exactly
            // the value that was passed in.
            return handle;
        }

        /// <summary>
        /// Frees the class reference before the base class releases the object handle.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            // Zeroing the field after the delete makes a second Dispose skip the delete, so the
            // same global reference is never freed twice.
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// The base constructor stores the validated handle first, which is why Handle can already
        /// be read in the body.
        /// </summary>
        public IAppPurchasingObserverListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns the concrete class of the object, which can be any Java class
            // implementing the interface. Method IDs looked up later therefore resolve against
            // that class.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle); 
            // A local reference lasts only until the current native frame returns. Promoting it to
            // a global reference lets class_ref survive across later calls.
            this.class_ref = JNIEnv.NewGlobalRef (local_ref); 
            // The local copy is not needed once the global one exists. Deleting it frees its slot
            // in the JNI local reference table.
            JNIEnv.DeleteLocalRef (local_ref);
            }

        /// <summary>
        /// Gives the base wrapper the concrete class captured in the constructor rather than the
        /// interface class. It returns zero after Dispose.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Reports this invoker type to the base wrapper, paired with the class in ThresholdClass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (IAppPurchasingObserverListenerInvoker); }
        }

        /// <summary>
        /// Cached delegate for the incoming Java-to-managed call. It is shared by all instances and
        /// created on first request by the getter below.
        /// </summary>
        static Delegate cb_onGetUserIdResponseFailed_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate only while the field is still null, so repeated requests get the
        /// same instance. JNINativeWrapper.CreateDelegate wraps the static method so that it can be
        /// invoked from native code, with exceptions handled at that boundary.
        /// </summary>
        static Delegate GetOnGetUserIdResponseFailed_Ljava_lang_String_Handler ()
        {
            if (cb_onGetUserIdResponseFailed_Ljava_lang_String_ == null)
                cb_onGetUserIdResponseFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGetUserIdResponseFailed_Ljava_lang_String_);
            return cb_onGetUserIdResponseFailed_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for a Java call. jnienv and native__this come with the JNI call, and
        /// native_p0 is a reference that stays owned by the Java caller.
        /// </summary>
        static void n_OnGetUserIdResponseFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves the reference with the caller. The peer found can be any
            // managed implementation of the interface, not necessarily an invoker.
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The Java string is copied into a managed string, again without taking ownership of
            // native_p0.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Dispatches through the interface. If the peer is itself an invoker, the call goes
            // back to Java through the matching outgoing method.
            __this.OnGetUserIdResponseFailed (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache, where zero means not yet looked up. It is stored per
        /// instance because the ID comes from class_ref, which can differ between wrapped objects.
        /// </summary>
        IntPtr id_onGetUserIdResponseFailed_Ljava_lang_String_;
        /// <summary>
        /// Managed-to-Java direction: finds the Java method, turns the argument into a Java string,
        /// invokes the method on the wrapped object and frees the temporary reference.
        /// </summary>
        public void OnGetUserIdResponseFailed (string p0)
        {
            // The signature string selects the method: one java.lang.String parameter and a void
            // return.
            if (id_onGetUserIdResponseFailed_Ljava_lang_String_ == IntPtr.Zero)
                id_onGetUserIdResponseFailed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onGetUserIdResponseFailed", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGetUserIdResponseFailed_Ljava_lang_String_, new JValue (native_p0));
            // NewString returned a local reference. Deleting it right after the call keeps
            // repeated calls from filling the local reference table.
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Delegate cache for the success callback, whose Java signature combines a string object
        /// with a primitive boolean.
        /// </summary>
        static Delegate cb_onGetUserIdResponseSuccessful_Ljava_lang_String_Z;
#pragma warning disable 0169
        static Delegate GetOnGetUserIdResponseSuccessful_Ljava_lang_String_ZHandler ()
        {
            if (cb_onGetUserIdResponseSuccessful_Ljava_lang_String_Z == null)
                cb_onGetUserIdResponseSuccessful_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnGetUserIdResponseSuccessful_Ljava_lang_String_Z);
            return cb_onGetUserIdResponseSuccessful_Ljava_lang_String_Z;
        }

        /// <summary>
        /// p1 arrives as a JNI primitive already marshaled to bool, so only native_p0 needs
        /// converting.
        /// </summary>
        static void n_OnGetUserIdResponseSuccessful_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnGetUserIdResponseSuccessful (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onGetUserIdResponseSuccessful_Ljava_lang_String_Z;
        public void OnGetUserIdResponseSuccessful (string p0, bool p1)
        {
            // In the signature, the Z after the String stands for the boolean parameter. The
            // lookup succeeds only if this matches the Java declaration exactly.
            if (id_onGetUserIdResponseSuccessful_Ljava_lang_String_Z == IntPtr.Zero)
                id_onGetUserIdResponseSuccessful_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onGetUserIdResponseSuccessful", "(Ljava/lang/String;Z)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // new JValue(p1) passes the bool by value. Only the string needed a reference, so only
            // one local reference is deleted after the call.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGetUserIdResponseSuccessful_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Incoming path for another one-string failure callback, following the same
        /// cache-then-wrap pattern as the first.
        /// </summary>
        static Delegate cb_onItemDataResponseFailed_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnItemDataResponseFailed_Ljava_lang_String_Handler ()
        {
            if (cb_onItemDataResponseFailed_Ljava_lang_String_ == null)
                cb_onItemDataResponseFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnItemDataResponseFailed_Ljava_lang_String_);
            return cb_onItemDataResponseFailed_Ljava_lang_String_;
        }

        /// <summary>
        /// Same steps as the first failure handler: find the peer, copy the string and forward the
        /// call.
        /// </summary>
        static void n_OnItemDataResponseFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnItemDataResponseFailed (p0);
        }
#pragma warning restore 0169

        IntPtr id_onItemDataResponseFailed_Ljava_lang_String_;
        public void OnItemDataResponseFailed (string p0)
        {
            // Each Java method has its own ID even when two signatures match, so every method
            // keeps its own cache field.
            if (id_onItemDataResponseFailed_Ljava_lang_String_ == IntPtr.Zero)
                id_onItemDataResponseFailed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onItemDataResponseFailed", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onItemDataResponseFailed_Ljava_lang_String_, new JValue (native_p0));
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// The delegate for the map-and-set callback takes two handle arguments. Conversion to
        /// managed collections happens inside the static method.
        /// </summary>
        static Delegate cb_onItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_;
#pragma warning disable 0169
        static Delegate GetOnItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_Handler ()
        {
            if (cb_onItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_ == null)
                cb_onItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_);
            return cb_onItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_;
        }

        /// <summary>
        /// native_p0 refers to a java.util.Map and native_p1 to a java.util.Set, both owned by the
        /// Java caller.
        /// </summary>
        static void n_OnItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // FromJniHandle exposes the Java map as an IDictionary with string keys and Item
            // values. DoNotTransfer leaves the caller's reference untouched.
            global::System.Collections.Generic.IDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item> p0 = global::Android.Runtime.JavaDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // JavaSet exposes the Java set as an ICollection<string> without taking over the
            // reference.
            global::System.Collections.Generic.ICollection<string> p1 = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnItemDataResponseSuccessful (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_;
        /// <summary>
        /// Outgoing path for the map-and-set callback. Both managed collections are converted to
        /// Java collections before the call.
        /// </summary>
        public void OnItemDataResponseSuccessful (global::System.Collections.Generic.IDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item> p0, global::System.Collections.Generic.ICollection<string> p1)
        {
            if (id_onItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_ == IntPtr.Zero)
                id_onItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "onItemDataResponseSuccessful", "(Ljava/util/Map;Ljava/util/Set;)V");
            // ToLocalJniHandle yields a local reference to a Java map built from the dictionary.
            // That reference must be deleted after use, just like a string reference.
            IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item>.ToLocalJniHandle (p0);
            // Same conversion for the set, producing the second local reference.
            IntPtr native_p1 = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_, new JValue (native_p0), new JValue (native_p1));
            // Both local references are released only after CallVoidMethod returns. Deleting
            // either one earlier would pass a dangling reference to Java.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// Cached delegate for the two-string callback. Beyond jnienv and the receiver, the
        /// delegate takes two handle arguments.
        /// </summary>
        static Delegate cb_onPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_);
            return cb_onPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// The strings are converted in the order p0 then p1 and passed to the interface method in
        /// that same order.
        /// </summary>
        static void n_OnPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPurchaseResponseAlreadyEntitled (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Two Java strings are created and passed by position to match
        /// (Ljava/lang/String;Ljava/lang/String;)V. Both local references are freed afterwards.
        /// </summary>
        public void OnPurchaseResponseAlreadyEntitled (string p0, string p1)
        {
            if (id_onPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_onPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPurchaseResponseAlreadyEntitled", "(Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// Delegate cache for the two-string purchase-failure callback. It is built the same way as
        /// the others and stored in its own static field.
        /// </summary>
        static Delegate cb_onPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_);
            return cb_onPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts both strings without taking ownership and forwards them in parameter order.
        /// </summary>
        static void n_OnPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPurchaseResponseFailed (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Same shape as the previous two-string call. Only the Java method name differs, so the
        /// two method IDs are cached separately.
        /// </summary>
        public void OnPurchaseResponseFailed (string p0, string p1)
        {
            if (id_onPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_onPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPurchaseResponseFailed", "(Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// Delegate cache for the two-string callback whose name refers to an invalid SKU.
        /// </summary>
        static Delegate cb_onPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_);
            return cb_onPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// The peer lookup and both string copies use DoNotTransfer, so the Java caller keeps all
        /// three references.
        /// </summary>
        static void n_OnPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPurchaseResponseInvalidSKU (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Lookup, convert, call and free, as in the other two-string wrappers.
        /// </summary>
        public void OnPurchaseResponseInvalidSKU (string p0, string p1)
        {
            if (id_onPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_onPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPurchaseResponseInvalidSKU", "(Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// Three-string success callback. Its delegate type takes five IntPtr arguments: two for
        /// the call context and three for the strings.
        /// </summary>
        static Delegate cb_onPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_onPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Each of the three strings is copied without taking ownership before the call is
        /// forwarded.
        /// </summary>
        static void n_OnPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPurchaseResponseSuccess (p0, p1, p2);
        }
#pragma warning restore 0169

        IntPtr id_onPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Creates three local references, one per argument, and passes them in parameter order to
        /// match the three-String signature.
        /// </summary>
        public void OnPurchaseResponseSuccess (string p0, string p1, string p2)
        {
            if (id_onPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_onPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPurchaseResponseSuccess", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            // All three local references are freed after the call. Skipping any would leave one
            // local reference per call until the native frame returns.
            JNIEnv.DeleteLocalRef (native_p2);
        }

        /// <summary>
        /// Delegate cache for the single-string purchase-updates failure callback.
        /// </summary>
        static Delegate cb_onPurchaseUpdatesResponseFailed_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnPurchaseUpdatesResponseFailed_Ljava_lang_String_Handler ()
        {
            if (cb_onPurchaseUpdatesResponseFailed_Ljava_lang_String_ == null)
                cb_onPurchaseUpdatesResponseFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPurchaseUpdatesResponseFailed_Ljava_lang_String_);
            return cb_onPurchaseUpdatesResponseFailed_Ljava_lang_String_;
        }

        /// <summary>
        /// Single-argument path: the receiver lookup and one string copy, then the forward.
        /// </summary>
        static void n_OnPurchaseUpdatesResponseFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPurchaseUpdatesResponseFailed (p0);
        }
#pragma warning restore 0169

        IntPtr id_onPurchaseUpdatesResponseFailed_Ljava_lang_String_;
        /// <summary>
        /// Mirrors the other one-string wrappers, with its own cached method ID.
        /// </summary>
        public void OnPurchaseUpdatesResponseFailed (string p0)
        {
            if (id_onPurchaseUpdatesResponseFailed_Ljava_lang_String_ == IntPtr.Zero)
                id_onPurchaseUpdatesResponseFailed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPurchaseUpdatesResponseFailed", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPurchaseUpdatesResponseFailed_Ljava_lang_String_, new JValue (native_p0));
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Delegate cache for the three-string purchase-updates success callback, which has the
        /// same five-IntPtr delegate shape as the purchase success callback.
        /// </summary>
        static Delegate cb_onPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_onPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// The three strings are converted in order and passed in that order to the interface
        /// method.
        /// </summary>
        static void n_OnPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPurchaseUpdatesResponseSuccess (p0, p1, p2);
        }
#pragma warning restore 0169

        IntPtr id_onPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Outgoing three-string path. Each argument gets its own local reference, and all are
        /// freed after the call.
        /// </summary>
        public void OnPurchaseUpdatesResponseSuccess (string p0, string p1, string p2)
        {
            if (id_onPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_onPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPurchaseUpdatesResponseSuccess", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
        }

        /// <summary>
        /// Delegate cache for the two-string revoked-SKU callback, the last incoming handler in the
        /// class.
        /// </summary>
        static Delegate cb_onPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_);
            return cb_onPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Finds the peer, copies both strings and forwards them, as in the other two-string
        /// handlers.
        /// </summary>
        static void n_OnPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Amazon.Payments.IAppPurchasingObserverListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.IAppPurchasingObserverListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPurchaseUpdatesResponseSuccessRevokedSku (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Last outgoing wrapper. It follows the same lookup, convert, call and free sequence as
        /// the others.
        /// </summary>
        public void OnPurchaseUpdatesResponseSuccessRevokedSku (string p0, string p1)
        {
            if (id_onPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_onPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPurchaseUpdatesResponseSuccessRevokedSku", "(Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
            JNIEnv.DeleteLocalRef (native_p0);
            // After this deletion, no reference created in this method remains alive.
            JNIEnv.DeleteLocalRef (native_p1);
        }

    }

}
