/*
 * Wraps a Java class through JNI so C# code can read and write four of its instance fields, create
 * it from a Context, a WebView and a TJEventData, and call its void methods, most of which take a
 * JSONObject and a string. Each member looks up its JNI field or method ID the first time it is
 * used, keeps it in a static field, and finds the class through class_ref. Calls from C# go
 * through the public virtual methods, which make a virtual or a nonvirtual JNI call depending on
 * whether the runtime type is exactly this wrapper. Calls from Java into a managed subclass come
 * in through the static n_ methods, which turn raw handles into managed values and then call the
 * same virtual methods. The nested ShowWebView wraps an AsyncTask inner class of the Java type in
 * the same way, with Boolean and Object array arguments that are copied back after each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	/// <summary>
	/// DoNotGenerateAcw=true means no new Java class is produced for this type. The existing Java
	/// class named here serves as the Java side of every instance, and all the lookups below
	/// resolve against that name.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/tapjoy/TJAdUnitJSBridge", DoNotGenerateAcw=true)]
	public class TJAdUnitJSBridge : global::Java.Lang.Object
	{

		/// <summary>
		/// JNI field ID for the Java boolean field allowRedirect. It stays zero until either
		/// accessor first runs, and both accessors then share it. A field ID stays valid while its
		/// class is loaded, so one lookup is enough.
		/// </summary>
		static IntPtr allowRedirect_jfieldId;

		[global::Android.Runtime.RegisterAttribute("allowRedirect")]
		public bool AllowRedirect {
			// Reads the field from the Java object on every access and keeps no copy in C#. The
			// result is always whatever Java code or the setter last stored.
			get {
				// "Z" is the JNI type signature for a Java boolean. The name and the type must
				// match the Java declaration exactly, or the lookup fails and no value can be
				// read.
				if (allowRedirect_jfieldId == IntPtr.Zero)
					allowRedirect_jfieldId = JNIEnv.GetFieldID (class_ref, "allowRedirect", "Z");
				try {
					// Handle is this wrapper's reference to its Java object. The read needs a live
					// Java peer, so it cannot work once that reference is gone.
					return JNIEnv.GetBooleanField (Handle, allowRedirect_jfieldId);
				} finally {
				}
			}
			// Writes straight through to the Java field, so Java code that reads allowRedirect
			// afterwards sees the new value. The setter shares the lazily filled ID with the
			// getter, so whichever accessor runs first does the lookup.
			set {
				if (allowRedirect_jfieldId == IntPtr.Zero)
					allowRedirect_jfieldId = JNIEnv.GetFieldID (class_ref, "allowRedirect", "Z");
				try {
					JNIEnv.SetField (Handle, allowRedirect_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for the boolean field customClose. It is filled on first access by
		/// either accessor and never refreshed.
		/// </summary>
		static IntPtr customClose_jfieldId;

		[global::Android.Runtime.RegisterAttribute("customClose")]
		public bool CustomClose {
			// Each read is a fresh JNI round trip, so repeated reads in a loop each cross into
			// Java rather than using a stored value.
			get {
				if (customClose_jfieldId == IntPtr.Zero)
					customClose_jfieldId = JNIEnv.GetFieldID (class_ref, "customClose", "Z");
				try {
					// GetBooleanField returns the Java boolean already converted to a C# bool. No
					// reference is created, so nothing has to be released.
					return JNIEnv.GetBooleanField (Handle, customClose_jfieldId);
				} finally {
				}
			}
			// Stores the bool into the Java object at once. Like the other boolean setters, it
			// passes the value directly with no conversion step or local reference.
			set {
				if (customClose_jfieldId == IntPtr.Zero)
					customClose_jfieldId = JNIEnv.GetFieldID (class_ref, "customClose", "Z");
				try {
					JNIEnv.SetField (Handle, customClose_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for the boolean field didLaunchOtherActivity. It is shared by the
		/// getter and the setter below.
		/// </summary>
		static IntPtr didLaunchOtherActivity_jfieldId;

		[global::Android.Runtime.RegisterAttribute("didLaunchOtherActivity")]
		public bool DidLaunchOtherActivity {
			// Reflects the current Java-side value on every access. A value set from Java between
			// two reads shows up on the second read.
			get {
				if (didLaunchOtherActivity_jfieldId == IntPtr.Zero)
					didLaunchOtherActivity_jfieldId = JNIEnv.GetFieldID (class_ref, "didLaunchOtherActivity", "Z");
				try {
					return JNIEnv.GetBooleanField (Handle, didLaunchOtherActivity_jfieldId);
				} finally {
				}
			}
			// Setting the property overwrites the Java field directly. No Java method runs, so any
			// logic Java attaches to changing this state is not triggered.
			set {
				if (didLaunchOtherActivity_jfieldId == IntPtr.Zero)
					didLaunchOtherActivity_jfieldId = JNIEnv.GetFieldID (class_ref, "didLaunchOtherActivity", "Z");
				try {
					JNIEnv.SetField (Handle, didLaunchOtherActivity_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for otherActivityCallbackID, the only object-typed field this
		/// wrapper exposes.
		/// </summary>
		static IntPtr otherActivityCallbackID_jfieldId;

		[global::Android.Runtime.RegisterAttribute("otherActivityCallbackID")]
		public string OtherActivityCallbackID {
			get {
				// "Ljava/lang/String;" is the JNI signature for a field whose type is
				// java.lang.String. An object type is written as L, then the class path, then a
				// semicolon.
				if (otherActivityCallbackID_jfieldId == IntPtr.Zero)
					otherActivityCallbackID_jfieldId = JNIEnv.GetFieldID (class_ref, "otherActivityCallbackID", "Ljava/lang/String;");
				// GetObjectField returns a new local reference to the String, or a zero handle
				// when the Java field holds null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, otherActivityCallbackID_jfieldId);
				// TransferLocalRef hands the local reference to GetString, which releases it after
				// copying the characters. Repeated reads therefore do not pile up local references
				// in the current JNI frame.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (otherActivityCallbackID_jfieldId == IntPtr.Zero)
					otherActivityCallbackID_jfieldId = JNIEnv.GetFieldID (class_ref, "otherActivityCallbackID", "Ljava/lang/String;");
				// NewString makes a Java String as a local reference. The field store then keeps
				// its own reference to that object.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, otherActivityCallbackID_jfieldId, native_value);
				// The local reference is no longer needed once the field holds the String, so it
				// is deleted right away. This keeps long-running code from filling the local
				// reference table.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Backing store for class_ref. FindClass fills it on the first call and returns it on
		/// later calls, so the class is resolved once. The new modifier hides the base class's
		/// field of the same name, so this type keeps its own class handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// The class handle used for every field ID and method ID lookup in this type, and as the
		/// target class for nonvirtual calls.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TJAdUnitJSBridge", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that nonvirtual calls are bound to when the runtime type is a managed
		/// subclass. It is always this wrapper's own class, never the subclass's Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each method compares GetType() with this. When they are equal, the object is exactly
		/// this wrapper and a normal virtual JNI call is correct. Otherwise the method calls
		/// nonvirtually against ThresholdClass, because the subclass's Java override would route
		/// back into the same managed override and recurse without end.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TJAdUnitJSBridge); }
		}

		/// <summary>
		/// Used by the runtime when a Java object of this class reaches C# without a wrapper.
		/// transfer tells the base class whether to take over javaReference or make its own
		/// reference.
		/// </summary>
		protected TJAdUnitJSBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached constructor ID for the (Context, WebView, TJEventData) signature. It is used only
		/// when the exact type is being created, not for subclasses.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_webkit_WebView_Lcom_tapjoy_TJEventData_;
		/// <summary>
		/// The empty third argument means no connector method exists: a Java constructor is never
		/// routed back into C#, so only Java-side creation is wired up here.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/webkit/WebView;Lcom/tapjoy/TJEventData;)V", "")]
		public unsafe TJAdUnitJSBridge (global::Android.Content.Context p0, global::Android.Webkit.WebView p1, global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJEventData p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists. This happens when Java
			// created the object and the runtime is building its managed side. Returning here
			// avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;
			
			// A managed subclass has its own Java class. Passing the runtime type lets
			// StartCreateInstance find that class, so Java-side overrides reach the subclass's C#
			// overrides. This path gives the signature as a string because the cached ID belongs
			// to class_ref, not to the subclass's class.
			if (GetType () != typeof (TJAdUnitJSBridge)) {
				// The allocation is split from the constructor call. SetHandle links the new Java
				// object to this wrapper before any Java constructor code runs, so callbacks made
				// during construction can find the managed object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/webkit/WebView;Lcom/tapjoy/TJEventData;)V", new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the matching Java constructor with the same three arguments. Each JValue
				// carries the argument's handle, so a null argument reaches Java as null.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/webkit/WebView;Lcom/tapjoy/TJEventData;)V", new JValue (p0), new JValue (p1), new JValue (p2));
				return;
			}
			
			// "<init>" is the JNI name of every Java constructor. The signature picks the one that
			// takes a Context, a WebView and a TJEventData and returns void.
			if (id_ctor_Landroid_content_Context_Landroid_webkit_WebView_Lcom_tapjoy_TJEventData_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_webkit_WebView_Lcom_tapjoy_TJEventData_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/webkit/WebView;Lcom/tapjoy/TJEventData;)V");
			// Same two-step pattern as the subclass branch, but bound to this class through the
			// cached constructor ID instead of a type lookup by name.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_webkit_WebView_Lcom_tapjoy_TJEventData_, new JValue (p0), new JValue (p1), new JValue (p2)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_webkit_WebView_Lcom_tapjoy_TJEventData_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Holds the delegate that Java calls for alert once a managed subclass overrides Alert. It
		/// is created on first request and then reused.
		/// </summary>
		static Delegate cb_alert_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on Alert. The runtime finds it by that name
		/// when it links a subclass override to Java, so no C# code calls it directly.
		/// </summary>
		static Delegate GetAlert_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			// CreateDelegate wraps the static marshaller so that an exception thrown in managed
			// code is handled at the JNI boundary instead of unwinding through Java frames. The
			// static field keeps the delegate alive while Java may still call it.
			if (cb_alert_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_alert_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Alert_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_alert_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for a Java call to alert on an object whose managed type overrides Alert.
		/// native__this maps to the existing wrapper, native_p0 to a JSONObject wrapper and
		/// native_p1 to a .NET string. DoNotTransfer leaves the incoming references with the
		/// caller.
		/// </summary>
		static void n_Alert_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Because Alert is virtual, this call reaches the subclass override. The managed
			// override therefore runs whenever Java invokes alert on that object.
			__this.Alert (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for alert, shared by every instance and by both the virtual and
		/// nonvirtual call paths.
		/// </summary>
		static IntPtr id_alert_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("alert", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetAlert_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void Alert (global::Org.Json.JSONObject p0, string p1)
		{
			// The signature (Lorg/json/JSONObject;Ljava/lang/String;)V means two parameters, a
			// JSONObject and a String, and a void return. A mismatch with the Java declaration
			// makes the lookup fail.
			if (id_alert_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_alert_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "alert", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// The .NET string must become a Java String before the call. p0 is already a Java
			// object and goes through JValue by its handle, with nothing to convert or release.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Example: for a plain TJAdUnitJSBridge the types match, and CallVoidMethod lets Java
			// pick the most derived alert. For a managed subclass whose Alert override calls
			// base.Alert, the nonvirtual branch runs this class's alert, where a virtual call
			// would land back in the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_alert_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_alert_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Frees the temporary Java String after the call has returned, whichever branch ran.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the checkAppInstalled callback path. It stays null until the runtime
		/// first asks for the connector.
		/// </summary>
		static Delegate cb_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the attribute on CheckAppInstalled when a subclass overrides that
		/// method. It returns the same delegate on every request.
		/// </summary>
		static Delegate GetCheckAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CheckAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns the two incoming handles into a JSONObject wrapper and a string, then calls the
		/// virtual CheckAppInstalled so that a managed override handles the Java call.
		/// </summary>
		static void n_CheckAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CheckAppInstalled (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("checkAppInstalled", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetCheckAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void CheckAppInstalled (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolves checkAppInstalled by name and by its (JSONObject, String) to void signature
			// on the first call only.
			if (id_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkAppInstalled", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Only the string argument needs a temporary Java object. Its local reference is
			// released once the call is done.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Same dispatch rule as Alert: call virtually for the exact type, and nonvirtually
			// when a subclass may be calling through to this class's implementation.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_checkAppInstalled_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// The delete runs after both branches, so each call creates and frees exactly one
			// local String reference.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for closeRequested, which takes no arguments.
		/// </summary>
		static Delegate cb_closeRequested;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CloseRequested. With no parameters, the delegate type only carries the JNI
		/// environment and the target object.
		/// </summary>
		static Delegate GetCloseRequestedHandler ()
		{
			if (cb_closeRequested == null)
				cb_closeRequested = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseRequested);
			return cb_closeRequested;
		}

		/// <summary>
		/// Maps native__this to its wrapper and calls the virtual CloseRequested. No argument
		/// marshalling or cleanup is needed.
		/// </summary>
		static void n_CloseRequested (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseRequested ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for closeRequested. The signature "()V" means no parameters and a void
		/// return.
		/// </summary>
		static IntPtr id_closeRequested;
		[global::Android.Runtime.RegisterAttribute ("closeRequested", "()V", "GetCloseRequestedHandler")]
		public virtual unsafe void CloseRequested ()
		{
			// Filled once, on the first call from any instance.
			if (id_closeRequested == IntPtr.Zero)
				id_closeRequested = JNIEnv.GetMethodID (class_ref, "closeRequested", "()V");
			// With no arguments, no JValues are built and no references are created, so nothing is
			// freed after either branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_closeRequested);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_closeRequested);
		}

		/// <summary>
		/// Delegate cache for the destroy callback path.
		/// </summary>
		static Delegate cb_destroy;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the attribute on Destroy. It builds the delegate once and then
		/// returns the cached one.
		/// </summary>
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Java's call to destroy on a subclass instance arrives here and is forwarded to the
		/// virtual Destroy on the matching wrapper.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for destroy with signature "()V".
		/// </summary>
		static IntPtr id_destroy;
		[global::Android.Runtime.RegisterAttribute ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// The lookup uses class_ref even when the object is a subclass. A method ID from the
			// base class also applies to its subclasses.
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			// For the exact type Java resolves destroy virtually. For subclasses the nonvirtual
			// form pins the call to this class's implementation.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_destroy);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_destroy);
		}

		/// <summary>
		/// Delegate cache for the dismiss callback.
		/// </summary>
		static Delegate cb_dismiss_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Dismiss. The runtime resolves it by the name given in the Register
		/// attribute.
		/// </summary>
		static Delegate GetDismiss_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_dismiss_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_dismiss_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Dismiss_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_dismiss_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Same marshalling as the other (JSONObject, String) callbacks: wrap p0, copy p1 into a
		/// .NET string, then call the virtual Dismiss.
		/// </summary>
		static void n_Dismiss_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Dismiss (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for dismiss.
		/// </summary>
		static IntPtr id_dismiss_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("dismiss", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetDismiss_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void Dismiss (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolves dismiss with its JSONObject-and-String signature the first time it is
			// called.
			if (id_dismiss_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_dismiss_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "dismiss", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Temporary Java copy of p1 for the call. It is released right after.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The type check picks virtual or nonvirtual dispatch, as described on ThresholdType.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_dismiss_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_dismiss_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Frees the Java String created for this call.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the display callback.
		/// </summary>
		static Delegate cb_display;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Display, which takes no arguments.
		/// </summary>
		static Delegate GetDisplayHandler ()
		{
			if (cb_display == null)
				cb_display = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Display);
			return cb_display;
		}

		/// <summary>
		/// Routes a Java display call to the virtual Display on the matching wrapper.
		/// </summary>
		static void n_Display (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Display ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for display with signature "()V".
		/// </summary>
		static IntPtr id_display;
		[global::Android.Runtime.RegisterAttribute ("display", "()V", "GetDisplayHandler")]
		public virtual unsafe void Display ()
		{
			// A single lookup serves every instance, because the ID depends only on the class.
			if (id_display == IntPtr.Zero)
				id_display = JNIEnv.GetMethodID (class_ref, "display", "()V");
			// No arguments are marshalled, so the call consists only of the dispatch choice.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_display);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_display);
		}

		/// <summary>
		/// Delegate cache for the displayOffers callback.
		/// </summary>
		static Delegate cb_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DisplayOffers, built lazily and then kept.
		/// </summary>
		static Delegate GetDisplayOffers_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DisplayOffers_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the JSONObject and String handles from Java and calls the virtual
		/// DisplayOffers.
		/// </summary>
		static void n_DisplayOffers_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DisplayOffers (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for displayOffers.
		/// </summary>
		static IntPtr id_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("displayOffers", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetDisplayOffers_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void DisplayOffers (global::Org.Json.JSONObject p0, string p1)
		{
			// The name passed here must match the Java method exactly. The C# name DisplayOffers
			// differs in case and is not used for the lookup.
			if (id_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "displayOffers", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Creates the Java String argument. It is deleted after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Chooses between CallVoidMethod and CallNonvirtualVoidMethod by comparing the runtime
			// type with ThresholdType.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_displayOffers_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Releases the temporary String so repeated calls do not use up local reference slots.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the displayRichMedia callback.
		/// </summary>
		static Delegate cb_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DisplayRichMedia, named in its Register attribute.
		/// </summary>
		static Delegate GetDisplayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DisplayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Marshals Java's two arguments and forwards them to the virtual DisplayRichMedia.
		/// </summary>
		static void n_DisplayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DisplayRichMedia (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for displayRichMedia.
		/// </summary>
		static IntPtr id_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("displayRichMedia", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetDisplayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void DisplayRichMedia (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolved on first use against class_ref with the (JSONObject, String) to void
			// signature.
			if (id_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "displayRichMedia", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Only p1 needs conversion, because p0 is already a Java object wrapper.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Virtual call for the exact type, nonvirtual call for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_displayRichMedia_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Frees the temporary Java String.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the displayStoreURL callback.
		/// </summary>
		static Delegate cb_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DisplayStoreURL. It returns the same wrapped delegate on every call.
		/// </summary>
		static Delegate GetDisplayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DisplayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns Java's handles into a JSONObject wrapper and a string, then calls the virtual
		/// DisplayStoreURL.
		/// </summary>
		static void n_DisplayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DisplayStoreURL (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for displayStoreURL.
		/// </summary>
		static IntPtr id_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("displayStoreURL", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetDisplayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void DisplayStoreURL (global::Org.Json.JSONObject p0, string p1)
		{
			// The Java name keeps the upper-case URL, matching the string passed to GetMethodID.
			if (id_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "displayStoreURL", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Temporary Java String for p1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Dispatch follows the ThresholdType rule.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_displayStoreURL_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Deletes the local reference created above.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the displayURL callback.
		/// </summary>
		static Delegate cb_displayURL_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DisplayURL.
		/// </summary>
		static Delegate GetDisplayURL_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_displayURL_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_displayURL_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DisplayURL_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_displayURL_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java's displayURL call to the virtual DisplayURL after converting both
		/// arguments.
		/// </summary>
		static void n_DisplayURL_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DisplayURL (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for displayURL.
		/// </summary>
		static IntPtr id_displayURL_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("displayURL", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetDisplayURL_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void DisplayURL (global::Org.Json.JSONObject p0, string p1)
		{
			// Looked up once. displayStoreURL is a separate method with its own cached ID, even
			// though the signatures match.
			if (id_displayURL_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_displayURL_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "displayURL", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Converts p1 to a Java String for the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Picks virtual or nonvirtual dispatch from the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_displayURL_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_displayURL_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Releases the temporary String.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the displayVideo callback.
		/// </summary>
		static Delegate cb_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DisplayVideo, created on first request.
		/// </summary>
		static Delegate GetDisplayVideo_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DisplayVideo_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Marshals the JSONObject and String handles and calls the virtual DisplayVideo.
		/// </summary>
		static void n_DisplayVideo_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DisplayVideo (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for displayVideo.
		/// </summary>
		static IntPtr id_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("displayVideo", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetDisplayVideo_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void DisplayVideo (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolves displayVideo by name and signature on the first call.
			if (id_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "displayVideo", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Temporary Java String for p1, freed after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Same dispatch choice as the other methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_displayVideo_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Deletes the local String reference.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the getLocation callback.
		/// </summary>
		static Delegate cb_getLocation_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetLocation. Its name is Get followed by the method name, which here
		/// itself begins with Get.
		/// </summary>
		static Delegate GetGetLocation_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_getLocation_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_getLocation_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLocation_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_getLocation_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Routes Java's getLocation call to the virtual GetLocation. Like every method here, it
		/// returns void, so any result must come back some other way than a return value.
		/// </summary>
		static void n_GetLocation_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GetLocation (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getLocation.
		/// </summary>
		static IntPtr id_getLocation_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("getLocation", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetGetLocation_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void GetLocation (global::Org.Json.JSONObject p0, string p1)
		{
			// The signature fixes a void return, so the wrapper has nothing to hand back to the
			// caller.
			if (id_getLocation_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_getLocation_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getLocation", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Converts p1 for the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Virtual or nonvirtual dispatch, chosen by the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getLocation_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_getLocation_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Releases the temporary String.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the Object-array overload of invokeJSAdunitMethod. The Map overload
		/// keeps a separate cache.
		/// </summary>
		static Delegate cb_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the array overload. Both overloads share the Java name
		/// invokeJSAdunitMethod, so the connector name includes the argument types to tell them
		/// apart.
		/// </summary>
		static Delegate GetInvokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InvokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// GetArray copies the Java Object[] into a managed array. After the override runs,
		/// CopyArray writes any element changes back into the Java array, so the Java caller sees
		/// changes made in C#.
		/// </summary>
		static void n_InvokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java array reference with the caller, which still owns the
			// array the copy-back writes into.
			global::Java.Lang.Object[] p1 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			__this.InvokeJSAdunitMethod (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the (String, Object[]) overload. The "[" in its signature marks an
		/// array type.
		/// </summary>
		static IntPtr id_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_;
		[global::Android.Runtime.RegisterAttribute ("invokeJSAdunitMethod", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetInvokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
		public virtual unsafe void InvokeJSAdunitMethod (string p0, params global::Java.Lang.Object[] p1)
		{
			// Looked up with the array signature, so it cannot be mixed up with the Map overload's
			// ID.
			if (id_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "invokeJSAdunitMethod", "(Ljava/lang/String;[Ljava/lang/Object;)V");
			// The method name argument becomes a Java String for the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray builds a Java Object[] from p1. Example: InvokeJSAdunitMethod("x", a, b)
			// passes a two-element params array, which becomes a Java array of length 2. Calling
			// it with no extra arguments gives an empty array, not null.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_invokeJSAdunitMethod_Ljava_lang_String_arrayLjava_lang_Object_, new JValue (native_p0), new JValue (native_p1));
			// The String is released right after the call, before the array is handled.
			JNIEnv.DeleteLocalRef (native_p0);
			// When an array was passed, Java may have changed its elements, so they are copied
			// back into p1 before the Java array's local reference is deleted.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the Map overload of invokeJSAdunitMethod.
		/// </summary>
		static Delegate cb_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the (String, Map) overload.
		/// </summary>
		static Delegate GetInvokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InvokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_);
			return cb_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the incoming java.util.Map as an IDictionary without taking ownership. Unlike the
		/// array overload, there is no copy-back step after the override runs.
		/// </summary>
		static void n_InvokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.InvokeJSAdunitMethod (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the (String, Map) overload.
		/// </summary>
		static IntPtr id_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_;
		[global::Android.Runtime.RegisterAttribute ("invokeJSAdunitMethod", "(Ljava/lang/String;Ljava/util/Map;)V", "GetInvokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void InvokeJSAdunitMethod (string p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
		{
			// The signature names java.util.Map, so this ID is distinct from the array overload's.
			if (id_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "invokeJSAdunitMethod", "(Ljava/lang/String;Ljava/util/Map;)V");
			// Converts the name string for the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// ToLocalJniHandle turns the dictionary into a java.util.Map local reference that Java
			// can read.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			// Dispatch uses the same type comparison as every other method.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_invokeJSAdunitMethod_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			// Both temporary references, the String and the Map handle, are released once the call
			// has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the Object-array overload of invokeJSCallback.
		/// </summary>
		static Delegate cb_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the (String, Object[]) overload of InvokeJSCallback.
		/// </summary>
		static Delegate GetInvokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InvokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Copies the Java array in, calls the override, then writes element changes back to the
		/// Java array. The Java caller therefore sees writes made in C#.
		/// </summary>
		static void n_InvokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object[] p1 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			__this.InvokeJSCallback (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the array overload of invokeJSCallback.
		/// </summary>
		static IntPtr id_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_;
		[global::Android.Runtime.RegisterAttribute ("invokeJSCallback", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetInvokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
		public virtual unsafe void InvokeJSCallback (string p0, params global::Java.Lang.Object[] p1)
		{
			// Resolved by the signature with "[Ljava/lang/Object;", which keeps it apart from the
			// Map form.
			if (id_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "invokeJSCallback", "(Ljava/lang/String;[Ljava/lang/Object;)V");
			// The first argument becomes a temporary Java String.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Builds a Java array from the params array. A call with no trailing arguments still
			// produces a zero-length Java array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_invokeJSCallback_Ljava_lang_String_arrayLjava_lang_Object_, new JValue (native_p0), new JValue (native_p1));
			// The String is freed first. The array stays alive until its contents have been copied
			// back.
			JNIEnv.DeleteLocalRef (native_p0);
			// Copies Java-side writes into p1, then deletes the array reference. This only happens
			// when a managed array was supplied.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the Map overload of invokeJSCallback.
		/// </summary>
		static Delegate cb_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the (String, Map) overload of InvokeJSCallback.
		/// </summary>
		static Delegate GetInvokeJSCallback_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InvokeJSCallback_Ljava_lang_String_Ljava_util_Map_);
			return cb_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the Java map as a dictionary and forwards it to the virtual overload, with no
		/// write-back step afterwards.
		/// </summary>
		static void n_InvokeJSCallback_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.InvokeJSCallback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for invokeJSCallback taking a String and a java.util.Map.
		/// </summary>
		static IntPtr id_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_;
		[global::Android.Runtime.RegisterAttribute ("invokeJSCallback", "(Ljava/lang/String;Ljava/util/Map;)V", "GetInvokeJSCallback_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void InvokeJSCallback (string p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
		{
			// Resolved once. The lookup needs the Map signature because two Java methods share
			// this name.
			if (id_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "invokeJSCallback", "(Ljava/lang/String;Ljava/util/Map;)V");
			// Name argument as a Java String.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Converts the dictionary into a Java Map reference for the call.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			// Virtual or nonvirtual call, depending on whether the runtime type is exactly this
			// wrapper.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_invokeJSCallback_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			// Both temporary references are deleted once the call returns.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the log callback.
		/// </summary>
		static Delegate cb_log_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Log.
		/// </summary>
		static Delegate GetLog_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_log_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_log_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Log_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_log_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java's log call to the virtual Log after converting both handles.
		/// </summary>
		static void n_Log_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Log (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for log.
		/// </summary>
		static IntPtr id_log_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("log", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetLog_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void Log (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolves log with the shared (JSONObject, String) to void signature.
			if (id_log_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_log_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "log", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Temporary Java String for p1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Same dispatch rule as the methods above.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_log_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_log_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Releases the String reference.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the nativeEval callback.
		/// </summary>
		static Delegate cb_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for NativeEval.
		/// </summary>
		static Delegate GetNativeEval_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_NativeEval_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns Java's handles into managed values and calls the virtual NativeEval.
		/// </summary>
		static void n_NativeEval_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.NativeEval (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for nativeEval.
		/// </summary>
		static IntPtr id_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("nativeEval", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetNativeEval_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void NativeEval (global::Org.Json.JSONObject p0, string p1)
		{
			// Looked up on first use against class_ref.
			if (id_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "nativeEval", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Converts p1 to a Java String.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Dispatch depends on the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_nativeEval_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Deletes the temporary String.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the openApp callback.
		/// </summary>
		static Delegate cb_openApp_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OpenApp.
		/// </summary>
		static Delegate GetOpenApp_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_openApp_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_openApp_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OpenApp_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_openApp_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Marshals the two arguments and hands them to the virtual OpenApp.
		/// </summary>
		static void n_OpenApp_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OpenApp (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for openApp.
		/// </summary>
		static IntPtr id_openApp_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("openApp", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetOpenApp_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void OpenApp (global::Org.Json.JSONObject p0, string p1)
		{
			// The JNI name is the lower-case Java method name openApp.
			if (id_openApp_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_openApp_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "openApp", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Temporary Java copy of p1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Virtual for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_openApp_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_openApp_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Frees the temporary String.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the present callback.
		/// </summary>
		static Delegate cb_present_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Present.
		/// </summary>
		static Delegate GetPresent_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_present_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_present_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Present_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_present_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Routes Java's present call to the virtual Present on the wrapper found for native__this.
		/// </summary>
		static void n_Present_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Present (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for present.
		/// </summary>
		static IntPtr id_present_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("present", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetPresent_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void Present (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolved once with the (JSONObject, String) to void signature.
			if (id_present_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_present_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "present", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Converts p1 for the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The ThresholdType comparison selects the JNI call form.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_present_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_present_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Releases the local String reference.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the sendActionCallback callback.
		/// </summary>
		static Delegate cb_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SendActionCallback.
		/// </summary>
		static Delegate GetSendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts Java's arguments and calls the virtual SendActionCallback.
		/// </summary>
		static void n_SendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendActionCallback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for sendActionCallback.
		/// </summary>
		static IntPtr id_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("sendActionCallback", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetSendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void SendActionCallback (global::Org.Json.JSONObject p0, string p1)
		{
			// Looked up by the Java name on the first call.
			if (id_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendActionCallback", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Temporary String argument.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Same dispatch rule as the other methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendActionCallback_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Deletes the String after the call.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the setAllowRedirect method callback. It is separate from the
		/// allowRedirect field ID used by the property.
		/// </summary>
		static Delegate cb_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetAllowRedirect.
		/// </summary>
		static Delegate GetSetAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java's setAllowRedirect call to the virtual SetAllowRedirect.
		/// </summary>
		static void n_SetAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetAllowRedirect (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setAllowRedirect. The AllowRedirect property writes the field
		/// directly, while this calls the Java method with a JSONObject and a string.
		/// </summary>
		static IntPtr id_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("setAllowRedirect", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetSetAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAllowRedirect (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolved once against class_ref.
			if (id_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAllowRedirect", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Converts p1 to a Java String.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Virtual or nonvirtual dispatch by runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAllowRedirect_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Releases the temporary String.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for setContext, the only callback here that takes a single object
		/// argument.
		/// </summary>
		static Delegate cb_setContext_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetContext. The delegate type has one argument handle after the
		/// environment and target.
		/// </summary>
		static Delegate GetSetContext_Landroid_content_Context_Handler ()
		{
			if (cb_setContext_Landroid_content_Context_ == null)
				cb_setContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContext_Landroid_content_Context_);
			return cb_setContext_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the incoming Context handle and passes it to the virtual SetContext. There is no
		/// string to convert.
		/// </summary>
		static void n_SetContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetContext (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setContext. The signature (Landroid/content/Context;)V means one
		/// Context parameter and a void return.
		/// </summary>
		static IntPtr id_setContext_Landroid_content_Context_;
		[global::Android.Runtime.RegisterAttribute ("setContext", "(Landroid/content/Context;)V", "GetSetContext_Landroid_content_Context_Handler")]
		public virtual unsafe void SetContext (global::Android.Content.Context p0)
		{
			// Looked up on first use.
			if (id_setContext_Landroid_content_Context_ == IntPtr.Zero)
				id_setContext_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setContext", "(Landroid/content/Context;)V");
			// The Context goes through JValue by its handle, so no local reference is created and
			// nothing is freed afterwards.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setContext_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setContext_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the setSpinnerVisible callback.
		/// </summary>
		static Delegate cb_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetSpinnerVisible.
		/// </summary>
		static Delegate GetSetSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Marshals the JSONObject and String handles and calls the virtual SetSpinnerVisible.
		/// </summary>
		static void n_SetSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetSpinnerVisible (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setSpinnerVisible.
		/// </summary>
		static IntPtr id_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("setSpinnerVisible", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetSetSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSpinnerVisible (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolved once with the shared two-argument signature.
			if (id_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSpinnerVisible", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Temporary Java String for p1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Dispatch by runtime type, as elsewhere.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setSpinnerVisible_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Deletes the String reference.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the share callback.
		/// </summary>
		static Delegate cb_share_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Share.
		/// </summary>
		static Delegate GetShare_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_share_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_share_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Share_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_share_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both handles and forwards them to the virtual Share.
		/// </summary>
		static void n_Share_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Share (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for share.
		/// </summary>
		static IntPtr id_share_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("share", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetShare_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void Share (global::Org.Json.JSONObject p0, string p1)
		{
			// Looked up on the first call.
			if (id_share_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_share_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "share", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Converts p1 for the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Same virtual or nonvirtual choice.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_share_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_share_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Releases the temporary String.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the shouldClose callback.
		/// </summary>
		static Delegate cb_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ShouldClose.
		/// </summary>
		static Delegate GetShouldClose_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ShouldClose_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Routes Java's shouldClose call to the virtual ShouldClose after marshalling both
		/// arguments.
		/// </summary>
		static void n_ShouldClose_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShouldClose (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for shouldClose.
		/// </summary>
		static IntPtr id_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("shouldClose", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetShouldClose_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe void ShouldClose (global::Org.Json.JSONObject p0, string p1)
		{
			// Resolved against this class's handle on the first call.
			if (id_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldClose", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			// Temporary Java String for p1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Dispatch rule as in the other methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_shouldClose_Lorg_json_JSONObject_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Frees the String after the call.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// The "$" in the JNI name marks a nested Java class. This type wraps that inner class,
		/// which extends AsyncTask, and no new Java class is produced for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/tapjoy/TJAdUnitJSBridge$ShowWebView", DoNotGenerateAcw=true)]
		public class ShowWebView : global::Android.OS.AsyncTask
		{
			/// <summary>
			/// The nested type's own class handle. It hides the outer type's field, so lookups here
			/// resolve against the inner class, not the bridge.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tapjoy/TJAdUnitJSBridge$ShowWebView", ref java_class_handle);
				}
			}

			/// <summary>
			/// Nonvirtual calls from a managed subclass of ShowWebView bind to the inner Java
			/// class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() so that only the exact ShowWebView type uses virtual JNI
			/// dispatch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (TJAdUnitJSBridge.ShowWebView); }
			}

			/// <summary>
			/// Used by the runtime when it needs a wrapper for a Java object of the inner class
			/// that already exists.
			/// </summary>
			protected ShowWebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached constructor ID for the inner class, taking the enclosing bridge and a
			/// WebView.
			/// </summary>
			static IntPtr id_ctor_Lcom_tapjoy_TJAdUnitJSBridge_Landroid_webkit_WebView_;
			/// <summary>
			/// A non-static Java inner class receives its enclosing instance as a hidden first
			/// constructor parameter. That is why the signature starts with the bridge type and why
			/// __self is passed first.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/tapjoy/TJAdUnitJSBridge;Landroid/webkit/WebView;)V", "")]
			public unsafe ShowWebView (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge __self, global::Android.Webkit.WebView p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means the Java object already exists, so no new one is created.
				if (Handle != IntPtr.Zero)
					return;
				
				// For a managed subclass, the signature is built at run time from the JNI name of
				// the runtime type's declaring type. Example: a subclass declared inside a type
				// whose JNI name is a/B gives "(La/B;Landroid/webkit/WebView;)V".
				if (GetType () != typeof (TJAdUnitJSBridge.ShowWebView)) {
					// The same string is built twice, once to allocate and once to run the
					// constructor. The two calls must agree, or the constructor lookup fails.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), string.Concat ("(L", JNIEnv.GetJniName (GetType ().DeclaringType), ";Landroid/webkit/WebView;)V"), new JValue (__self), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, string.Concat ("(L", JNIEnv.GetJniName (GetType ().DeclaringType), ";Landroid/webkit/WebView;)V"), new JValue (__self), new JValue (p1));
					return;
				}
				
				// Looks up the inner class's constructor by its fixed signature, used only when
				// the exact ShowWebView type is created.
				if (id_ctor_Lcom_tapjoy_TJAdUnitJSBridge_Landroid_webkit_WebView_ == IntPtr.Zero)
					id_ctor_Lcom_tapjoy_TJAdUnitJSBridge_Landroid_webkit_WebView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tapjoy/TJAdUnitJSBridge;Landroid/webkit/WebView;)V");
				// Allocates the object, links it to this wrapper, then runs the constructor with
				// the bridge and the WebView as arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tapjoy_TJAdUnitJSBridge_Landroid_webkit_WebView_, new JValue (__self), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tapjoy_TJAdUnitJSBridge_Landroid_webkit_WebView_, new JValue (__self), new JValue (p1));
			}

			/// <summary>
			/// Delegate cache for the Boolean-array doInBackground.
			/// </summary>
			static Delegate cb_doInBackground_arrayLjava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Uses Func instead of Action because the Java method returns an array handle to its
			/// caller.
			/// </summary>
			static Delegate GetDoInBackground_arrayLjava_lang_Boolean_Handler ()
			{
				if (cb_doInBackground_arrayLjava_lang_Boolean_ == null)
					cb_doInBackground_arrayLjava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground_arrayLjava_lang_Boolean_);
				return cb_doInBackground_arrayLjava_lang_Boolean_;
			}

			/// <summary>
			/// Copies the Java Boolean[] into a managed array, calls the virtual DoInBackground,
			/// and returns its result to Java as a new array reference.
			/// </summary>
			static IntPtr n_DoInBackground_arrayLjava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge.ShowWebView __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge.ShowWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean[] p0 = (global::Java.Lang.Boolean[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Boolean));
				// NewArray turns the returned managed array into a Java Boolean[] local reference.
				// Returning it hands the reference to the Java caller.
				IntPtr __ret = JNIEnv.NewArray (__this.DoInBackground (p0));
				// Writes element changes made in C# back into the caller's Java array. The result
				// has already been built, so the copy-back cannot affect it.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for doInBackground taking and returning Boolean[].
			/// </summary>
			static IntPtr id_doInBackground_arrayLjava_lang_Boolean_;
			[global::Android.Runtime.RegisterAttribute ("doInBackground", "([Ljava/lang/Boolean;)[Ljava/lang/Boolean;", "GetDoInBackground_arrayLjava_lang_Boolean_Handler")]
			protected virtual unsafe global::Java.Lang.Boolean[] DoInBackground (params global::Java.Lang.Boolean[] p0)
			{
				// The signature ([Ljava/lang/Boolean;)[Ljava/lang/Boolean; means a Boolean array
				// in and a Boolean array out.
				if (id_doInBackground_arrayLjava_lang_Boolean_ == IntPtr.Zero)
					id_doInBackground_arrayLjava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "doInBackground", "([Ljava/lang/Boolean;)[Ljava/lang/Boolean;");
				// Builds a Java array from the params argument. Calling DoInBackground() with no
				// arguments sends a zero-length array.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				global::Java.Lang.Boolean[] __ret;
				// GetArray with TransferLocalRef copies the returned Java array into a managed
				// Boolean[] and releases the returned reference in the same step.
				if (GetType () == ThresholdType)
					__ret = (global::Java.Lang.Boolean[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_doInBackground_arrayLjava_lang_Boolean_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Boolean));
				else
					__ret = (global::Java.Lang.Boolean[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_doInBackground_arrayLjava_lang_Boolean_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Boolean));
				// Copies any Java-side writes back into p0 and frees the argument array. This
				// happens only when a managed array was supplied.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __ret;
			}

			/// <summary>
			/// Delegate cache for the Object-array doInBackground, the form declared by AsyncTask.
			/// </summary>
			static Delegate cb_doInBackground_arrayLjava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the overriding DoInBackground(Object[]).
			/// </summary>
			static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler ()
			{
				if (cb_doInBackground_arrayLjava_lang_Object_ == null)
					cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground_arrayLjava_lang_Object_);
				return cb_doInBackground_arrayLjava_lang_Object_;
			}

			/// <summary>
			/// Java's generic AsyncTask machinery calls this form. The result goes back to Java as
			/// a single object reference.
			/// </summary>
			static IntPtr n_DoInBackground_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge.ShowWebView __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge.ShowWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object[] p0 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				// ToLocalJniHandle gives Java a local reference to the returned object, or a zero
				// handle when it is null.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBackground (p0));
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Object[] form of doInBackground.
			/// </summary>
			static IntPtr id_doInBackground_arrayLjava_lang_Object_;
			/// <summary>
			/// Overrides AsyncTask.DoInBackground so that the base class's C# callers also reach
			/// the inner class's Java method.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
			protected override unsafe global::Java.Lang.Object DoInBackground (params global::Java.Lang.Object[] p0)
			{
				// Looked up on the inner class, where the (Object[]) to Object signature is found.
				if (id_doInBackground_arrayLjava_lang_Object_ == IntPtr.Zero)
					id_doInBackground_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;");
				// Converts the params array to a Java Object[].
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				global::Java.Lang.Object __ret;
				// GetObject with TransferLocalRef wraps the Java result and takes over its local
				// reference, so the caller gets a managed object and no reference is left behind.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_doInBackground_arrayLjava_lang_Object_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_doInBackground_arrayLjava_lang_Object_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				// After the call, Java-side changes to the argument array are copied into p0
				// before the array reference is freed.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __ret;
			}

			/// <summary>
			/// Delegate cache for onPostExecute taking Boolean[].
			/// </summary>
			static Delegate cb_onPostExecute_arrayLjava_lang_Boolean_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for OnPostExecute(Boolean[]). It returns the same delegate each time.
			/// </summary>
			static Delegate GetOnPostExecute_arrayLjava_lang_Boolean_Handler ()
			{
				if (cb_onPostExecute_arrayLjava_lang_Boolean_ == null)
					cb_onPostExecute_arrayLjava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostExecute_arrayLjava_lang_Boolean_);
				return cb_onPostExecute_arrayLjava_lang_Boolean_;
			}

			/// <summary>
			/// Copies Java's Boolean[] in, calls the virtual OnPostExecute, and writes any element
			/// changes back into the Java array.
			/// </summary>
			static void n_OnPostExecute_arrayLjava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge.ShowWebView __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge.ShowWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean[] p0 = (global::Java.Lang.Boolean[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Boolean));
				__this.OnPostExecute (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onPostExecute with signature ([Ljava/lang/Boolean;)V.
			/// </summary>
			static IntPtr id_onPostExecute_arrayLjava_lang_Boolean_;
			/// <summary>
			/// Declared virtual, not override, so it is a separate member from AsyncTask's
			/// Object-typed OnPostExecute. A subclass overriding only one of them does not change
			/// the other.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("onPostExecute", "([Ljava/lang/Boolean;)V", "GetOnPostExecute_arrayLjava_lang_Boolean_Handler")]
			protected virtual unsafe void OnPostExecute (global::Java.Lang.Boolean[] p0)
			{
				// Resolved once against the inner class's handle.
				if (id_onPostExecute_arrayLjava_lang_Boolean_ == IntPtr.Zero)
					id_onPostExecute_arrayLjava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "onPostExecute", "([Ljava/lang/Boolean;)V");
				// Builds the Java Boolean[] argument from p0.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				// Virtual call for the exact type, nonvirtual for subclasses, as in the outer
				// class.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onPostExecute_arrayLjava_lang_Boolean_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onPostExecute_arrayLjava_lang_Boolean_, new JValue (native_p0));
				// When an array was passed, Java's writes are copied back into p0 and the Java
				// array reference is freed.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}
	}
}
