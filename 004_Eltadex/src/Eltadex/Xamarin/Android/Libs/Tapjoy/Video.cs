/*
 * Exposes the Java class com/tapjoy/TapjoyVideo to managed code as a Video wrapper whose members
 * forward each call through JNI. Every member resolves the Java class through class_ref and caches
 * its JNI method ID in a static field on first use, so later calls skip the lookup. Instance calls
 * go through the shared Handle: an exact Video makes an ordinary virtual call, while a managed
 * subclass makes a nonvirtual call on TapjoyVideo. For the overridable members, a handler and an
 * n_ callback pair let Java calls on a subclass's Java peer reach the managed override. The static
 * notifier methods have no such path.
 */
using System;
using System.Text;
using Java.Interop;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyVideo", DoNotGenerateAcw=true)]
	public class Video : global::Java.Lang.Object {
		/// <summary>
		/// Filled in by FindClass, which receives it by ref so the class lookup is stored and
		/// reused. IntPtr.Zero means the class has not been looked up yet.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and static call below passes this class reference, so all of them
		/// depend on com/tapjoy/TapjoyVideo being loadable at run time.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TapjoyVideo", ref java_class_handle);
			}
		}

		/// <summary>
		/// Works together with ThresholdType as a boundary. When an instance's runtime type differs
		/// from ThresholdType, the members below call the Java method nonvirtually against this
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in each instance member. The two are equal for an object
		/// created as Video and differ for any managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Video); }
		}

		/// <summary>
		/// Wraps an already existing Java object when the runtime turns a JNI handle into a Video.
		/// The transfer value decides whether this wrapper takes ownership of the incoming
		/// reference.
		/// </summary>
		protected Video (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the (Context) constructor. It is used only when the object is an exact
		/// Video, because subclasses are created through their own Java type.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/constructor[@name='TapjoyVideo' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public Video (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, for example when the Java
			// side created it and activated this managed peer. Creating another object here would
			// duplicate it.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be of the subclass's own Java type. So
			// creation goes by GetType() and the signature string rather than the cached
			// TapjoyVideo constructor ID.
			if (GetType () != typeof (Video)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only allocates the Java object. FinishCreateInstance then
				// runs its (Context) constructor after SetHandle has tied the handle to this
				// instance, so the constructor works on an object this wrapper already owns.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// Resolved once and then kept in the static field, so later Video constructions skip
			// GetMethodID.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// TransferLocalRef hands the new local reference to SetHandle, which takes it over for
			// this wrapper, so no separate DeleteLocalRef is needed here.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate returned by GetGetCurrentVideoDataHandler, the handler name given in the
		/// Register attribute on CurrentVideoData. It stays null until the runtime first asks for
		/// it.
		/// </summary>
		static Delegate cb_getCurrentVideoData;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same instance afterwards.
		/// JNINativeWrapper.CreateDelegate wraps n_GetCurrentVideoData so that managed exceptions
		/// are handled at the boundary back to Java.
		/// </summary>
		static Delegate GetGetCurrentVideoDataHandler ()
		{
			if (cb_getCurrentVideoData == null)
				cb_getCurrentVideoData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentVideoData);
			return cb_getCurrentVideoData;
		}

		/// <summary>
		/// Entry point for Java calls to getCurrentVideoData on a subclass's Java peer.
		/// DoNotTransfer leaves the caller's reference untouched, the virtual CurrentVideoData lets
		/// a managed override run, and ToLocalJniHandle produces a local reference for Java to
		/// receive.
		/// </summary>
		static IntPtr n_GetCurrentVideoData (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentVideoData);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentVideoData;
		/// <summary>
		/// Reads getCurrentVideoData from the Java object. TransferLocalRef lets the returned
		/// TapjoyVideoObject wrapper take over the local reference produced by the call, so nothing
		/// is left to delete here.
		/// </summary>
		public virtual global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyVideoObject CurrentVideoData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='getCurrentVideoData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCurrentVideoData", "()Lcom/tapjoy/TapjoyVideoObject;", "GetGetCurrentVideoDataHandler")]
			get {
				if (id_getCurrentVideoData == IntPtr.Zero)
					id_getCurrentVideoData = JNIEnv.GetMethodID (class_ref, "getCurrentVideoData", "()Lcom/tapjoy/TapjoyVideoObject;");
				// For an exact Video, this is normal virtual dispatch. For a subclass, the call is
				// made nonvirtually on TapjoyVideo, so an override that reads
				// base.CurrentVideoData gets the Java body instead of being dispatched back into
				// itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyVideoObject> (JNIEnv.CallObjectMethod (Handle, id_getCurrentVideoData), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyVideoObject> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getCurrentVideoData), JniHandleOwnership.TransferLocalRef);
            }
		}

		static IntPtr id_getInstance;
		public static global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInstance", "()Lcom/tapjoy/TapjoyVideo;", "GetGetInstanceHandler")]
			get {
				// getInstance is looked up with GetStaticMethodID because it is static. Static
				// calls need no threshold check, since they have no virtual dispatch to avoid.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/tapjoy/TapjoyVideo;");
				// The returned local reference is handed to the Video wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getWatermarkImage;
		public static global::Android.Graphics.Bitmap WatermarkImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='getWatermarkImage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWatermarkImage", "()Landroid/graphics/Bitmap;", "GetGetWatermarkImageHandler")]
			get {
				// Same lazy static lookup as Instance. The Bitmap wrapper takes over the returned
				// local reference.
				if (id_getWatermarkImage == IntPtr.Zero)
					id_getWatermarkImage = JNIEnv.GetStaticMethodID (class_ref, "getWatermarkImage", "()Landroid/graphics/Bitmap;");
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getWatermarkImage), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same lazy handler pattern as cb_getCurrentVideoData, but the delegate is an
		/// Action because cacheVideos returns void.
		/// </summary>
		static Delegate cb_cacheVideos;
#pragma warning disable 0169
		static Delegate GetCacheVideosHandler ()
		{
			if (cb_cacheVideos == null)
				cb_cacheVideos = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CacheVideos);
			return cb_cacheVideos;
		}

		/// <summary>
		/// Called only from Java. It resolves the managed peer without taking over its reference
		/// and calls the virtual CacheVideos, so a subclass override runs.
		/// </summary>
		static void n_CacheVideos (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CacheVideos ();
		}
#pragma warning restore 0169

		static IntPtr id_cacheVideos;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='cacheVideos' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cacheVideos", "()V", "GetCacheVideosHandler")]
		public virtual void CacheVideos ()
		{
			if (id_cacheVideos == IntPtr.Zero)
				id_cacheVideos = JNIEnv.GetMethodID (class_ref, "cacheVideos", "()V");
			// Same split as in CurrentVideoData. An exact Video uses a virtual call, while a
			// subclass calls nonvirtually on TapjoyVideo to avoid re-entering its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cacheVideos);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_cacheVideos);
		}

		static Delegate cb_enableVideoCache_Z;
#pragma warning disable 0169
		static Delegate GetEnableVideoCache_ZHandler ()
		{
			if (cb_enableVideoCache_Z == null)
				cb_enableVideoCache_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableVideoCache_Z);
			return cb_enableVideoCache_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshalled as a bool through the delegate's
		/// Action&lt;IntPtr, IntPtr, bool&gt; signature.
		/// </summary>
		static void n_EnableVideoCache_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableVideoCache (p0);
		}
#pragma warning restore 0169

		static IntPtr id_enableVideoCache_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='enableVideoCache' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("enableVideoCache", "(Z)V", "GetEnableVideoCache_ZHandler")]
		public virtual void EnableVideoCache (bool p0)
		{
			if (id_enableVideoCache_Z == IntPtr.Zero)
				id_enableVideoCache_Z = JNIEnv.GetMethodID (class_ref, "enableVideoCache", "(Z)V");
			// JValue(p0) carries the bool as the Z argument that matches the (Z)V signature used
			// for the ID lookup. Changing the parameter type without changing both strings would
			// break the lookup.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_enableVideoCache_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_enableVideoCache_Z, new JValue (p0));
		}

		static Delegate cb_init;
#pragma warning disable 0169
		static Delegate GetInitHandler ()
		{
			if (cb_init == null)
				cb_init = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Init);
			return cb_init;
		}

		/// <summary>
		/// Routes a Java init call on a subclass's peer to the virtual Init.
		/// </summary>
		static void n_Init (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Init ();
		}
#pragma warning restore 0169

		static IntPtr id_init;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='init' and count(parameter)=0]"
		[global::Android.Runtime.Register ("init", "()V", "GetInitHandler")]
		public virtual void Init ()
		{
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()V");
			// The init call takes no arguments, so only the Handle and the cached method ID are
			// passed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_init);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_init);
		}

		static Delegate cb_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_;
#pragma warning disable 0169
		static Delegate GetInitVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Handler ()
		{
			if (cb_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ == null)
				cb_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_);
			return cb_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_;
		}

		static void n_InitVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java notifier with DoNotTransfer, so the wrapper does not take over the
			// caller's reference and the Java side keeps owning it.
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier p0 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitVideoAd (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each initVideoAd overload has its own ID field because JNI resolves a method by name and
		/// signature together. This field holds the one-argument form.
		/// </summary>
		static IntPtr id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='initVideoAd' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyVideoNotifier']]"
		[global::Android.Runtime.Register ("initVideoAd", "(Lcom/tapjoy/TapjoyVideoNotifier;)V", "GetInitVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Handler")]
		public virtual void InitVideoAd (global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier p0)
		{
			if (id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ == IntPtr.Zero)
				id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ = JNIEnv.GetMethodID (class_ref, "initVideoAd", "(Lcom/tapjoy/TapjoyVideoNotifier;)V");
			// The JValue built from the notifier passes its Java handle as the object argument of
			// the call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_, new JValue (p0));
		}

		static Delegate cb_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z;
#pragma warning disable 0169
		static Delegate GetInitVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ZHandler ()
		{
			if (cb_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z == null)
				cb_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_InitVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z);
			return cb_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z;
		}

		static void n_InitVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier p0 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards both values to the two-argument virtual InitVideoAd, so the override of
			// that overload runs rather than the one-argument overload.
			__this.InitVideoAd (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature (Lcom/tapjoy/TapjoyVideoNotifier;Z)V selects the two-argument overload.
		/// The arguments are passed as JValues in the same order as the signature.
		/// </summary>
		static IntPtr id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='initVideoAd' and count(parameter)=2 and parameter[1][@type='com.tapjoy.TapjoyVideoNotifier'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("initVideoAd", "(Lcom/tapjoy/TapjoyVideoNotifier;Z)V", "GetInitVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ZHandler")]
		public virtual void InitVideoAd (global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier p0, bool p1)
		{
			if (id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z == IntPtr.Zero)
				id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z = JNIEnv.GetMethodID (class_ref, "initVideoAd", "(Lcom/tapjoy/TapjoyVideoNotifier;Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_Z, new JValue (p0), new JValue (p1));
		}

		static Delegate cb_setVideoCacheCount_I;
#pragma warning disable 0169
		static Delegate GetSetVideoCacheCount_IHandler ()
		{
			if (cb_setVideoCacheCount_I == null)
				cb_setVideoCacheCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVideoCacheCount_I);
			return cb_setVideoCacheCount_I;
		}

		static void n_SetVideoCacheCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java int unchanged to the virtual SetVideoCacheCount.
			__this.SetVideoCacheCount (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setVideoCacheCount_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='setVideoCacheCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setVideoCacheCount", "(I)V", "GetSetVideoCacheCount_IHandler")]
		public virtual void SetVideoCacheCount (int p0)
		{
			if (id_setVideoCacheCount_I == IntPtr.Zero)
				id_setVideoCacheCount_I = JNIEnv.GetMethodID (class_ref, "setVideoCacheCount", "(I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setVideoCacheCount_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setVideoCacheCount_I, new JValue (p0));
		}

		static Delegate cb_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_;
#pragma warning disable 0169
		static Delegate GetSetVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_Handler ()
		{
			if (cb_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_ == null)
				cb_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_);
			return cb_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_;
		}

		static void n_SetVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier p0 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The notifier is wrapped without taking over the reference and then handed to the
			// virtual SetVideoNotifier.
			__this.SetVideoNotifier (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='setVideoNotifier' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyVideoNotifier']]"
		[global::Android.Runtime.Register ("setVideoNotifier", "(Lcom/tapjoy/TapjoyVideoNotifier;)V", "GetSetVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_Handler")]
		public virtual void SetVideoNotifier (global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifier p0)
		{
			if (id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_ == IntPtr.Zero)
				id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_ = JNIEnv.GetMethodID (class_ref, "setVideoNotifier", "(Lcom/tapjoy/TapjoyVideoNotifier;)V");
			// Same virtual and nonvirtual split as the other instance members, with the notifier
			// handle as the single argument.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_, new JValue (p0));
		}

		static Delegate cb_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStartVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_StartVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies each Java string into a managed string with DoNotTransfer, leaving the six
		/// caller-owned references in place. The bool result of the managed StartVideo goes
		/// straight back to Java.
		/// </summary>
		static bool n_StartVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.Video> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.StartVideo (p0, p1, p2, p3, p4, p5);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='startVideo' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("startVideo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetStartVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual bool StartVideo (string p0, string p1, string p2, string p3, string p4, string p5)
		{
			if (id_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "startVideo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z");
			// Each managed string becomes a new JNI local reference, and all six stay alive across
			// the call. For example, one StartVideo call holds six extra local references until
			// the deletions below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			bool __ret;
			// The boolean result is read through the same threshold split, so a subclass that
			// calls base.StartVideo reaches the Java body.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_startVideo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3), new JValue (native_p4), new JValue (native_p5));
			// The six local references are deleted after the call returns and before the result is
			// returned. Without this, repeated calls on a long-running thread would keep growing
			// the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
			return __ret;
		}

		/// <summary>
		/// Static and registered with an empty connector, so unlike the instance members it has no
		/// handler, and a Java call to it is never routed to managed code.
		/// </summary>
		static IntPtr id_videoNotifierComplete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='videoNotifierComplete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("videoNotifierComplete", "()V", "")]
		public static void VideoNotifierComplete ()
		{
			if (id_videoNotifierComplete == IntPtr.Zero)
				id_videoNotifierComplete = JNIEnv.GetStaticMethodID (class_ref, "videoNotifierComplete", "()V");
			// The call goes straight to the Java class through class_ref. No instance or Handle is
			// involved.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_videoNotifierComplete);
		}

		static IntPtr id_videoNotifierError_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='videoNotifierError' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("videoNotifierError", "(I)V", "")]
		public static void VideoNotifierError (int p0)
		{
			if (id_videoNotifierError_I == IntPtr.Zero)
				id_videoNotifierError_I = JNIEnv.GetStaticMethodID (class_ref, "videoNotifierError", "(I)V");
			// The int goes to Java unchanged through JValue. Any meaning of its values is defined
			// only on the Java side.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_videoNotifierError_I, new JValue (p0));
		}

		static IntPtr id_videoNotifierStart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideo']/method[@name='videoNotifierStart' and count(parameter)=0]"
		[global::Android.Runtime.Register ("videoNotifierStart", "()V", "")]
		public static void VideoNotifierStart ()
		{
			if (id_videoNotifierStart == IntPtr.Zero)
				id_videoNotifierStart = JNIEnv.GetStaticMethodID (class_ref, "videoNotifierStart", "()V");
			// Like VideoNotifierComplete, this is a static call with no arguments, made directly
			// on the class.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_videoNotifierStart);
		}

	}
}
