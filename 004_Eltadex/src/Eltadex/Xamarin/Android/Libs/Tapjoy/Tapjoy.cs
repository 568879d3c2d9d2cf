/*
 * Lets C# code call a Java object of class com/tapjoy/TapjoyConnect through JNI. Every member
 * takes the same path: it resolves the Java class once through class_ref, looks up a method ID on
 * first use and keeps it in its own static field, packs the arguments into JValue entries, and
 * invokes the Java method. Instance members invoke it on Handle. TapjoyConnectInstance,
 * EnableLogging, the RequestTapjoyConnect overloads and SetFlagKeyValue invoke it on the class
 * itself. Each string argument becomes a Java local reference that is deleted right after the call
 * returns, and returned strings or objects are converted back with ownership of the local
 * reference taken over.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.App;
using Android.Content;
using Java.Util;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']"
	[global::Android.Runtime.Register("com/tapjoy/TapjoyConnect", DoNotGenerateAcw=true)]
	public sealed class Connect : global::Java.Lang.Object
	{
		/// <summary>
		/// Starts as IntPtr.Zero and is filled by JNIEnv.FindClass through its ref parameter. The
		/// first read of class_ref does the class lookup, and later reads reuse the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base member of the same name. Every method ID lookup and every static call in
		/// this class goes through this property, so they all share the one cached class handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TapjoyConnect", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns the managed type that pairs with ThresholdClass. The class is sealed, so this is
		/// always Connect itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Connect); }
		}

		/// <summary>
		/// This is the handle-taking constructor that the runtime needs to wrap a Java reference it
		/// already holds, as GetObject&lt;Connect&gt; does in TapjoyConnectInstance. The transfer
		/// argument says whether the wrapper takes ownership of that reference.
		/// </summary>
		internal Connect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID cache for getAppID. It stays IntPtr.Zero until the first read of AppID, and
		/// every later read skips the lookup.
		/// </summary>
		static IntPtr id_getAppID;
		public string AppID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getAppID' and count(parameter)=0]"
			[Register ("getAppID", "()Ljava/lang/String;", "GetGetAppIDHandler")]
			get {
				// The lookup uses the JNI descriptor "()Ljava/lang/String;", which means no
				// parameters and a java.lang.String result. A descriptor that differs from the
				// Java method's own makes the lookup fail.
				if (id_getAppID == IntPtr.Zero)
					id_getAppID = JNIEnv.GetMethodID (class_ref, "getAppID", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to a Java string. GetString with
				// TransferLocalRef copies it into a .NET string and releases that reference, so
				// repeated reads do not pile up local references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppID), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The getter and setter each keep their own cached ID because getCurrencyMultiplier and
		/// setCurrencyMultiplier are separate Java methods with different descriptors.
		/// </summary>
		static IntPtr id_getCurrencyMultiplier;
		static IntPtr id_setCurrencyMultiplier_F;
		/// <summary>
		/// Reading and writing both go straight to the Java object. No managed copy of the value is
		/// kept, so each read asks Java again.
		/// </summary>
		public float CurrencyMultiplier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getCurrencyMultiplier' and count(parameter)=0]"
			[Register ("getCurrencyMultiplier", "()F", "GetGetCurrencyMultiplierHandler")]
			get {
				// "()F" means no parameters and a float result, which matches the CallFloatMethod
				// used below.
				if (id_getCurrencyMultiplier == IntPtr.Zero)
					id_getCurrencyMultiplier = JNIEnv.GetMethodID (class_ref, "getCurrencyMultiplier", "()F");
				// A float comes back as a primitive, so unlike the string getters there is no
				// reference to release.
				return JNIEnv.CallFloatMethod (Handle, id_getCurrencyMultiplier);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setCurrencyMultiplier' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setCurrencyMultiplier", "(F)V", "GetSetCurrencyMultiplier_FHandler")]
			set {
				// "(F)V" means one float parameter and no result.
				if (id_setCurrencyMultiplier_F == IntPtr.Zero)
					id_setCurrencyMultiplier_F = JNIEnv.GetMethodID (class_ref, "setCurrencyMultiplier", "(F)V");
				// JValue(value) packs the float as a jfloat. For example, setting
				// CurrencyMultiplier = 2.0f passes exactly one jfloat of 2.0 to
				// setCurrencyMultiplier.
				JNIEnv.CallVoidMethod (Handle, id_setCurrencyMultiplier_F, new JValue (value));
			}
		}

		/// <summary>
		/// This cache is filled by GetStaticMethodID rather than GetMethodID, because
		/// getTapjoyConnectInstance is a static Java method.
		/// </summary>
		static IntPtr id_getTapjoyConnectInstance;
		/// <summary>
		/// Static, so it can be read before any Connect wrapper exists. The other instance members
		/// are reached through the object this returns.
		/// </summary>
		public static Connect TapjoyConnectInstance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getTapjoyConnectInstance' and count(parameter)=0]"
			[Register ("getTapjoyConnectInstance", "()Lcom/tapjoy/TapjoyConnect;", "GetGetTapjoyConnectInstanceHandler")]
			get {
				if (id_getTapjoyConnectInstance == IntPtr.Zero)
					id_getTapjoyConnectInstance = JNIEnv.GetStaticMethodID (class_ref, "getTapjoyConnectInstance", "()Lcom/tapjoy/TapjoyConnect;");
				// The static method runs on class_ref rather than on Handle. GetObject<Connect>
				// wraps the returned local reference and, through TransferLocalRef, takes
				// ownership of it, so no separate DeleteLocalRef is needed here.
				return GetObject<Connect> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getTapjoyConnectInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getUserID;
		static IntPtr id_setUserID_Ljava_lang_String_;
		/// <summary>
		/// Both accessors use the instance Handle. The getter converts the Java string back, and
		/// the setter makes a temporary Java string.
		/// </summary>
		public string UserID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getUserID' and count(parameter)=0]"
			[Register ("getUserID", "()Ljava/lang/String;", "GetGetUserIDHandler")]
			get {
				// "()Ljava/lang/String;" means no parameters and a String result, the same shape
				// as getAppID.
				if (id_getUserID == IntPtr.Zero)
					id_getUserID = JNIEnv.GetMethodID (class_ref, "getUserID", "()Ljava/lang/String;");
				// As in AppID, GetString takes ownership of the returned local reference and frees
				// it after copying the characters.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUserID), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setUserID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUserID", "(Ljava/lang/String;)V", "GetSetUserID_Ljava_lang_String_Handler")]
			set {
				if (id_setUserID_Ljava_lang_String_ == IntPtr.Zero)
					id_setUserID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUserID", "(Ljava/lang/String;)V");
				// NewString creates a Java string as a local reference that this method owns. It
				// has to exist before the call, because JNI arguments must be Java references, not
				// .NET strings.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setUserID_Ljava_lang_String_, new JValue (native_value));
				// The local reference is released only after CallVoidMethod has returned. If the
				// Java side kept the string, its own reference keeps it alive.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		
		/// <summary>
		/// Method ID cache for actionComplete, which takes one String and returns nothing, as its
		/// descriptor "(Ljava/lang/String;)V" states.
		/// </summary>
		static IntPtr id_actionComplete_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='actionComplete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("actionComplete", "(Ljava/lang/String;)V", "")]
		public void ActionComplete (string p0)
		{
			if (id_actionComplete_Ljava_lang_String_ == IntPtr.Zero)
				id_actionComplete_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "actionComplete", "(Ljava/lang/String;)V");
			// The string argument is converted first so that its reference can go into the JValue.
			// It is deleted after the call, in the same pattern the UserID setter uses.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_actionComplete_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		/// <summary>
		/// Cache for appPause, a no-argument void method ("()V"). Nothing needs marshaling, so the
		/// call is just the ID and the Handle.
		/// </summary>
		static IntPtr id_appPause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='appPause' and count(parameter)=0]"
		[Register ("appPause", "()V", "")]
		public void AppPause ()
		{
			// The ID is looked up only while the field is still zero. After that the stored ID is
			// reused for every call on every instance, since method IDs belong to the class, not
			// the object.
			if (id_appPause == IntPtr.Zero)
				id_appPause = JNIEnv.GetMethodID (class_ref, "appPause", "()V");
			JNIEnv.CallVoidMethod (Handle, id_appPause);
		}
		
		/// <summary>
		/// Cache for appResume. It has the same shape as appPause, with its own ID, because each
		/// Java method name needs a separate lookup.
		/// </summary>
		static IntPtr id_appResume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='appResume' and count(parameter)=0]"
		[Register ("appResume", "()V", "")]
		public void AppResume ()
		{
			if (id_appResume == IntPtr.Zero)
				id_appResume = JNIEnv.GetMethodID (class_ref, "appResume", "()V");
			JNIEnv.CallVoidMethod (Handle, id_appResume);
		}

		/// <summary>
		/// Cache for awardTapPoints, whose descriptor "(ILcom/tapjoy/TapjoyAwardPointsNotifier;)V"
		/// reads as an int, then a notifier object, then a void result.
		/// </summary>
		static IntPtr id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='awardTapPoints' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.tapjoy.TapjoyAwardPointsNotifier']]"
		[Register ("awardTapPoints", "(ILcom/tapjoy/TapjoyAwardPointsNotifier;)V", "")]
		public void AwardTapPoints (int p0, ITapjoyAwardPointsNotifier p1)
		{
			if (id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_ == IntPtr.Zero)
				id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_ = JNIEnv.GetMethodID (class_ref, "awardTapPoints", "(ILcom/tapjoy/TapjoyAwardPointsNotifier;)V");
			// The int goes across as a jint. The notifier is passed through JValue's object form,
			// so its Java handle is the argument. For example, AwardTapPoints(10, n) sends 10 and
			// n's handle, in that order.
			JNIEnv.CallVoidMethod (Handle, id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cache for cacheVideos, a no-argument void call on the instance.
		/// </summary>
		static IntPtr id_cacheVideos;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='cacheVideos' and count(parameter)=0]"
		[Register ("cacheVideos", "()V", "")]
		public void CacheVideos ()
		{
			if (id_cacheVideos == IntPtr.Zero)
				id_cacheVideos = JNIEnv.GetMethodID (class_ref, "cacheVideos", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cacheVideos);
		}

		/// <summary>
		/// Cache for enableBannerAdAutoRefresh. "(Z)V" means one boolean parameter and no result.
		/// </summary>
		static IntPtr id_enableBannerAdAutoRefresh_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='enableBannerAdAutoRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableBannerAdAutoRefresh", "(Z)V", "")]
		public void EnableBannerAdAutoRefresh (bool p0)
		{
			if (id_enableBannerAdAutoRefresh_Z == IntPtr.Zero)
				id_enableBannerAdAutoRefresh_Z = JNIEnv.GetMethodID (class_ref, "enableBannerAdAutoRefresh", "(Z)V");
			// JValue(bool) packs the flag as a JNI boolean, which matches the Z in the descriptor.
			JNIEnv.CallVoidMethod (Handle, id_enableBannerAdAutoRefresh_Z, new JValue (p0));
		}

		/// <summary>
		/// Cache for enableDisplayAdAutoRefresh. It has the same boolean-to-void shape as the
		/// banner variant but is looked up separately because the name differs.
		/// </summary>
		static IntPtr id_enableDisplayAdAutoRefresh_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='enableDisplayAdAutoRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableDisplayAdAutoRefresh", "(Z)V", "")]
		public void EnableDisplayAdAutoRefresh (bool p0)
		{
			if (id_enableDisplayAdAutoRefresh_Z == IntPtr.Zero)
				id_enableDisplayAdAutoRefresh_Z = JNIEnv.GetMethodID (class_ref, "enableDisplayAdAutoRefresh", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_enableDisplayAdAutoRefresh_Z, new JValue (p0));
		}

		/// <summary>
		/// This ID comes from GetStaticMethodID, so EnableLogging is static here too and needs no
		/// instance.
		/// </summary>
		static IntPtr id_enableLogging_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='enableLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableLogging", "(Z)V", "")]
		public static void EnableLogging (bool p0)
		{
			if (id_enableLogging_Z == IntPtr.Zero)
				id_enableLogging_Z = JNIEnv.GetStaticMethodID (class_ref, "enableLogging", "(Z)V");
			// A static call targets class_ref instead of Handle. It can therefore run before
			// TapjoyConnectInstance returns anything.
			JNIEnv.CallStaticVoidMethod (class_ref, id_enableLogging_Z, new JValue (p0));
		}

		/// <summary>
		/// Cache for enablePaidAppWithActionID, a single String parameter with a void result.
		/// </summary>
		static IntPtr id_enablePaidAppWithActionID_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='enablePaidAppWithActionID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("enablePaidAppWithActionID", "(Ljava/lang/String;)V", "")]
		public void EnablePaidAppWithActionID (string p0)
		{
			if (id_enablePaidAppWithActionID_Ljava_lang_String_ == IntPtr.Zero)
				id_enablePaidAppWithActionID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "enablePaidAppWithActionID", "(Ljava/lang/String;)V");
			// The string argument is converted first, passed to the call, and then deleted, as in
			// the other one-string methods.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_enablePaidAppWithActionID_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for enableVideoCache, a boolean-to-void instance call with descriptor "(Z)V".
		/// </summary>
		static IntPtr id_enableVideoCache_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='enableVideoCache' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableVideoCache", "(Z)V", "")]
		public void EnableVideoCache (bool p0)
		{
			if (id_enableVideoCache_Z == IntPtr.Zero)
				id_enableVideoCache_Z = JNIEnv.GetMethodID (class_ref, "enableVideoCache", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_enableVideoCache_Z, new JValue (p0));
		}

		/// <summary>
		/// Cache for getDailyRewardAd. Despite the get prefix, its descriptor ends in V, so it
		/// returns nothing and only a notifier object is passed in.
		/// </summary>
		static IntPtr id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getDailyRewardAd' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyDailyRewardAdNotifier']]"
		[Register ("getDailyRewardAd", "(Lcom/tapjoy/TapjoyDailyRewardAdNotifier;)V", "")]
		public void GetDailyRewardAd (ITapjoyDailyRewardAdNotifier p0)
		{
			if (id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ == IntPtr.Zero)
				id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getDailyRewardAd", "(Lcom/tapjoy/TapjoyDailyRewardAdNotifier;)V");
			// The notifier goes through JValue's object form. No reference is created here, so
			// nothing is deleted afterwards.
			JNIEnv.CallVoidMethod (Handle, id_getDailyRewardAd_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cache for the two-parameter form: a String followed by a notifier, with a void result.
		/// </summary>
		static IntPtr id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getDailyRewardAdWithCurrencyID' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tapjoy.TapjoyDailyRewardAdNotifier']]"
		[Register ("getDailyRewardAdWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyDailyRewardAdNotifier;)V", "")]
		public void GetDailyRewardAdWithCurrencyID (string p0, ITapjoyDailyRewardAdNotifier p1)
		{
			if (id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ == IntPtr.Zero)
				id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getDailyRewardAdWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyDailyRewardAdNotifier;)V");
			// Only the String needs a temporary Java reference. The notifier already wraps a Java
			// object and is passed as it is.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_getDailyRewardAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDailyRewardAdNotifier_, new JValue (native_p0), new JValue (p1));
			// Only the reference made here is deleted. The notifier's reference belongs to its own
			// wrapper.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// There are two getDisplayAd overloads. Each one keeps its own cached ID because JNI picks
		/// a method by name and descriptor together, and this one starts with an
		/// android.app.Activity parameter.
		/// </summary>
		static IntPtr id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getDisplayAd' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.tapjoy.TapjoyDisplayAdNotifier']]"
		[Register ("getDisplayAd", "(Landroid/app/Activity;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V", "")]
		public void GetDisplayAd (global::Android.App.Activity p0, ITapjoyDisplayAdNotifier p1)
		{
			if (id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_ == IntPtr.Zero)
				id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getDisplayAd", "(Landroid/app/Activity;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V");
			// The Activity and the notifier are both passed as object references, in the order the
			// descriptor lists them.
			JNIEnv.CallVoidMethod (Handle, id_getDisplayAd_Landroid_app_Activity_Lcom_tapjoy_TapjoyDisplayAdNotifier_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cache for the one-argument getDisplayAd overload, which takes only a notifier. This
		/// field is separate from the Activity overload's so that the two lookups never mix.
		/// </summary>
		static IntPtr id_getDisplayAd_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getDisplayAd' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyDisplayAdNotifier']]"
		[Register ("getDisplayAd", "(Lcom/tapjoy/TapjoyDisplayAdNotifier;)V", "")]
		public void GetDisplayAd (ITapjoyDisplayAdNotifier p0)
		{
			if (id_getDisplayAd_Lcom_tapjoy_TapjoyDisplayAdNotifier_ == IntPtr.Zero)
				id_getDisplayAd_Lcom_tapjoy_TapjoyDisplayAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getDisplayAd", "(Lcom/tapjoy/TapjoyDisplayAdNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_getDisplayAd_Lcom_tapjoy_TapjoyDisplayAdNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cache for the three-parameter getDisplayAdWithCurrencyID: an Activity, a String and a
		/// notifier, with a void result.
		/// </summary>
		static IntPtr id_getDisplayAdWithCurrencyID_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getDisplayAdWithCurrencyID' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.tapjoy.TapjoyDisplayAdNotifier']]"
		[Register ("getDisplayAdWithCurrencyID", "(Landroid/app/Activity;Ljava/lang/String;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V", "")]
		public void GetDisplayAdWithCurrencyID (global::Android.App.Activity p0, string p1, ITapjoyDisplayAdNotifier p2)
		{
			if (id_getDisplayAdWithCurrencyID_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ == IntPtr.Zero)
				id_getDisplayAdWithCurrencyID_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getDisplayAdWithCurrencyID", "(Landroid/app/Activity;Ljava/lang/String;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V");
			// Only the middle argument is a .NET string, so it is the only one converted. Its
			// reference is deleted once the call returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The JValue order must follow the descriptor. For example, (activity, "c", n) is sent
			// as the Activity handle, then the new string reference, then the notifier handle.
			JNIEnv.CallVoidMethod (Handle, id_getDisplayAdWithCurrencyID_Landroid_app_Activity_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cache for the two-parameter overload without the Activity. Its descriptor, and so its
		/// ID, differs from the three-parameter form.
		/// </summary>
		static IntPtr id_getDisplayAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getDisplayAdWithCurrencyID' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tapjoy.TapjoyDisplayAdNotifier']]"
		[Register ("getDisplayAdWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V", "")]
		public void GetDisplayAdWithCurrencyID (string p0, ITapjoyDisplayAdNotifier p1)
		{
			if (id_getDisplayAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ == IntPtr.Zero)
				id_getDisplayAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getDisplayAdWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyDisplayAdNotifier;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_getDisplayAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyDisplayAdNotifier_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for getFeaturedApp, which takes a single notifier object and returns nothing.
		/// </summary>
		static IntPtr id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getFeaturedApp' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyFeaturedAppNotifier']]"
		[Register ("getFeaturedApp", "(Lcom/tapjoy/TapjoyFeaturedAppNotifier;)V", "")]
		public void GetFeaturedApp (ITapjoyFeaturedAppNotifier p0)
		{
			if (id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ == IntPtr.Zero)
				id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ = JNIEnv.GetMethodID (class_ref, "getFeaturedApp", "(Lcom/tapjoy/TapjoyFeaturedAppNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_getFeaturedApp_Lcom_tapjoy_TapjoyFeaturedAppNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cache for getFeaturedAppWithCurrencyID: a String, then a notifier, with a void result.
		/// </summary>
		static IntPtr id_getFeaturedAppWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getFeaturedAppWithCurrencyID' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tapjoy.TapjoyFeaturedAppNotifier']]"
		[Register ("getFeaturedAppWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyFeaturedAppNotifier;)V", "")]
		public void GetFeaturedAppWithCurrencyID (string p0, ITapjoyFeaturedAppNotifier p1)
		{
			if (id_getFeaturedAppWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ == IntPtr.Zero)
				id_getFeaturedAppWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_ = JNIEnv.GetMethodID (class_ref, "getFeaturedAppWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyFeaturedAppNotifier;)V");
			// The string is created, used for the one call, and then deleted, as in the other
			// string-and-notifier methods.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_getFeaturedAppWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyFeaturedAppNotifier_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for getFullScreenAd, which takes a notifier object and returns nothing.
		/// </summary>
		static IntPtr id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getFullScreenAd' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyFullScreenAdNotifier']]"
		[Register ("getFullScreenAd", "(Lcom/tapjoy/TapjoyFullScreenAdNotifier;)V", "")]
		public void GetFullScreenAd (ITapjoyFullScreenAdNotifier p0)
		{
			if (id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ == IntPtr.Zero)
				id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getFullScreenAd", "(Lcom/tapjoy/TapjoyFullScreenAdNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_getFullScreenAd_Lcom_tapjoy_TapjoyFullScreenAdNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cache for getFullScreenAdWithCurrencyID, which takes a String and then a notifier.
		/// </summary>
		static IntPtr id_getFullScreenAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getFullScreenAdWithCurrencyID' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tapjoy.TapjoyFullScreenAdNotifier']]"
		[Register ("getFullScreenAdWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyFullScreenAdNotifier;)V", "")]
		public void GetFullScreenAdWithCurrencyID (string p0, ITapjoyFullScreenAdNotifier p1)
		{
			if (id_getFullScreenAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ == IntPtr.Zero)
				id_getFullScreenAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_ = JNIEnv.GetMethodID (class_ref, "getFullScreenAdWithCurrencyID", "(Ljava/lang/String;Lcom/tapjoy/TapjoyFullScreenAdNotifier;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_getFullScreenAdWithCurrencyID_Ljava_lang_String_Lcom_tapjoy_TapjoyFullScreenAdNotifier_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for getTapPoints. Its void descriptor means it returns nothing, so only the
		/// notifier argument is passed.
		/// </summary>
		static IntPtr id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='getTapPoints' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyNotifier']]"
		[Register ("getTapPoints", "(Lcom/tapjoy/TapjoyNotifier;)V", "")]
		public void GetTapPoints (ITapjoyNotifier p0)
		{
			if (id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_ == IntPtr.Zero)
				id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_ = JNIEnv.GetMethodID (class_ref, "getTapPoints", "(Lcom/tapjoy/TapjoyNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cache for initVideoAd, which takes a video notifier object and returns nothing.
		/// </summary>
		static IntPtr id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='initVideoAd' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyVideoNotifier']]"
		[Register ("initVideoAd", "(Lcom/tapjoy/TapjoyVideoNotifier;)V", "")]
		public void InitVideoAd (ITapjoyVideoNotifier p0)
		{
			if (id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ == IntPtr.Zero)
				id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_ = JNIEnv.GetMethodID (class_ref, "initVideoAd", "(Lcom/tapjoy/TapjoyVideoNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_initVideoAd_Lcom_tapjoy_TapjoyVideoNotifier_, new JValue (p0));
		}

		
		/// <summary>
		/// Cache for the three-parameter static requestTapjoyConnect. Its descriptor ends in Z, so
		/// the Java method returns a boolean.
		/// </summary>
		static IntPtr id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='requestTapjoyConnect' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static bool RequestTapjoyConnect (global::Android.Content.Context p0, string p1, string p2)
		{
			// The lookup uses GetStaticMethodID, so this overload runs without any Connect
			// instance.
			if (id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z");
			// Both string arguments get their own local reference. The Context p0 is already a
			// Java object and is passed as it is.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The result is held in __ret so that both string references can be deleted before the
			// method returns the value.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}
		
		/// <summary>
		/// Cache for the four-parameter overload, which adds a java.util.Hashtable after the two
		/// strings.
		/// </summary>
		static IntPtr id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='requestTapjoyConnect' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Hashtable']]"
		[Register ("requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Hashtable;)Z", "")]
		public static bool RequestTapjoyConnect (global::Android.Content.Context p0, string p1, string p2, Java.Util.Hashtable p3)
		{
			if (id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_ == IntPtr.Zero)
				id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_ = JNIEnv.GetStaticMethodID (class_ref, "requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Hashtable;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The Hashtable goes through JValue's object form like any other Java object. Only the
			// two strings are converted and later deleted.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}
		
		/// <summary>
		/// Cache for the five-parameter overload, which appends a connect notifier to the Hashtable
		/// form. Each requestTapjoyConnect overload keeps a separate ID because their descriptors
		/// differ.
		/// </summary>
		static IntPtr id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_Lcom_tapjoy_TapjoyConnectNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='requestTapjoyConnect' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Hashtable'] and parameter[5][@type='com.tapjoy.TapjoyConnectNotifier']]"
		[Register ("requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Hashtable;Lcom/tapjoy/TapjoyConnectNotifier;)Z", "")]
		public static bool RequestTapjoyConnect (global::Android.Content.Context p0, string p1, string p2, Java.Util.Hashtable p3, ITapjoyConnectNotifier p4)
		{
			if (id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_Lcom_tapjoy_TapjoyConnectNotifier_ == IntPtr.Zero)
				id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_Lcom_tapjoy_TapjoyConnectNotifier_ = JNIEnv.GetStaticMethodID (class_ref, "requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Hashtable;Lcom/tapjoy/TapjoyConnectNotifier;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Five JValues are sent in descriptor order: the Context, the two new string
			// references, the Hashtable and the notifier. As in the other overloads, the boolean
			// result is kept until the cleanup is done.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_Lcom_tapjoy_TapjoyConnectNotifier_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3), new JValue (p4));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		
		/// <summary>
		/// The descriptor "(Ljava/lang/String;FILjava/lang/String;)V" reads as a String, a float
		/// (F), an int (I), another String, and a void result.
		/// </summary>
		static IntPtr id_sendIAPEvent_Ljava_lang_String_FILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='sendIAPEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register ("sendIAPEvent", "(Ljava/lang/String;FILjava/lang/String;)V", "")]
		public void SendIAPEvent (string p0, float p1, int p2, string p3)
		{
			if (id_sendIAPEvent_Ljava_lang_String_FILjava_lang_String_ == IntPtr.Zero)
				id_sendIAPEvent_Ljava_lang_String_FILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendIAPEvent", "(Ljava/lang/String;FILjava/lang/String;)V");
			// Of the four arguments, only the two strings need temporary references. The float and
			// the int are packed as primitives.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// For example, SendIAPEvent(a, 0.99f, 1, b) sends the reference for a, jfloat 0.99,
			// jint 1 and the reference for b, in that order.
			JNIEnv.CallVoidMethod (Handle, id_sendIAPEvent_Ljava_lang_String_FILjava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (native_p3));
			// Both references made above are deleted after the call. Neither outlives this method.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p3);
		}
		
		/// <summary>
		/// Cache for sendShutDownEvent, a no-argument void call on the instance.
		/// </summary>
		static IntPtr id_sendShutDownEvent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='sendShutDownEvent' and count(parameter)=0]"
		[Register ("sendShutDownEvent", "()V", "")]
		public void SendShutDownEvent ()
		{
			if (id_sendShutDownEvent == IntPtr.Zero)
				id_sendShutDownEvent = JNIEnv.GetMethodID (class_ref, "sendShutDownEvent", "()V");
			JNIEnv.CallVoidMethod (Handle, id_sendShutDownEvent);
		}
		
		/// <summary>
		/// Cache for setBannerAdSize, which takes one String. The size is passed as text, not as
		/// numbers.
		/// </summary>
		static IntPtr id_setBannerAdSize_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setBannerAdSize' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setBannerAdSize", "(Ljava/lang/String;)V", "")]
		public void SetBannerAdSize (string p0)
		{
			if (id_setBannerAdSize_Ljava_lang_String_ == IntPtr.Zero)
				id_setBannerAdSize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBannerAdSize", "(Ljava/lang/String;)V");
			// The string is converted, passed and then deleted, as in the other single-string
			// setters.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_setBannerAdSize_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		/// <summary>
		/// Cache for setDisplayAdSize, a one-String void method handled like setBannerAdSize.
		/// </summary>
		static IntPtr id_setDisplayAdSize_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setDisplayAdSize' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDisplayAdSize", "(Ljava/lang/String;)V", "")]
		public void SetDisplayAdSize (string p0)
		{
			if (id_setDisplayAdSize_Ljava_lang_String_ == IntPtr.Zero)
				id_setDisplayAdSize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDisplayAdSize", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_setDisplayAdSize_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for setEarnedPointsNotifier, which takes a notifier object and returns nothing.
		/// </summary>
		static IntPtr id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setEarnedPointsNotifier' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyEarnedPointsNotifier']]"
		[Register ("setEarnedPointsNotifier", "(Lcom/tapjoy/TapjoyEarnedPointsNotifier;)V", "")]
		public void SetEarnedPointsNotifier (ITapjoyEarnedPointsNotifier p0)
		{
			if (id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_ == IntPtr.Zero)
				id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_ = JNIEnv.GetMethodID (class_ref, "setEarnedPointsNotifier", "(Lcom/tapjoy/TapjoyEarnedPointsNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cache for setFeaturedAppDisplayCount. "(I)V" means one int parameter and no result.
		/// </summary>
		static IntPtr id_setFeaturedAppDisplayCount_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setFeaturedAppDisplayCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFeaturedAppDisplayCount", "(I)V", "")]
		public void SetFeaturedAppDisplayCount (int p0)
		{
			if (id_setFeaturedAppDisplayCount_I == IntPtr.Zero)
				id_setFeaturedAppDisplayCount_I = JNIEnv.GetMethodID (class_ref, "setFeaturedAppDisplayCount", "(I)V");
			// The int is packed as a jint unchanged. For example, 3 arrives on the Java side as 3.
			JNIEnv.CallVoidMethod (Handle, id_setFeaturedAppDisplayCount_I, new JValue (p0));
		}

		/// <summary>
		/// Cache for the static setFlagKeyValue, which takes two Strings, so it is looked up with
		/// GetStaticMethodID.
		/// </summary>
		static IntPtr id_setFlagKeyValue_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setFlagKeyValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setFlagKeyValue", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void SetFlagKeyValue (string p0, string p1)
		{
			if (id_setFlagKeyValue_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setFlagKeyValue_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setFlagKeyValue", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each of the two strings gets its own local reference, and both are deleted after the
			// static call on class_ref returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_setFlagKeyValue_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cache for setMraidJsString, which takes a single String argument.
		/// </summary>
		static IntPtr id_setMraidJsString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setMraidJsString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMraidJsString", "(Ljava/lang/String;)V", "")]
		public void SetMraidJsString (string p0)
		{
			if (id_setMraidJsString_Ljava_lang_String_ == IntPtr.Zero)
				id_setMraidJsString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMraidJsString", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_setMraidJsString_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for setTapjoyViewNotifier, which takes a notifier object and returns nothing.
		/// </summary>
		static IntPtr id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setTapjoyViewNotifier' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyViewNotifier']]"
		[Register ("setTapjoyViewNotifier", "(Lcom/tapjoy/TapjoyViewNotifier;)V", "")]
		public void SetTapjoyViewNotifier (ITapjoyViewNotifier p0)
		{
			if (id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_ == IntPtr.Zero)
				id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_ = JNIEnv.GetMethodID (class_ref, "setTapjoyViewNotifier", "(Lcom/tapjoy/TapjoyViewNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cache for setVideoCacheCount, an int-to-void call with descriptor "(I)V".
		/// </summary>
		static IntPtr id_setVideoCacheCount_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setVideoCacheCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVideoCacheCount", "(I)V", "")]
		public void SetVideoCacheCount (int p0)
		{
			if (id_setVideoCacheCount_I == IntPtr.Zero)
				id_setVideoCacheCount_I = JNIEnv.GetMethodID (class_ref, "setVideoCacheCount", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_setVideoCacheCount_I, new JValue (p0));
		}

		/// <summary>
		/// Cache for setVideoNotifier. It takes the same notifier type as initVideoAd but uses a
		/// different Java method, so it has its own ID.
		/// </summary>
		static IntPtr id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='setVideoNotifier' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyVideoNotifier']]"
		[Register ("setVideoNotifier", "(Lcom/tapjoy/TapjoyVideoNotifier;)V", "")]
		public void SetVideoNotifier (ITapjoyVideoNotifier p0)
		{
			if (id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_ == IntPtr.Zero)
				id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_ = JNIEnv.GetMethodID (class_ref, "setVideoNotifier", "(Lcom/tapjoy/TapjoyVideoNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_setVideoNotifier_Lcom_tapjoy_TapjoyVideoNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cache for showDailyRewardAd, a no-argument void call.
		/// </summary>
		static IntPtr id_showDailyRewardAd;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='showDailyRewardAd' and count(parameter)=0]"
		[Register ("showDailyRewardAd", "()V", "")]
		public void ShowDailyRewardAd ()
		{
			if (id_showDailyRewardAd == IntPtr.Zero)
				id_showDailyRewardAd = JNIEnv.GetMethodID (class_ref, "showDailyRewardAd", "()V");
			JNIEnv.CallVoidMethod (Handle, id_showDailyRewardAd);
		}
		
		/// <summary>
		/// Cache for showFeaturedAppFullScreenAd, a no-argument void call.
		/// </summary>
		static IntPtr id_showFeaturedAppFullScreenAd;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='showFeaturedAppFullScreenAd' and count(parameter)=0]"
		[Register ("showFeaturedAppFullScreenAd", "()V", "")]
		public void ShowFeaturedAppFullScreenAd ()
		{
			if (id_showFeaturedAppFullScreenAd == IntPtr.Zero)
				id_showFeaturedAppFullScreenAd = JNIEnv.GetMethodID (class_ref, "showFeaturedAppFullScreenAd", "()V");
			JNIEnv.CallVoidMethod (Handle, id_showFeaturedAppFullScreenAd);
		}
		
		/// <summary>
		/// Cache for showFullScreenAd, a no-argument void call.
		/// </summary>
		static IntPtr id_showFullScreenAd;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='showFullScreenAd' and count(parameter)=0]"
		[Register ("showFullScreenAd", "()V", "")]
		public void ShowFullScreenAd ()
		{
			if (id_showFullScreenAd == IntPtr.Zero)
				id_showFullScreenAd = JNIEnv.GetMethodID (class_ref, "showFullScreenAd", "()V");
			JNIEnv.CallVoidMethod (Handle, id_showFullScreenAd);
		}
		
		/// <summary>
		/// Cache for the no-argument showOffers overload. The notifier overload below uses a
		/// separate field because its descriptor differs.
		/// </summary>
		static IntPtr id_showOffers;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='showOffers' and count(parameter)=0]"
		[Register ("showOffers", "()V", "")]
		public void ShowOffers ()
		{
			if (id_showOffers == IntPtr.Zero)
				id_showOffers = JNIEnv.GetMethodID (class_ref, "showOffers", "()V");
			JNIEnv.CallVoidMethod (Handle, id_showOffers);
		}

		/// <summary>
		/// Cache for the showOffers overload that takes a notifier object.
		/// </summary>
		static IntPtr id_showOffers_Lcom_tapjoy_TapjoyOffersNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='showOffers' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyOffersNotifier']]"
		[Register ("showOffers", "(Lcom/tapjoy/TapjoyOffersNotifier;)V", "")]
		public void ShowOffers (ITapjoyOffersNotifier p0)
		{
			if (id_showOffers_Lcom_tapjoy_TapjoyOffersNotifier_ == IntPtr.Zero)
				id_showOffers_Lcom_tapjoy_TapjoyOffersNotifier_ = JNIEnv.GetMethodID (class_ref, "showOffers", "(Lcom/tapjoy/TapjoyOffersNotifier;)V");
			JNIEnv.CallVoidMethod (Handle, id_showOffers_Lcom_tapjoy_TapjoyOffersNotifier_, new JValue (p0));
		}
		
		/// <summary>
		/// Cache for showOffersWithCurrencyID with a String and a boolean
		/// ("(Ljava/lang/String;Z)V").
		/// </summary>
		static IntPtr id_showOffersWithCurrencyID_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='showOffersWithCurrencyID' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("showOffersWithCurrencyID", "(Ljava/lang/String;Z)V", "")]
		public void ShowOffersWithCurrencyID (string p0, bool p1)
		{
			if (id_showOffersWithCurrencyID_Ljava_lang_String_Z == IntPtr.Zero)
				id_showOffersWithCurrencyID_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "showOffersWithCurrencyID", "(Ljava/lang/String;Z)V");
			// Only the String is converted. The bool is packed as a JNI boolean in the second
			// JValue.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_showOffersWithCurrencyID_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		/// <summary>
		/// Cache for the three-parameter form, which adds a notifier after the String and the
		/// boolean.
		/// </summary>
		static IntPtr id_showOffersWithCurrencyID_Ljava_lang_String_ZLcom_tapjoy_TapjoyOffersNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='showOffersWithCurrencyID' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='com.tapjoy.TapjoyOffersNotifier']]"
		[Register ("showOffersWithCurrencyID", "(Ljava/lang/String;ZLcom/tapjoy/TapjoyOffersNotifier;)V", "")]
		public void ShowOffersWithCurrencyID (string p0, bool p1, ITapjoyOffersNotifier p2)
		{
			if (id_showOffersWithCurrencyID_Ljava_lang_String_ZLcom_tapjoy_TapjoyOffersNotifier_ == IntPtr.Zero)
				id_showOffersWithCurrencyID_Ljava_lang_String_ZLcom_tapjoy_TapjoyOffersNotifier_ = JNIEnv.GetMethodID (class_ref, "showOffersWithCurrencyID", "(Ljava/lang/String;ZLcom/tapjoy/TapjoyOffersNotifier;)V");
			// The string reference is created before the call and deleted after it. The bool and
			// the notifier need no cleanup.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_showOffersWithCurrencyID_Ljava_lang_String_ZLcom_tapjoy_TapjoyOffersNotifier_, new JValue (native_p0), new JValue (p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for spendTapPoints: an int and then a notifier, with a void result, matching the
		/// shape of awardTapPoints.
		/// </summary>
		static IntPtr id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnect']/method[@name='spendTapPoints' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.tapjoy.TapjoySpendPointsNotifier']]"
		[Register ("spendTapPoints", "(ILcom/tapjoy/TapjoySpendPointsNotifier;)V", "")]
		public void SpendTapPoints (int p0, ITapjoySpendPointsNotifier p1)
		{
			if (id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_ == IntPtr.Zero)
				id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_ = JNIEnv.GetMethodID (class_ref, "spendTapPoints", "(ILcom/tapjoy/TapjoySpendPointsNotifier;)V");
			// The int goes across as a jint and the notifier as its Java handle. For example,
			// SpendTapPoints(5, n) sends 5 and then n, in that order.
			JNIEnv.CallVoidMethod (Handle, id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_, new JValue (p0), new JValue (p1));
		}
	}
}
