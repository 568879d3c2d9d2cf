/*
 * Wraps the Java class com/tapjoy/TapjoyFullScreenAd so managed code can build it from an Android
 * Context and call its ad methods through JNI. Each bound Java method has three parts that work
 * together. A cached method ID serves the public virtual method for managed-to-Java calls. A
 * static n_ callback carries Java-to-managed calls back into that same virtual method. A lazily
 * built delegate wraps the callback, and its getter is named in the method's RegisterAttribute.
 * The class handle, method IDs and delegates are static, filled on first use and shared by every
 * instance.
 */
using System;
using Android.Runtime;
using Android.Content;
using Java.Lang;
using Java.Interop;
using Eltadex.Xamarin.Android.Libs.Tapjoy;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	/// <summary>
	/// DoNotGenerateAcw=true binds the existing Java class instead of emitting a Java wrapper for
	/// this type; the Java name here must match the one given to FindClass below.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyFullScreenAd", DoNotGenerateAcw=true)]
	public class TapjoyFullScreenAd : global::Java.Lang.Object
	{

		/// <summary>
		/// Holds the JNI class reference that FindClass fills in on the first read of class_ref;
		/// `new` hides the base member of the same name so this type keeps its own.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and every non-virtual call below resolves against this class, so
		/// the string must stay the exact JNI class name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TapjoyFullScreenAd", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base class compares the runtime type with ThresholdType to tell whether a managed
		/// subclass is involved; these two members give it this class and its Java counterpart.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TapjoyFullScreenAd); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected TapjoyFullScreenAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID for the Java &lt;init&gt;(Context) constructor, looked up once and then
		/// reused.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;)V", "")]
		public TapjoyFullScreenAd (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object was already attached before this body ran, so
			// building a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java object is created from the subclass's own Java type
			// so its overrides are reachable from Java; the cached constructor ID belongs to this
			// exact class and is not used on that path.
			if (GetType () != typeof (TapjoyFullScreenAd)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// TransferLocalRef hands the new local reference to SetHandle, which takes ownership
			// of it; FinishCreateInstance then runs the Java constructor with the same Context.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for the one-argument getFeaturedApp callback, built once by the getter
		/// below.
		/// </summary>
		static Delegate cb_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the third RegisterAttribute argument on GetFeaturedApp rather
		/// than by C# calls, so renaming it breaks registration of managed overrides.
		/// </summary>
		static Delegate GetGetFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_Handler ()
		{
			if (cb_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ == null)
				cb_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_);
			return cb_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_;
		}

		/// <summary>
		/// Runs when Java calls getFeaturedApp on an object whose managed subclass overrides it. It
		/// looks up the existing managed peer and wraps the notifier with DoNotTransfer, because
		/// both references belong to the calling JNI frame. It then calls the virtual method so the
		/// override runs.
		/// </summary>
		static void n_GetFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier p0 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetFeaturedApp (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_;
		[global::Android.Runtime.RegisterAttribute ("getFeaturedApp", "(Lcom/tapjoy/TapjoyFeaturedAppNotifier;)V", "GetGetFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_Handler")]
		public virtual void GetFeaturedApp (global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier p0)
		{
			// The method ID is looked up once and kept in a static field; a wrong name or
			// signature makes this lookup fail on the first call.
			if (id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ == IntPtr.Zero)
				id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ = JNIEnv.GetMethodID (class_ref, "getFeaturedApp", "(Lcom/tapjoy/TapjoyFeaturedAppNotifier;)V");

			// For exactly this type, a normal virtual call lets Java choose the implementation.
			// For a managed subclass, whose Java side routes back into the managed override, the
			// call is made non-virtually on this class; otherwise an override that calls
			// base.GetFeaturedApp would loop back into itself without end.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Delegate for the (String, notifier) overload; each JNI signature needs its own
		/// registration, so it cannot share the one above.
		/// </summary>
		static Delegate cb_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_;
#pragma warning disable 0169
		static Delegate GetGetFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_Handler ()
		{
			if (cb_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ == null)
				cb_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_);
			return cb_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_;
		}

		/// <summary>
		/// Follows the same route as the one-argument callback, but first copies the Java string
		/// into a managed string.
		/// </summary>
		static void n_GetFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier p1 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GetFeaturedApp (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_;
		[global::Android.Runtime.RegisterAttribute ("getFeaturedApp", "(Ljava/lang/String;Lcom/tapjoy/TapjoyFeaturedAppNotifier;)V", "GetGetFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_Handler")]
		public virtual void GetFeaturedApp (string p0, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifier p1)
		{
			if (id_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ == IntPtr.Zero)
				id_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ = JNIEnv.GetMethodID (class_ref, "getFeaturedApp", "(Ljava/lang/String;Lcom/tapjoy/TapjoyFeaturedAppNotifier;)V");
			// The managed string is copied into a new Java string held as a local reference,
			// passed by handle, and released once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);

			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getFeaturedApp_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_, new JValue (native_p0), new JValue (p1));
			// Frees the local reference from NewString so that repeated calls do not pile up local
			// references.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for getFullScreenAd with only a notifier; it follows the same pattern as the
		/// getFeaturedApp pair above.
		/// </summary>
		static Delegate cb_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_;
#pragma warning disable 0169
		static Delegate GetGetFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_Handler ()
		{
			if (cb_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ == null)
				cb_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_);
			return cb_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_;
		}

		/// <summary>
		/// Wraps the Java-side object and notifier as managed peers and forwards them to the
		/// virtual GetFullScreenAd.
		/// </summary>
		static void n_GetFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier p0 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetFullScreenAd (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_;
		[global::Android.Runtime.RegisterAttribute ("getFullScreenAd", "(Lcom/tapjoy/TapjoyFullScreenAdNotifier;)V", "GetGetFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_Handler")]
		public virtual void GetFullScreenAd (global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier p0)
		{
			// Lookup happens only while the cached ID is still zero, so later calls skip it.
			if (id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ == IntPtr.Zero)
				id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getFullScreenAd", "(Lcom/tapjoy/TapjoyFullScreenAdNotifier;)V");

			// Uses the same dispatch choice as GetFeaturedApp: a virtual call for this exact type,
			// and a non-virtual call on ThresholdClass for subclasses so an override is not
			// entered again.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Delegate for the (String, notifier) form of getFullScreenAd.
		/// </summary>
		static Delegate cb_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_;
#pragma warning disable 0169
		static Delegate GetGetFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_Handler ()
		{
			if (cb_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ == null)
				cb_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_);
			return cb_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_;
		}

		/// <summary>
		/// Copies the Java string to a managed string and wraps the notifier before calling the
		/// virtual overload.
		/// </summary>
		static void n_GetFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier p1 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GetFullScreenAd (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_;
		[global::Android.Runtime.RegisterAttribute ("getFullScreenAd", "(Ljava/lang/String;Lcom/tapjoy/TapjoyFullScreenAdNotifier;)V", "GetGetFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_Handler")]
		public virtual void GetFullScreenAd (string p0, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifier p1)
		{
			if (id_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ == IntPtr.Zero)
				id_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getFullScreenAd", "(Ljava/lang/String;Lcom/tapjoy/TapjoyFullScreenAdNotifier;)V");
			// As in the other string overloads, the Java string exists only for this call and is
			// deleted afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);

			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getFullScreenAd_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for getFullScreenAdLegacy, whose only argument is a string.
		/// </summary>
		static Delegate cb_getFullScreenAdLegacy_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetFullScreenAdLegacy_Ljava_lang_String_Handler ()
		{
			if (cb_getFullScreenAdLegacy_Ljava_lang_String_ == null)
				cb_getFullScreenAdLegacy_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetFullScreenAdLegacy_Ljava_lang_String_);
			return cb_getFullScreenAdLegacy_Ljava_lang_String_;
		}

		/// <summary>
		/// On the Java-to-managed path the string is copied into managed memory before the virtual
		/// call.
		/// </summary>
		static void n_GetFullScreenAdLegacy_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetFullScreenAdLegacy (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getFullScreenAdLegacy_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("getFullScreenAdLegacy", "(Ljava/lang/String;)V", "GetGetFullScreenAdLegacy_Ljava_lang_String_Handler")]
		public virtual void GetFullScreenAdLegacy (string p0)
		{
			if (id_getFullScreenAdLegacy_Ljava_lang_String_ == IntPtr.Zero)
				id_getFullScreenAdLegacy_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getFullScreenAdLegacy", "(Ljava/lang/String;)V");
			// The new Java string is released at the end of the method, after whichever call
			// branch runs.
			IntPtr native_p0 = JNIEnv.NewString (p0);

			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getFullScreenAdLegacy_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getFullScreenAdLegacy_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for setDisplayCount; its int maps directly to a JNI int, so it needs no
		/// conversion and no cleanup.
		/// </summary>
		static Delegate cb_setDisplayCount_I;
#pragma warning disable 0169
		static Delegate GetSetDisplayCount_IHandler ()
		{
			if (cb_setDisplayCount_I == null)
				cb_setDisplayCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDisplayCount_I);
			return cb_setDisplayCount_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so only the managed peer has to be looked up before
		/// forwarding.
		/// </summary>
		static void n_SetDisplayCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDisplayCount (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setDisplayCount_I;
		[global::Android.Runtime.RegisterAttribute ("setDisplayCount", "(I)V", "GetSetDisplayCount_IHandler")]
		public virtual void SetDisplayCount (int p0)
		{
			// Signature "(I)V" means one int argument and a void return.
			if (id_setDisplayCount_I == IntPtr.Zero)
				id_setDisplayCount_I = JNIEnv.GetMethodID (class_ref, "setDisplayCount", "(I)V");

			// For example, SetDisplayCount(3) on a plain TapjoyFullScreenAd reaches Java's
			// setDisplayCount(3) through a virtual call, while on a subclass it goes straight to
			// this class's implementation.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setDisplayCount_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_setDisplayCount_I, new JValue (p0));
		}

		/// <summary>
		/// Delegate for the argument-free showFeaturedAppFullScreenAd; its callback signature
		/// carries only the environment and object handles.
		/// </summary>
		static Delegate cb_showFeaturedAppFullScreenAd;
#pragma warning disable 0169
		static Delegate GetShowFeaturedAppFullScreenAdHandler ()
		{
			if (cb_showFeaturedAppFullScreenAd == null)
				cb_showFeaturedAppFullScreenAd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowFeaturedAppFullScreenAd);
			return cb_showFeaturedAppFullScreenAd;
		}

		/// <summary>
		/// There are no arguments to convert, so only the managed peer is fetched.
		/// </summary>
		static void n_ShowFeaturedAppFullScreenAd (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowFeaturedAppFullScreenAd ();
		}
#pragma warning restore 0169

		static IntPtr id_showFeaturedAppFullScreenAd;
		[global::Android.Runtime.RegisterAttribute ("showFeaturedAppFullScreenAd", "()V", "GetShowFeaturedAppFullScreenAdHandler")]
		public virtual void ShowFeaturedAppFullScreenAd ()
		{
			if (id_showFeaturedAppFullScreenAd == IntPtr.Zero)
				id_showFeaturedAppFullScreenAd = JNIEnv.GetMethodID (class_ref, "showFeaturedAppFullScreenAd", "()V");

			// Same virtual-versus-non-virtual choice as the other methods, here with no arguments.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_showFeaturedAppFullScreenAd);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_showFeaturedAppFullScreenAd);
		}

		/// <summary>
		/// Delegate for showFullScreenAd, built on first request by the getter below.
		/// </summary>
		static Delegate cb_showFullScreenAd;
#pragma warning disable 0169
		static Delegate GetShowFullScreenAdHandler ()
		{
			if (cb_showFullScreenAd == null)
				cb_showFullScreenAd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowFullScreenAd);
			return cb_showFullScreenAd;
		}

		/// <summary>
		/// Looks up the managed peer and calls the virtual ShowFullScreenAd so a managed override
		/// receives the Java call.
		/// </summary>
		static void n_ShowFullScreenAd (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowFullScreenAd ();
		}
#pragma warning restore 0169

		static IntPtr id_showFullScreenAd;
		[global::Android.Runtime.RegisterAttribute ("showFullScreenAd", "()V", "GetShowFullScreenAdHandler")]
		public virtual void ShowFullScreenAd ()
		{
			if (id_showFullScreenAd == IntPtr.Zero)
				id_showFullScreenAd = JNIEnv.GetMethodID (class_ref, "showFullScreenAd", "()V");

			// Exactly this type uses virtual dispatch; a subclass calls this class's Java method
			// directly so base calls do not recurse.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_showFullScreenAd);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_showFullScreenAd);
		}

	}
}
