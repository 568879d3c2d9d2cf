/*
 * Exposes the Java class com/tapjoy/TapjoyDisplayAd and its three nested classes to managed code
 * by calling them through JNI. Each member looks up its Java class, field or method ID on first
 * use and keeps it in a static IntPtr, so later calls skip the lookup. Calls from managed code go
 * out through JNIEnv. They use a virtual call for the exact wrapper type and a nonvirtual call for
 * managed subclasses. Calls from Java come back in through the n_ static methods, whose delegates
 * are built once by the handler methods named in each Register attribute. Strings, arrays and maps
 * are converted at each crossing, and local references made for arguments are deleted once the
 * call returns.
 */
using System;
using Android.Runtime;
namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']"
	[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyDisplayAd", DoNotGenerateAcw=true)]
	public class DisplayAd : global::Java.Lang.Object {

		/// <summary>
		/// Field ID of the static Java field displayAdURLParams. IntPtr.Zero means it has not been
		/// looked up yet, and whichever accessor runs first fills it.
		/// </summary>
		static IntPtr displayAdURLParams_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/field[@name='displayAdURLParams']"
		[Register ("displayAdURLParams")]
		public static global::System.Collections.IDictionary DisplayAdURLParams {
			get {
				// The setter repeats this lookup because either accessor may run first. The
				// signature Ljava/util/Map; must match the Java field, or GetStaticFieldID cannot
				// resolve it.
				if (displayAdURLParams_jfieldId == IntPtr.Zero)
					displayAdURLParams_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "displayAdURLParams", "Ljava/util/Map;");
				// GetStaticObjectField yields a new local reference. Passing TransferLocalRef
				// hands that reference to the returned dictionary wrapper, so it is not deleted
				// here.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, displayAdURLParams_jfieldId);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (displayAdURLParams_jfieldId == IntPtr.Zero)
					displayAdURLParams_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "displayAdURLParams", "Ljava/util/Map;");
				// ToLocalJniHandle gives a local reference to a Java map for value. Once
				// SetStaticField has stored it in the Java field, the local reference is no longer
				// needed and is deleted, so repeated sets do not pile up local references.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, displayAdURLParams_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Cached handle for the Java class. FindClass fills it through the ref parameter on the
		/// first read and returns it afterwards, so every class_ref read after the first is cheap.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TapjoyDisplayAd", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide dispatch in every instance member below. When
		/// GetType() equals ThresholdType, the object is exactly this wrapper and a virtual JNI
		/// call is made. Otherwise the call is made nonvirtually against ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns this exact type, so any managed subclass compares unequal and takes the
		/// nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DisplayAd); }
		}

		/// <summary>
		/// Used when a Java TapjoyDisplayAd already exists and only a managed peer is needed. The
		/// transfer argument says whether the wrapper takes ownership of javaReference.
		/// </summary>
		protected DisplayAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/constructor[@name='TapjoyDisplayAd' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public DisplayAd (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so a nonzero Handle here means a Java
			// object is already attached and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, StartCreateInstance is given GetType(), so the Java object
			// created is of the Java type registered for that subclass and Java calls can reach
			// its overrides.
			if (GetType () != typeof (DisplayAd)) {
				// SetHandle runs between StartCreateInstance, which allocates the object, and
				// FinishCreateInstance, which runs the Context constructor. The managed peer is
				// therefore already linked to the handle before the Java constructor body runs.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// For the exact type, the ID of <init>(Context) is looked up once and reused by every
			// later instance.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			// Same two-step order as the subclass path, but using the cached class reference and
			// constructor ID instead of the runtime type.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// Cached delegate for the getBannerAdSize callback, created at most once.
		/// </summary>
		static Delegate cb_getBannerAdSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the BannerAdSize getter. The runtime asks for it when
		/// a Java getBannerAdSize call must be routed to a managed override. JNINativeWrapper wraps
		/// n_GetBannerAdSize before it is handed to JNI.
		/// </summary>
		static Delegate GetGetBannerAdSizeHandler ()
		{
			if (cb_getBannerAdSize == null)
				cb_getBannerAdSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBannerAdSize);
			return cb_getBannerAdSize;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for native__this without taking
		/// ownership of that reference, reads the possibly overridden BannerAdSize, and returns the
		/// value as a new Java string reference.
		/// </summary>
		static IntPtr n_GetBannerAdSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BannerAdSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setBannerAdSize callback, built once by the handler below.
		/// </summary>
		static Delegate cb_setBannerAdSize_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBannerAdSize_Ljava_lang_String_Handler ()
		{
			if (cb_setBannerAdSize_Ljava_lang_String_ == null)
				cb_setBannerAdSize_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBannerAdSize_Ljava_lang_String_);
			return cb_setBannerAdSize_Ljava_lang_String_;
		}

		/// <summary>
		/// Java keeps ownership of native_p0, so the string is copied with DoNotTransfer. The copy
		/// is assigned through the virtual property so that a managed override receives it.
		/// </summary>
		static void n_SetBannerAdSize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BannerAdSize = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the Java getter and setter. Each is looked up on the first use of its own
		/// accessor.
		/// </summary>
		static IntPtr id_getBannerAdSize;
		static IntPtr id_setBannerAdSize_Ljava_lang_String_;
		public virtual unsafe string BannerAdSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/method[@name='getBannerAdSize' and count(parameter)=0]"
			[Register ("getBannerAdSize", "()Ljava/lang/String;", "GetGetBannerAdSizeHandler")]
			get {
				if (id_getBannerAdSize == IntPtr.Zero)
					id_getBannerAdSize = JNIEnv.GetMethodID (class_ref, "getBannerAdSize", "()Ljava/lang/String;");
				// Worked case: a subclass overrides BannerAdSize and calls base.BannerAdSize.
				// GetType() is the subclass, not ThresholdType, so the else branch makes a
				// nonvirtual call to the Java implementation. A virtual call would reach the Java
				// override, which routes back into the managed override and recurses.
				// TransferLocalRef lets GetString release the returned reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBannerAdSize), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getBannerAdSize), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/method[@name='setBannerAdSize' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBannerAdSize", "(Ljava/lang/String;)V", "GetSetBannerAdSize_Ljava_lang_String_Handler")]
			set {
				if (id_setBannerAdSize_Ljava_lang_String_ == IntPtr.Zero)
					id_setBannerAdSize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBannerAdSize", "(Ljava/lang/String;)V");
				// The Java string is created before the dispatch choice so that both branches pass
				// the same reference. It is deleted after the call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBannerAdSize_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setBannerAdSize_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Delegate cache for getDisplayAdSize, built the same way as the banner size callbacks.
		/// </summary>
		static Delegate cb_getDisplayAdSize;
#pragma warning disable 0169
		static Delegate GetGetDisplayAdSizeHandler ()
		{
			if (cb_getDisplayAdSize == null)
				cb_getDisplayAdSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDisplayAdSize);
			return cb_getDisplayAdSize;
		}

		/// <summary>
		/// Same flow as n_GetBannerAdSize, reading DisplayAdSize instead.
		/// </summary>
		static IntPtr n_GetDisplayAdSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DisplayAdSize);
		}
#pragma warning restore 0169

		static Delegate cb_setDisplayAdSize_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDisplayAdSize_Ljava_lang_String_Handler ()
		{
			if (cb_setDisplayAdSize_Ljava_lang_String_ == null)
				cb_setDisplayAdSize_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDisplayAdSize_Ljava_lang_String_);
			return cb_setDisplayAdSize_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string without taking its reference, then assigns it through
		/// the virtual DisplayAdSize property.
		/// </summary>
		static void n_SetDisplayAdSize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DisplayAdSize = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// IDs for getDisplayAdSize and setDisplayAdSize, each resolved on its first use.
		/// </summary>
		static IntPtr id_getDisplayAdSize;
		static IntPtr id_setDisplayAdSize_Ljava_lang_String_;
		public virtual unsafe string DisplayAdSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/method[@name='getDisplayAdSize' and count(parameter)=0]"
			[Register ("getDisplayAdSize", "()Ljava/lang/String;", "GetGetDisplayAdSizeHandler")]
			get {
				if (id_getDisplayAdSize == IntPtr.Zero)
					id_getDisplayAdSize = JNIEnv.GetMethodID (class_ref, "getDisplayAdSize", "()Ljava/lang/String;");
				// Same dispatch rule as BannerAdSize: a virtual call for the exact wrapper, and a
				// nonvirtual call against ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDisplayAdSize), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getDisplayAdSize), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/method[@name='setDisplayAdSize' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDisplayAdSize", "(Ljava/lang/String;)V", "GetSetDisplayAdSize_Ljava_lang_String_Handler")]
			set {
				if (id_setDisplayAdSize_Ljava_lang_String_ == IntPtr.Zero)
					id_setDisplayAdSize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDisplayAdSize", "(Ljava/lang/String;)V");
				// The local string reference is made once, passed in whichever branch runs, and
				// deleted after the Java setter returns.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDisplayAdSize_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setDisplayAdSize_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/method[@name='getHtmlString' and count(parameter)=0]"
		static IntPtr id_getHtmlString;
		/// <summary>
		/// A static Java method, so there is no instance and no virtual or nonvirtual choice. The
		/// class reference and a static method ID are used instead, and GetString consumes the
		/// returned local reference.
		/// </summary>
		public static unsafe string HtmlString {
			[Register ("getHtmlString", "()Ljava/lang/String;", "GetGetHtmlStringHandler")]
			get {
				if (id_getHtmlString == IntPtr.Zero)
					id_getHtmlString = JNIEnv.GetStaticMethodID (class_ref, "getHtmlString", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHtmlString), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the enableAutoRefresh(boolean) callback.
		/// </summary>
		static Delegate cb_enableAutoRefresh_Z;
#pragma warning disable 0169
		static Delegate GetEnableAutoRefresh_ZHandler ()
		{
			if (cb_enableAutoRefresh_Z == null)
				cb_enableAutoRefresh_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableAutoRefresh_Z);
			return cb_enableAutoRefresh_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a bool, so only the peer lookup is needed before calling the
		/// virtual method.
		/// </summary>
		static void n_EnableAutoRefresh_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableAutoRefresh (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for enableAutoRefresh with signature (Z)V.
		/// </summary>
		static IntPtr id_enableAutoRefresh_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/method[@name='enableAutoRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableAutoRefresh", "(Z)V", "GetEnableAutoRefresh_ZHandler")]
		public virtual unsafe void EnableAutoRefresh (bool p0)
		{
			if (id_enableAutoRefresh_Z == IntPtr.Zero)
				id_enableAutoRefresh_Z = JNIEnv.GetMethodID (class_ref, "enableAutoRefresh", "(Z)V");
			// p0 is wrapped directly in a JValue. No reference is created, so nothing needs
			// deleting afterwards.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_enableAutoRefresh_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_enableAutoRefresh_Z, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the two-argument getDisplayAd callback.
		/// </summary>
		static Delegate cb_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
#pragma warning disable 0169
		static Delegate GetGetDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_Handler ()
		{
			if (cb_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_ == null)
				cb_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_);
			return cb_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
		}

		/// <summary>
		/// Both object arguments are mapped to managed peers with DoNotTransfer, since Java keeps
		/// ownership of references passed into a callback.
		/// </summary>
		static void n_GetDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier p1 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GetDisplayAd (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getDisplayAd(Activity, TapjoyDisplayAdNotifier). The three-argument
		/// overload keeps its own ID because the JNI signatures differ.
		/// </summary>
		static IntPtr id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/method[@name='getDisplayAd' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.tapjoy.TapjoyDisplayAdNotifier']]"
		[Register ("getDisplayAd", "(Landroid/app/Activity;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V", "GetGetDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_Handler")]
		public virtual unsafe void GetDisplayAd (global::Android.App.Activity p0, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier p1)
		{
			if (id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_ == IntPtr.Zero)
				id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getDisplayAd", "(Landroid/app/Activity;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V");
			// The Activity and notifier are passed as JValues built from the managed objects, so
			// no local references are created and none are deleted.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate cache for the three-argument getDisplayAd callback that also takes a string.
		/// </summary>
		static Delegate cb_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
#pragma warning disable 0169
		static Delegate GetGetDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_Handler ()
		{
			if (cb_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ == null)
				cb_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_);
			return cb_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
		}

		/// <summary>
		/// Maps the Activity and notifier to peers and copies the middle string argument, all
		/// without taking ownership, then calls the three-argument overload.
		/// </summary>
		static void n_GetDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier p2 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.GetDisplayAd (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd']/method[@name='getDisplayAd' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.tapjoy.TapjoyDisplayAdNotifier']]"
		[Register ("getDisplayAd", "(Landroid/app/Activity;Ljava/lang/String;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V", "GetGetDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_Handler")]
		public virtual unsafe void GetDisplayAd (global::Android.App.Activity p0, string p1, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifier p2)
		{
			// ID for the overload whose signature places java.lang.String between the Activity and
			// the notifier.
			if (id_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ == IntPtr.Zero)
				id_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getDisplayAd", "(Landroid/app/Activity;Ljava/lang/String;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V");
			// Only the string needs a new Java reference, and it is deleted after the call. p0 and
			// p2 are passed from their existing objects.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_getDisplayAd_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd.GetBannerAdTask']"
		[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyDisplayAd$GetBannerAdTask", DoNotGenerateAcw=true)]
		public class GetBannerAdTask : global::Android.OS.AsyncTask {
			/// <summary>
			/// AsyncTask's doInBackground is forwarded to DoInBg. DoInBg's typed
			/// TapjoyHttpURLResponse result is returned as a Java.Lang.Object to match the base
			/// signature.
			/// </summary>
			protected override global::Java.Lang.Object DoInBackground(params global::Java.Lang.Object[] @params)
			{
				return DoInBg (@params);
			}

			/// <summary>
			/// These hide the AsyncTask base members of the same name, so lookups in this nested
			/// class resolve TapjoyDisplayAd$GetBannerAdTask rather than the base Java class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tapjoy/TapjoyDisplayAd$GetBannerAdTask", ref java_class_handle);
				}
			}

			/// <summary>
			/// Dispatch pair scoped to this nested type. It makes overrides in subclasses of
			/// GetBannerAdTask take the nonvirtual branch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GetBannerAdTask); }
			}

			/// <summary>
			/// This is the only constructor, and it wraps an existing Java object. No managed path
			/// here creates a new GetBannerAdTask on the Java side.
			/// </summary>
			protected GetBannerAdTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for doInBackground. The field uses the Java name, while the handler
			/// and its target use DoInBg.
			/// </summary>
			static Delegate cb_doInBackground_arrayLjava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetDoInBg_arrayLjava_lang_Object_Handler ()
			{
				if (cb_doInBackground_arrayLjava_lang_Object_ == null)
					cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBg_arrayLjava_lang_Object_);
				return cb_doInBackground_arrayLjava_lang_Object_;
			}

			/// <summary>
			/// Converts the Java varargs array to managed peers, calls DoInBg, and turns the result
			/// into a new local reference that is returned to Java. Elements DoInBg stored into p0
			/// are then copied back into the Java array, so Java sees the same contents.
			/// </summary>
			static IntPtr n_DoInBg_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.GetBannerAdTask __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.GetBannerAdTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object[] p0 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBg (p0));
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_doInBackground_arrayLjava_lang_Object_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd.GetBannerAdTask']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
			[Register ("doInBackground", "([Ljava/lang/Object;)Lcom/tapjoy/TapjoyHttpURLResponse;", "GetDoInBg_arrayLjava_lang_Object_Handler")]
			protected virtual unsafe global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyHttpURLResponse DoInBg (params global::Java.Lang.Object[] p0)
			{
				if (id_doInBackground_arrayLjava_lang_Object_ == IntPtr.Zero)
					id_doInBackground_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "doInBackground", "([Ljava/lang/Object;)Lcom/tapjoy/TapjoyHttpURLResponse;");
				// Builds a Java array from p0 for the call. After the call, the Java array's
				// contents are copied back into p0 and its local reference is deleted, but both
				// steps happen only when p0 is non-null.
				IntPtr native_p0 = JNIEnv.NewArray<global::Java.Lang.Object> (p0);
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyHttpURLResponse __ret;
				// Example: a subclass that overrides DoInBg and calls base.DoInBg has GetType()
				// unequal to ThresholdType. The nonvirtual call then runs Java's doInBackground
				// instead of routing back into the override.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyHttpURLResponse> (JNIEnv.CallObjectMethod (Handle, id_doInBackground_arrayLjava_lang_Object_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyHttpURLResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_doInBackground_arrayLjava_lang_Object_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __ret;
			}

			/// <summary>
			/// Delegate cache for the onPostExecute callback.
			/// </summary>
			static Delegate cb_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_;
#pragma warning disable 0169
			static Delegate GetOnPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_Handler ()
			{
				if (cb_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_ == null)
					cb_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_);
				return cb_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_;
			}

			/// <summary>
			/// Maps the TapjoyHttpURLResponse argument to a managed peer without taking its
			/// reference and hands it to the virtual OnPostExecute.
			/// </summary>
			static void n_OnPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.GetBannerAdTask __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.GetBannerAdTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyHttpURLResponse p0 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyHttpURLResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPostExecute (p0);
			}
#pragma warning restore 0169

			static IntPtr id_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd.GetBannerAdTask']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyHttpURLResponse']]"
			[Register ("onPostExecute", "(Lcom/tapjoy/TapjoyHttpURLResponse;)V", "GetOnPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_Handler")]
			protected virtual unsafe void OnPostExecute (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyHttpURLResponse p0)
			{
				// Method ID for onPostExecute(TapjoyHttpURLResponse). p0 is passed from its
				// existing object, so no reference cleanup follows the call.
				if (id_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_ == IntPtr.Zero)
					id_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_ = JNIEnv.GetMethodID (class_ref, "onPostExecute", "(Lcom/tapjoy/TapjoyHttpURLResponse;)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onPostExecute_Lcom_tapjoy_TapjoyHttpURLResponse_, new JValue (p0));
			}

			/// <summary>
			/// Delegate cache for the onProgressUpdate callback.
			/// </summary>
			static Delegate cb_onProgressUpdate_arrayLjava_lang_Void_;
#pragma warning disable 0169
			static Delegate GetOnProgressUpdate_arrayLjava_lang_Void_Handler ()
			{
				if (cb_onProgressUpdate_arrayLjava_lang_Void_ == null)
					cb_onProgressUpdate_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProgressUpdate_arrayLjava_lang_Void_);
				return cb_onProgressUpdate_arrayLjava_lang_Void_;
			}

			/// <summary>
			/// Same array round trip as n_DoInBg: a Java Void array comes in, the managed method is
			/// called, and contents are copied back when the array is non-null. Nothing is
			/// returned.
			/// </summary>
			static void n_OnProgressUpdate_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.GetBannerAdTask __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.GetBannerAdTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Void[] p0 = (global::Java.Lang.Void[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
				__this.OnProgressUpdate (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			static IntPtr id_onProgressUpdate_arrayLjava_lang_Void_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd.GetBannerAdTask']/method[@name='onProgressUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.Void...']]"
			[Register ("onProgressUpdate", "([Ljava/lang/Void;)V", "GetOnProgressUpdate_arrayLjava_lang_Void_Handler")]
			protected virtual unsafe void OnProgressUpdate (params global::Java.Lang.Void[] p0)
			{
				if (id_onProgressUpdate_arrayLjava_lang_Void_ == IntPtr.Zero)
					id_onProgressUpdate_arrayLjava_lang_Void_ = JNIEnv.GetMethodID (class_ref, "onProgressUpdate", "([Ljava/lang/Void;)V");
				// Same array handling as DoInBg. A Java array is made from p0, and after the call
				// its contents are copied back and its local reference deleted when p0 is
				// non-null.
				IntPtr native_p0 = JNIEnv.NewArray<global::Java.Lang.Void> (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onProgressUpdate_arrayLjava_lang_Void_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onProgressUpdate_arrayLjava_lang_Void_, new JValue (native_p0));
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd.CheckForResumeTimer']"
		[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyDisplayAd$CheckForResumeTimer", DoNotGenerateAcw=true)]
		public class CheckForResumeTimer : global::Java.Util.TimerTask {
			/// <summary>
			/// Hides the TimerTask base class lookup, so this nested type resolves
			/// TapjoyDisplayAd$CheckForResumeTimer.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tapjoy/TapjoyDisplayAd$CheckForResumeTimer", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CheckForResumeTimer); }
			}

			/// <summary>
			/// Wraps an existing Java timer task. This is the class's only constructor.
			/// </summary>
			protected CheckForResumeTimer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for run(). It is separate from RefreshTimer's field of the same name
			/// because each nested class has its own statics.
			/// </summary>
			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Called from Java when the timer task's run() executes. It finds the peer and invokes
			/// the virtual Run, so a managed override takes effect.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.CheckForResumeTimer __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.CheckForResumeTimer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd.CheckForResumeTimer']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public override unsafe void Run ()
			{
				// Overrides TimerTask.Run but forwards to the Java run of this nested class.
				// Subclasses take the nonvirtual branch, so base.Run() does not loop back into
				// them.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_run);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd.RefreshTimer']"
		[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyDisplayAd$RefreshTimer", DoNotGenerateAcw=true)]
		public class RefreshTimer : global::Java.Util.TimerTask {
			/// <summary>
			/// Same base-class hiding as CheckForResumeTimer, here resolving
			/// TapjoyDisplayAd$RefreshTimer.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tapjoy/TapjoyDisplayAd$RefreshTimer", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RefreshTimer); }
			}

			/// <summary>
			/// Wraps an existing Java object. This is the only constructor RefreshTimer has.
			/// </summary>
			protected RefreshTimer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// run() callback delegate for RefreshTimer, built once by the handler below.
			/// </summary>
			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Java's run() enters here and is forwarded to the managed Run, which a subclass may
			/// override.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.RefreshTimer __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd.RefreshTimer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyDisplayAd.RefreshTimer']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public override unsafe void Run ()
			{
				// run() ID for this nested Java class. The dispatch choice below matches
				// CheckForResumeTimer.Run.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_run);
			}

		}

	}
}
