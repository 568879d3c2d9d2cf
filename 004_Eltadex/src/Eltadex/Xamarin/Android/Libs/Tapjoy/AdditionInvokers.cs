/*
 * Five internal invoker classes wrap Java objects that implement Tapjoy callback interfaces, so
 * managed code can call them through JNI and native calls can be routed to managed
 * implementations. Each class checks an incoming handle against a Java class found once per type.
 * Each instance keeps a global reference to its object's runtime class, and method IDs are looked
 * up against that class on first use. The static handler getters lazily create delegates around
 * the static n_ methods, which find the managed implementation and forward the call. String
 * arguments become Java strings that are deleted right after the call, while int and object
 * arguments pass straight into JValue.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {
	/// <summary>
	/// Maps this invoker to the Java interface type; DoNotGenerateAcw=true means no Android
	/// callable wrapper is produced for this class.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyDisplayAdNotifier", DoNotGenerateAcw=true)]
	internal class ITapjoyDisplayAdNotifierInvoker : global::Java.Lang.Object, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier {
		/// <summary>
		/// Looked up once, when the type is initialized, and shared by every instance; only
		/// Validate uses it, for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tapjoy/TapjoyDisplayAdNotifier");
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be any Java class
		/// implementing the interface; method IDs are resolved against it, and Dispose releases it.
		/// </summary>
		private IntPtr class_ref;
		/// <summary>
		/// Returns a managed wrapper for the handle; transfer tells the runtime whether it now owns
		/// the JNI reference or must leave it to the caller.
		/// </summary>
		public static global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle of the wrong Java type throws before
		/// the base class takes ownership of it; the message names the object's actual Java class
		/// and com.tapjoy.TapjoyDisplayAdNotifier.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.tapjoy.TapjoyDisplayAdNotifier"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted and zeroed before the base releases the object
		/// handle; zeroing makes a second Dispose skip the delete instead of freeing the same
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame, so
		/// it is promoted to a global reference and the local one is deleted at once to keep the
		/// local reference table from filling.
		/// </summary>
		public ITapjoyDisplayAdNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the wrapped object's runtime class to the Java.Lang.Object base, alongside
		/// ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Reports this invoker as the managed type that the wrapper stands for.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ITapjoyDisplayAdNotifierInvoker); }
		}

		/// <summary>
		/// Static so that one delegate is created per process and stays reachable for as long as
		/// native code may call through it.
		/// </summary>
		static Delegate cb_getDisplayAdResponse_Landroid_view_View_;
		/// <summary>
		/// Creates the delegate on first request and returns the same instance on later requests;
		/// JNINativeWrapper.CreateDelegate wraps n_GetDisplayAdResponse_Landroid_view_View_ so it
		/// can be handed to the native runtime.
		/// </summary>
		static Delegate GetGetDisplayAdResponse_Landroid_view_View_Handler ()
		{
			if (cb_getDisplayAdResponse_Landroid_view_View_ == null)
				cb_getDisplayAdResponse_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetDisplayAdResponse_Landroid_view_View_);
			return cb_getDisplayAdResponse_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point for calls from Java: native__this is the Java object and native_p0 the View
		/// argument. Both are wrapped with DoNotTransfer because the references belong to the
		/// calling frame, and the call is forwarded to the managed implementation.
		/// </summary>
		static void n_GetDisplayAdResponse_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetDisplayAdResponse (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Per-instance method ID, zero until the first call resolves it against class_ref.
		/// </summary>
		IntPtr id_getDisplayAdResponse_Landroid_view_View_;
#pragma warning restore 0169
		/// <summary>
		/// Resolves getDisplayAdResponse with signature (Landroid/view/View;)V on the first call,
		/// then invokes it on the wrapped object, passing the view's handle in a JValue.
		/// </summary>
		public void GetDisplayAdResponse (global::Android.Views.View p0)
		{
			if (id_getDisplayAdResponse_Landroid_view_View_ == IntPtr.Zero)
				id_getDisplayAdResponse_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "getDisplayAdResponse", "(Landroid/view/View;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getDisplayAdResponse_Landroid_view_View_, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for the string-failure callback, built the same way as the display-ad
		/// response delegate.
		/// </summary>
		static Delegate cb_getDisplayAdResponseFailed_Ljava_lang_String_;
		static Delegate GetGetDisplayAdResponseFailed_Ljava_lang_String_Handler ()
		{
			if (cb_getDisplayAdResponseFailed_Ljava_lang_String_ == null)
				cb_getDisplayAdResponseFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetDisplayAdResponseFailed_Ljava_lang_String_);
			return cb_getDisplayAdResponseFailed_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString copies the Java string into a managed string without taking ownership of
		/// native_p0, which stays with the Java caller.
		/// </summary>
		static void n_GetDisplayAdResponseFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetDisplayAdResponseFailed (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Stays zero until GetDisplayAdResponseFailed first runs.
		/// </summary>
		IntPtr id_getDisplayAdResponseFailed_Ljava_lang_String_;
#pragma warning restore 0169
		public void GetDisplayAdResponseFailed (string p0)
		{
			if (id_getDisplayAdResponseFailed_Ljava_lang_String_ == IntPtr.Zero)
				id_getDisplayAdResponseFailed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getDisplayAdResponseFailed", "(Ljava/lang/String;)V");
			// NewString creates a Java string as a local reference, which exists only for this
			// call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getDisplayAdResponseFailed_Ljava_lang_String_, new JValue (native_p0));
			// Deleting the local reference after the call keeps repeated calls from piling up
			// local references in a long-lived native frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	/// <summary>
	/// Same wrapper pattern for TapjoyEarnedPointsNotifier, whose only callback takes a single int.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyEarnedPointsNotifier", DoNotGenerateAcw=true)]
	internal class ITapjoyEarnedPointsNotifierInvoker : global::Java.Lang.Object, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyEarnedPointsNotifier {
		/// <summary>
		/// Looked up once per type and used only by Validate below.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tapjoy/TapjoyEarnedPointsNotifier");
		private IntPtr class_ref;
		public static global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyEarnedPointsNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyEarnedPointsNotifier> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming com.tapjoy.TapjoyEarnedPointsNotifier, when the
		/// handle's object does not implement that Java interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.tapjoy.TapjoyEarnedPointsNotifier"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base releases the object; the zeroed field
		/// guards against a repeated Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor; the body then takes a global reference to the
		/// object's class and frees the temporary local one.
		/// </summary>
		public ITapjoyEarnedPointsNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITapjoyEarnedPointsNotifierInvoker); }
		}

		/// <summary>
		/// The delegate type Action&lt;IntPtr, IntPtr, int&gt; matches the (I)V signature: env,
		/// this, then the int passed by value.
		/// </summary>
		static Delegate cb_earnedTapPoints_I;
		static Delegate GetEarnedTapPoints_IHandler ()
		{
			if (cb_earnedTapPoints_I == null)
				cb_earnedTapPoints_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_EarnedTapPoints_I);
			return cb_earnedTapPoints_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so only the target object needs wrapping before the
		/// call is forwarded.
		/// </summary>
		static void n_EarnedTapPoints_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyEarnedPointsNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyEarnedPointsNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EarnedTapPoints (p0);
		}

#pragma warning disable 0169
		IntPtr id_earnedTapPoints_I;
#pragma warning restore 0169
		/// <summary>
		/// The int goes straight into a JValue; unlike the string callbacks, there is no conversion
		/// and no reference to free afterwards.
		/// </summary>
		public void EarnedTapPoints (int p0)
		{
			if (id_earnedTapPoints_I == IntPtr.Zero)
				id_earnedTapPoints_I = JNIEnv.GetMethodID (class_ref, "earnedTapPoints", "(I)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_earnedTapPoints_I, new JValue (p0));
		}

	}

	/// <summary>
	/// Same wrapper pattern for TapjoyFeaturedAppNotifier: one callback carries a
	/// TapjoyFeaturedAppObject and the other a failure string.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyFeaturedAppNotifier", DoNotGenerateAcw=true)]
	internal class ITapjoyFeaturedAppNotifierInvoker : global::Java.Lang.Object, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier {
		/// <summary>
		/// Looked up once per type and shared by every instance for the check in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tapjoy/TapjoyFeaturedAppNotifier");
		private IntPtr class_ref;
		public static global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming com.tapjoy.TapjoyFeaturedAppNotifier, when the
		/// handle's object is not an instance of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.tapjoy.TapjoyFeaturedAppNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Caches a global reference to the object's own class, then deletes the local reference
		/// that GetObjectClass returned.
		/// </summary>
		public ITapjoyFeaturedAppNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITapjoyFeaturedAppNotifierInvoker); }
		}

		/// <summary>
		/// Static so the delegate is created once and stays referenced.
		/// </summary>
		static Delegate cb_getFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_;
		static Delegate GetGetFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_Handler ()
		{
			if (cb_getFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_ == null)
				cb_getFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_);
			return cb_getFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_;
		}

		/// <summary>
		/// The Java argument is wrapped as a managed TapjoyFeaturedAppObject with DoNotTransfer, so
		/// the wrapper does not take the caller's reference.
		/// </summary>
		static void n_GetFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFeaturedAppObject p0 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFeaturedAppObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetFeaturedAppResponse (p0);
		}

#pragma warning disable 0169
		IntPtr id_getFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_;
#pragma warning restore 0169
		/// <summary>
		/// The signature names com/tapjoy/TapjoyFeaturedAppObject; the argument goes into a JValue
		/// as a Java object, with no temporary reference to delete.
		/// </summary>
		public void GetFeaturedAppResponse (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFeaturedAppObject p0)
		{
			if (id_getFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_ == IntPtr.Zero)
				id_getFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_ = JNIEnv.GetMethodID (class_ref, "getFeaturedAppResponse", "(Lcom/tapjoy/TapjoyFeaturedAppObject;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_, new JValue (p0));
		}

		static Delegate cb_getFeaturedAppResponseFailed_Ljava_lang_String_;
		static Delegate GetGetFeaturedAppResponseFailed_Ljava_lang_String_Handler ()
		{
			if (cb_getFeaturedAppResponseFailed_Ljava_lang_String_ == null)
				cb_getFeaturedAppResponseFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetFeaturedAppResponseFailed_Ljava_lang_String_);
			return cb_getFeaturedAppResponseFailed_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the failure string into a managed copy before forwarding it to the
		/// implementation.
		/// </summary>
		static void n_GetFeaturedAppResponseFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetFeaturedAppResponseFailed (p0);
		}

#pragma warning disable 0169
		IntPtr id_getFeaturedAppResponseFailed_Ljava_lang_String_;
#pragma warning restore 0169
		/// <summary>
		/// Same create, call and delete sequence as the other string callbacks: the local string
		/// reference is freed once the Java method returns.
		/// </summary>
		public void GetFeaturedAppResponseFailed (string p0)
		{
			if (id_getFeaturedAppResponseFailed_Ljava_lang_String_ == IntPtr.Zero)
				id_getFeaturedAppResponseFailed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getFeaturedAppResponseFailed", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getFeaturedAppResponseFailed_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	/// <summary>
	/// Same wrapper pattern for TapjoyFullScreenAdNotifier, which has a no-argument success
	/// callback and an int failure callback.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyFullScreenAdNotifier", DoNotGenerateAcw=true)]
	internal class ITapjoyFullScreenAdNotifierInvoker : global::Java.Lang.Object, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier {
		/// <summary>
		/// Looked up once per type, for Validate only.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tapjoy/TapjoyFullScreenAdNotifier");
		private IntPtr class_ref;
		public static global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming com.tapjoy.TapjoyFullScreenAdNotifier, when the
		/// handle's object is not an instance of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.tapjoy.TapjoyFullScreenAdNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validates the handle first, then keeps a global reference to the object's runtime class
		/// for the method ID lookups below.
		/// </summary>
		public ITapjoyFullScreenAdNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITapjoyFullScreenAdNotifierInvoker); }
		}

		/// <summary>
		/// Because getFullScreenAdResponse takes no arguments, its delegate type is
		/// Action&lt;IntPtr, IntPtr&gt;: only env and this.
		/// </summary>
		static Delegate cb_getFullScreenAdResponse;
		static Delegate GetGetFullScreenAdResponseHandler ()
		{
			if (cb_getFullScreenAdResponse == null)
				cb_getFullScreenAdResponse = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GetFullScreenAdResponse);
			return cb_getFullScreenAdResponse;
		}

		/// <summary>
		/// With no arguments to convert, the call only needs to find the managed object and
		/// forward.
		/// </summary>
		static void n_GetFullScreenAdResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetFullScreenAdResponse ();
		}

#pragma warning disable 0169
		IntPtr id_getFullScreenAdResponse;
#pragma warning restore 0169
		/// <summary>
		/// Signature ()V; CallVoidMethod is given no JValue arguments.
		/// </summary>
		public void GetFullScreenAdResponse ()
		{
			if (id_getFullScreenAdResponse == IntPtr.Zero)
				id_getFullScreenAdResponse = JNIEnv.GetMethodID (class_ref, "getFullScreenAdResponse", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getFullScreenAdResponse);
		}

		static Delegate cb_getFullScreenAdResponseFailed_I;
		static Delegate GetGetFullScreenAdResponseFailed_IHandler ()
		{
			if (cb_getFullScreenAdResponseFailed_I == null)
				cb_getFullScreenAdResponseFailed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_GetFullScreenAdResponseFailed_I);
			return cb_getFullScreenAdResponseFailed_I;
		}

		/// <summary>
		/// The failure code arrives as a plain int and is forwarded unchanged.
		/// </summary>
		static void n_GetFullScreenAdResponseFailed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetFullScreenAdResponseFailed (p0);
		}

#pragma warning disable 0169
		IntPtr id_getFullScreenAdResponseFailed_I;
#pragma warning restore 0169
		/// <summary>
		/// Resolves getFullScreenAdResponseFailed with signature (I)V once, then passes the int in
		/// a JValue.
		/// </summary>
		public void GetFullScreenAdResponseFailed (int p0)
		{
			if (id_getFullScreenAdResponseFailed_I == IntPtr.Zero)
				id_getFullScreenAdResponseFailed_I = JNIEnv.GetMethodID (class_ref, "getFullScreenAdResponseFailed", "(I)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getFullScreenAdResponseFailed_I, new JValue (p0));
		}

	}

	/// <summary>
	/// Same wrapper pattern for TapjoyNotifier, whose success callback takes a string and an int.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyNotifier", DoNotGenerateAcw=true)]
	internal class ITapjoyNotifierInvoker : global::Java.Lang.Object, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifier {
		/// <summary>
		/// Looked up once per type and used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tapjoy/TapjoyNotifier");
		private IntPtr class_ref;
		public static global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifier> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming com.tapjoy.TapjoyNotifier, when the handle's object
		/// is not an instance of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.tapjoy.TapjoyNotifier"));
			return handle;
		}

		/// <summary>
		/// Frees the cached class reference and zeroes it before base disposal, so a repeated
		/// Dispose is harmless.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITapjoyNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITapjoyNotifierInvoker); }
		}

		/// <summary>
		/// The delegate type Action&lt;IntPtr, IntPtr, IntPtr, int&gt; mirrors
		/// (Ljava/lang/String;I)V: env, this, the string reference, then the int.
		/// </summary>
		static Delegate cb_getUpdatePoints_Ljava_lang_String_I;
		static Delegate GetGetUpdatePoints_Ljava_lang_String_IHandler ()
		{
			if (cb_getUpdatePoints_Ljava_lang_String_I == null)
				cb_getUpdatePoints_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetUpdatePoints_Ljava_lang_String_I);
			return cb_getUpdatePoints_Ljava_lang_String_I;
		}

		/// <summary>
		/// Only the string needs converting; p1 arrives as a plain int and is forwarded beside it
		/// in the same order.
		/// </summary>
		static void n_GetUpdatePoints_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetUpdatePoints (p0, p1);
		}

#pragma warning disable 0169
		IntPtr id_getUpdatePoints_Ljava_lang_String_I;
#pragma warning restore 0169
		/// <summary>
		/// The JValue arguments must follow the order of the signature, string first and then int;
		/// only the string's local reference is deleted after the call.
		/// </summary>
		public void GetUpdatePoints (string p0, int p1)
		{
			if (id_getUpdatePoints_Ljava_lang_String_I == IntPtr.Zero)
				id_getUpdatePoints_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "getUpdatePoints", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getUpdatePoints_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_getUpdatePointsFailed_Ljava_lang_String_;
		static Delegate GetGetUpdatePointsFailed_Ljava_lang_String_Handler ()
		{
			if (cb_getUpdatePointsFailed_Ljava_lang_String_ == null)
				cb_getUpdatePointsFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetUpdatePointsFailed_Ljava_lang_String_);
			return cb_getUpdatePointsFailed_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the single string argument and forwards it to the managed implementation.
		/// </summary>
		static void n_GetUpdatePointsFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifier __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetUpdatePointsFailed (p0);
		}

#pragma warning disable 0169
		IntPtr id_getUpdatePointsFailed_Ljava_lang_String_;
#pragma warning restore 0169
		/// <summary>
		/// Same pattern as the other string callbacks: the method ID is resolved once, the Java
		/// string is created for the call and deleted afterwards.
		/// </summary>
		public void GetUpdatePointsFailed (string p0)
		{
			if (id_getUpdatePointsFailed_Ljava_lang_String_ == IntPtr.Zero)
				id_getUpdatePointsFailed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getUpdatePointsFailed", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getUpdatePointsFailed_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

}
