/*
 * Lets C# code use the Java class com/tapjoy/TapjoyConnectCore and its three nested Java classes
 * through JNI. Managed code can read the class's static state, call its static and instance
 * methods, and subclass it. Every member looks up its JNI method ID on first use and keeps it in a
 * static field resolved against class_ref. Instance members then compare GetType() with
 * ThresholdType to choose virtual or nonvirtual dispatch. Strings cross the boundary as JNI local
 * references that the wrapper creates before a call and deletes after it. Overridable members also
 * carry a lazily built delegate and an n_ callback, so a Java call on a managed subclass reaches
 * the C# override.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyConnectCore", DoNotGenerateAcw=true)]
	public class TapjoyConnectCore : global::Java.Lang.Object {

		/// <summary>
		/// JNI class reference for com/tapjoy/TapjoyConnectCore. It stays zero until class_ref
		/// first runs. Declaring it new hides the base field of the same name, so this binding
		/// class keeps its own handle rather than sharing one with Java.Lang.Object.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and every static call in the outer class resolves the Java class
		/// through this property. Passing java_class_handle by ref lets FindClass store the handle
		/// on the first lookup and return the stored one afterwards.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TapjoyConnectCore", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the wrapped Java class ends. Instance
		/// members compare GetType() with ThresholdType. When a managed subclass is involved, they
		/// call the Java method nonvirtually on ThresholdClass instead of dispatching virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returning exactly typeof(TapjoyConnectCore) means an instance of this class takes the
		/// plain virtual JNI path. An instance of any managed subclass makes GetType() differ and
		/// takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TapjoyConnectCore); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from Java and
		/// converted by GetObject, instead of creating a new one. The transfer argument says
		/// whether this wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected TapjoyConnectCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
/* java constructors */
static IntPtr id_ctor_Landroid_content_Context_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/constructor[@name='TapjoyConnectCore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public TapjoyConnectCore (global::Android.Content.Context p0) :
			base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with IntPtr.Zero. A non-zero Handle here therefore means a Java
			// peer was attached during base construction, and the constructor stops so that it
			// does not create a second Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor being called: one android.content.Context
			// argument and a void return. It is used for both creation paths below.
			const string __id = "(Landroid/content/Context;)V";
                

			// A managed subclass has its own Java counterpart type, so the Java object is created
			// from GetType() and the signature rather than from the TapjoyConnectCore constructor
			// ID. If the plain constructor were used, the Java object would be a bare
			// TapjoyConnectCore and Java calls would never reach the subclass overrides.
			if (GetType () != typeof (TapjoyConnectCore)) {
				// StartCreateInstance yields a new local reference. SetHandle takes ownership of
				// it because of TransferLocalRef. FinishCreateInstance reads Handle, so it can
				// only run after SetHandle. It passes the same Context argument p0 again.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, new JValue (p0));
				return;
			}

			// Exact-type path: the constructor's method ID is found once under the name "<init>"
			// and kept in the static field. Later constructions skip that lookup.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object already stored in Handle, using the cached
			// constructor ID and the class_ref it was resolved against.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		static IntPtr id_getAndroidID;
		/// <summary>
		/// Static, so it needs no instance. Each read calls getAndroidID on the Java class again,
		/// and only the method ID is kept on the managed side, never the returned string.
		/// </summary>
		public static unsafe string AndroidID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getAndroidID' and count(parameter)=0]"
			[Register ("getAndroidID", "()Ljava/lang/String;", "GetGetAndroidIDHandler")]
			get {
				if (id_getAndroidID == IntPtr.Zero)
					id_getAndroidID = JNIEnv.GetStaticMethodID (class_ref, "getAndroidID", "()Ljava/lang/String;");
				// The java.lang.String comes back as a JNI local reference. TransferLocalRef lets
				// GetString copy its text into a managed string and release that reference in the
				// same step.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getAndroidID), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAppID;
		/// <summary>
		/// Follows the AndroidID pattern. Each read is a fresh static call, so two reads can differ
		/// if the Java side changes the value in between.
		/// </summary>
		public static unsafe string AppID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getAppID' and count(parameter)=0]"
			[Register ("getAppID", "()Ljava/lang/String;", "GetGetAppIDHandler")]
			get {
				if (id_getAppID == IntPtr.Zero)
					id_getAppID = JNIEnv.GetStaticMethodID (class_ref, "getAppID", "()Ljava/lang/String;");
				// The result is converted exactly like AndroidID. The local reference returned by
				// CallStaticObjectMethod is released during conversion.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getAppID), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCarrierName;
		public static unsafe string CarrierName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getCarrierName' and count(parameter)=0]"
			[Register ("getCarrierName", "()Ljava/lang/String;", "GetGetCarrierNameHandler")]
			get {
				if (id_getCarrierName == IntPtr.Zero)
					id_getCarrierName = JNIEnv.GetStaticMethodID (class_ref, "getCarrierName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getCarrierName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getConnectionSubType;
		/// <summary>
		/// ConnectionSubType and ConnectionType are separate static calls. Reading both is not a
		/// single operation on the Java side, so the two values can come from different moments.
		/// </summary>
		public static unsafe string ConnectionSubType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getConnectionSubType' and count(parameter)=0]"
			[Register ("getConnectionSubType", "()Ljava/lang/String;", "GetGetConnectionSubTypeHandler")]
			get {
				if (id_getConnectionSubType == IntPtr.Zero)
					id_getConnectionSubType = JNIEnv.GetStaticMethodID (class_ref, "getConnectionSubType", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getConnectionSubType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getConnectionType;
		public static unsafe string ConnectionType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getConnectionType' and count(parameter)=0]"
			[Register ("getConnectionType", "()Ljava/lang/String;", "GetGetConnectionTypeHandler")]
			get {
				if (id_getConnectionType == IntPtr.Zero)
					id_getConnectionType = JNIEnv.GetStaticMethodID (class_ref, "getConnectionType", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getConnectionType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getContext;
		/// <summary>
		/// Unlike the string getters, the result is a Java object. GetObject returns a managed
		/// Context for the returned reference, and TransferLocalRef hands ownership of that local
		/// reference to GetObject.
		/// </summary>
		public static unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetStaticMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate that lets Java reach a managed override of the currency multiplier getter. It
		/// stays null until GetGetCurrencyMultiplierHandler first builds it.
		/// </summary>
		static Delegate cb_getCurrencyMultiplier;
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute on CurrencyMultiplier's getter names this method. The runtime
		/// asks for it when binding a managed subclass, so that Java's getCurrencyMultiplier runs
		/// n_GetCurrencyMultiplier. Later requests return the delegate stored in
		/// cb_getCurrencyMultiplier.
		/// </summary>
		static Delegate GetGetCurrencyMultiplierHandler ()
		{
			if (cb_getCurrencyMultiplier == null)
				cb_getCurrencyMultiplier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCurrencyMultiplier);
			return cb_getCurrencyMultiplier;
		}

		/// <summary>
		/// Entry point from Java. native__this is mapped to its managed wrapper with DoNotTransfer
		/// because the reference still belongs to the Java caller. The virtual property is then
		/// read, so a subclass override supplies the float.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static float n_GetCurrencyMultiplier (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrencyMultiplier;
		}
#pragma warning disable 0169
		static Delegate cb_setCurrencyMultiplier_F;
#pragma warning restore 0169

		/// <summary>
		/// Builds, on first request, the delegate that the setter's Register attribute names, and
		/// returns it on every later request.
		/// </summary>
		static Delegate GetSetCurrencyMultiplier_FHandler ()
		{
			if (cb_setCurrencyMultiplier_F == null)
				cb_setCurrencyMultiplier_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetCurrencyMultiplier_F);
			return cb_setCurrencyMultiplier_F;
		}

		/// <summary>
		/// Mirror of the getter callback. The float from Java is stored through the virtual setter,
		/// so a managed override sees the value before anything else does.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static void n_SetCurrencyMultiplier_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CurrencyMultiplier = p0;
		}
		static IntPtr id_getCurrencyMultiplier;
		static IntPtr id_setCurrencyMultiplier_F;
		/// <summary>
		/// Instance property of the Java object behind Handle. The getter and setter each look up
		/// and cache their own method ID, so using only one of them never resolves the other.
		/// </summary>
		public virtual unsafe float CurrencyMultiplier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getCurrencyMultiplier' and count(parameter)=0]"
			[Register ("getCurrencyMultiplier", "()F", "GetGetCurrencyMultiplierHandler")]
			get {
				if (id_getCurrencyMultiplier == IntPtr.Zero)
					id_getCurrencyMultiplier = JNIEnv.GetMethodID (class_ref, "getCurrencyMultiplier", "()F");
				// Exact type: a normal virtual call. Subclass: a nonvirtual call on ThresholdClass
				// runs the Java class's own getter. A virtual call here would be routed back
				// through n_GetCurrencyMultiplier to the managed override and recurse if that
				// override reads base.CurrencyMultiplier.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_getCurrencyMultiplier);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, id_getCurrencyMultiplier);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='setCurrencyMultiplier' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setCurrencyMultiplier", "(F)V", "GetSetCurrencyMultiplier_FHandler")]
			set {
				if (id_setCurrencyMultiplier_F == IntPtr.Zero)
					id_setCurrencyMultiplier_F = JNIEnv.GetMethodID (class_ref, "setCurrencyMultiplier", "(F)V");
				// The float travels by value inside a JValue, so no local reference is created and
				// the finally block has nothing to release.
				try {

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCurrencyMultiplier_F, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCurrencyMultiplier_F, new JValue (value));
				} finally {
				}
			}
		}

		static IntPtr id_getDeviceID;
		/// <summary>
		/// Another static string read. It is converted and released the same way as AndroidID, and
		/// nothing is cached between reads.
		/// </summary>
		public static unsafe string DeviceID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getDeviceID' and count(parameter)=0]"
			[Register ("getDeviceID", "()Ljava/lang/String;", "GetGetDeviceIDHandler")]
			get {
				if (id_getDeviceID == IntPtr.Zero)
					id_getDeviceID = JNIEnv.GetStaticMethodID (class_ref, "getDeviceID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getDeviceID), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDeviceScreenDensityScale;
		/// <summary>
		/// A primitive float comes straight back from CallStaticFloatMethod, so there is no
		/// reference to convert or release.
		/// </summary>
		public static unsafe float DeviceScreenDensityScale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getDeviceScreenDensityScale' and count(parameter)=0]"
			[Register ("getDeviceScreenDensityScale", "()F", "GetGetDeviceScreenDensityScaleHandler")]
			get {
				if (id_getDeviceScreenDensityScale == IntPtr.Zero)
					id_getDeviceScreenDensityScale = JNIEnv.GetStaticMethodID (class_ref, "getDeviceScreenDensityScale", "()F");
				return JNIEnv.CallStaticFloatMethod (class_ref, id_getDeviceScreenDensityScale);
			}
		}

		static IntPtr id_getGenericURLParams;
		/// <summary>
		/// The java.util.Map result is exposed as IDictionary&lt;string,string&gt; by
		/// JavaDictionary.FromJniHandle. TransferLocalRef gives that helper ownership of the local
		/// reference. Each read calls the Java getter again.
		/// </summary>
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> GenericURLParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getGenericURLParams' and count(parameter)=0]"
			[Register ("getGenericURLParams", "()Ljava/util/Map;", "GetGetGenericURLParamsHandler")]
			get {
				if (id_getGenericURLParams == IntPtr.Zero)
					id_getGenericURLParams = JNIEnv.GetStaticMethodID (class_ref, "getGenericURLParams", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getGenericURLParams), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getHostURL;
		static IntPtr id_setHostURL_Ljava_lang_String_;
		/// <summary>
		/// Static read-write property. Each accessor resolves its own static method ID on first
		/// use, and the setter sends value as a new Java string.
		/// </summary>
		public static unsafe string HostURL {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getHostURL' and count(parameter)=0]"
			[Register ("getHostURL", "()Ljava/lang/String;", "GetGetHostURLHandler")]
			get {
				if (id_getHostURL == IntPtr.Zero)
					id_getHostURL = JNIEnv.GetStaticMethodID (class_ref, "getHostURL", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getHostURL), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='setHostURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setHostURL", "(Ljava/lang/String;)V", "GetSetHostURL_Ljava_lang_String_Handler")]
			set {
				if (id_setHostURL_Ljava_lang_String_ == IntPtr.Zero)
					id_setHostURL_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setHostURL", "(Ljava/lang/String;)V");
				// NewString creates a local reference for value. The try/finally deletes it
				// whether the Java call returns normally or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A one-slot JValue array on the stack holds the string reference. It lives
					// only as long as this setter runs, which covers the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallStaticVoidMethod  (class_ref, id_setHostURL_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_getInstance;
		/// <summary>
		/// Returns what Java's getInstance gives back, wrapped as a TapjoyConnectCore. The local
		/// reference is handed to GetObject through TransferLocalRef.
		/// </summary>
		public static unsafe global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/tapjoy/TapjoyConnectCore;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/tapjoy/TapjoyConnectCore;");
				return global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_isInitialized;
#pragma warning restore 0169

		/// <summary>
		/// Supplies, and on first use creates, the delegate that binds Java's isInitialized to
		/// n_IsInitialized for managed subclasses.
		/// </summary>
		static Delegate GetIsInitializedHandler ()
		{
			if (cb_isInitialized == null)
				cb_isInitialized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInitialized);
			return cb_isInitialized;
		}

		/// <summary>
		/// Java's isInitialized on a managed subclass lands here. The answer comes from the virtual
		/// IsInitialized property, so an override decides it.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static bool n_IsInitialized (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInitialized;
		}
		static IntPtr id_isInitialized;
		/// <summary>
		/// Unlike the static getters, this asks one particular object, so it needs a valid Handle.
		/// The Java boolean is returned by CallBooleanMethod or CallNonvirtualBooleanMethod, chosen
		/// by the usual type comparison.
		/// </summary>
		public virtual unsafe bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='isInitialized' and count(parameter)=0]"
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				if (id_isInitialized == IntPtr.Zero)
					id_isInitialized = JNIEnv.GetMethodID (class_ref, "isInitialized", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isInitialized);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_isInitialized);
			}
		}

		static IntPtr id_getMacAddress;
		/// <summary>
		/// A static string read with the same conversion and release as AndroidID.
		/// </summary>
		public static unsafe string MacAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getMacAddress' and count(parameter)=0]"
			[Register ("getMacAddress", "()Ljava/lang/String;", "GetGetMacAddressHandler")]
			get {
				if (id_getMacAddress == IntPtr.Zero)
					id_getMacAddress = JNIEnv.GetStaticMethodID (class_ref, "getMacAddress", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getMacAddress), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getOfflineLogs;
		/// <summary>
		/// Values are typed object because this wrapper does not narrow the Java map's value type.
		/// Callers have to cast each entry themselves.
		/// </summary>
		public static unsafe global::System.Collections.Generic.IDictionary<string, object> OfflineLogs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getOfflineLogs' and count(parameter)=0]"
			[Register ("getOfflineLogs", "()Ljava/util/Map;", "GetGetOfflineLogsHandler")]
			get {
				if (id_getOfflineLogs == IntPtr.Zero)
					id_getOfflineLogs = JNIEnv.GetStaticMethodID (class_ref, "getOfflineLogs", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, object>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getOfflineLogs), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getRedirectDomain;
		/// <summary>
		/// A static string read. Each access calls getRedirectDomain on the Java class again.
		/// </summary>
		public static unsafe string RedirectDomain {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getRedirectDomain' and count(parameter)=0]"
			[Register ("getRedirectDomain", "()Ljava/lang/String;", "GetGetRedirectDomainHandler")]
			get {
				if (id_getRedirectDomain == IntPtr.Zero)
					id_getRedirectDomain = JNIEnv.GetStaticMethodID (class_ref, "getRedirectDomain", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getRedirectDomain), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSecretKey;
		/// <summary>
		/// A static string read like the others. The returned text is whatever the Java side
		/// currently holds, and none of it is kept here.
		/// </summary>
		public static unsafe string SecretKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getSecretKey' and count(parameter)=0]"
			[Register ("getSecretKey", "()Ljava/lang/String;", "GetGetSecretKeyHandler")]
			get {
				if (id_getSecretKey == IntPtr.Zero)
					id_getSecretKey = JNIEnv.GetStaticMethodID (class_ref, "getSecretKey", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getSecretKey), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getSerial;
#pragma warning restore 0169

		/// <summary>
		/// Creates, on first request, the delegate that maps Java's getSerial to n_GetSerial for
		/// managed subclasses.
		/// </summary>
		static Delegate GetGetSerialHandler ()
		{
			if (cb_getSerial == null)
				cb_getSerial = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerial);
			return cb_getSerial;
		}

		/// <summary>
		/// This is the only callback here that returns a reference. The override's string is turned
		/// into a new Java string, and that local reference goes back to the calling Java code as
		/// the method result.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static IntPtr n_GetSerial (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Serial);
		}
		static IntPtr id_getSerial;
		/// <summary>
		/// Instance getter. On both dispatch paths the returned Java string reference is released
		/// by GetString after conversion.
		/// </summary>
		public virtual unsafe string Serial {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getSerial' and count(parameter)=0]"
			[Register ("getSerial", "()Ljava/lang/String;", "GetGetSerialHandler")]
			get {
				if (id_getSerial == IntPtr.Zero)
					id_getSerial = JNIEnv.GetMethodID (class_ref, "getSerial", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSerial), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSerial), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSha1MacAddress;
		/// <summary>
		/// A static string read. It resolves getSha1MacAddress once and converts each result like
		/// AndroidID.
		/// </summary>
		public static unsafe string Sha1MacAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getSha1MacAddress' and count(parameter)=0]"
			[Register ("getSha1MacAddress", "()Ljava/lang/String;", "GetGetSha1MacAddressHandler")]
			get {
				if (id_getSha1MacAddress == IntPtr.Zero)
					id_getSha1MacAddress = JNIEnv.GetStaticMethodID (class_ref, "getSha1MacAddress", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getSha1MacAddress), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSha2DeviceID;
		/// <summary>
		/// A static string read. It resolves getSha2DeviceID once and converts each result like
		/// AndroidID.
		/// </summary>
		public static unsafe string Sha2DeviceID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getSha2DeviceID' and count(parameter)=0]"
			[Register ("getSha2DeviceID", "()Ljava/lang/String;", "GetGetSha2DeviceIDHandler")]
			get {
				if (id_getSha2DeviceID == IntPtr.Zero)
					id_getSha2DeviceID = JNIEnv.GetStaticMethodID (class_ref, "getSha2DeviceID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getSha2DeviceID), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTimeStampAndVerifierParams;
		/// <summary>
		/// Map result wrapped as IDictionary&lt;string,string&gt;, like GenericURLParams. Each read
		/// is a new call to the Java getter.
		/// </summary>
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> TimeStampAndVerifierParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getTimeStampAndVerifierParams' and count(parameter)=0]"
			[Register ("getTimeStampAndVerifierParams", "()Ljava/util/Map;", "GetGetTimeStampAndVerifierParamsHandler")]
			get {
				if (id_getTimeStampAndVerifierParams == IntPtr.Zero)
					id_getTimeStampAndVerifierParams = JNIEnv.GetStaticMethodID (class_ref, "getTimeStampAndVerifierParams", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getTimeStampAndVerifierParams), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getURLParams;
		/// <summary>
		/// Map result wrapped as IDictionary&lt;string,string&gt;. Each access builds a new wrapper
		/// around the Map that the Java getter returns.
		/// </summary>
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> URLParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getURLParams' and count(parameter)=0]"
			[Register ("getURLParams", "()Ljava/util/Map;", "GetGetURLParamsHandler")]
			get {
				if (id_getURLParams == IntPtr.Zero)
					id_getURLParams = JNIEnv.GetStaticMethodID (class_ref, "getURLParams", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getURLParams), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getUserID;
		static IntPtr id_setUserID_Ljava_lang_String_;
		/// <summary>
		/// Static read-write string. The getter and setter use separate cached method IDs, and the
		/// setter releases its temporary Java string in finally.
		/// </summary>
		public static unsafe string UserID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getUserID' and count(parameter)=0]"
			[Register ("getUserID", "()Ljava/lang/String;", "GetGetUserIDHandler")]
			get {
				if (id_getUserID == IntPtr.Zero)
					id_getUserID = JNIEnv.GetStaticMethodID (class_ref, "getUserID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getUserID), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='setUserID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUserID", "(Ljava/lang/String;)V", "GetSetUserID_Ljava_lang_String_Handler")]
			set {
				if (id_setUserID_Ljava_lang_String_ == IntPtr.Zero)
					id_setUserID_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setUserID", "(Ljava/lang/String;)V");
				// The local reference for value is deleted in finally below, so it is released
				// even if setUserID throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallStaticVoidMethod  (class_ref, id_setUserID_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_getVideoParams;
		/// <summary>
		/// Map result wrapped as IDictionary&lt;string,string&gt;, obtained with a fresh static
		/// call on each read.
		/// </summary>
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> VideoParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getVideoParams' and count(parameter)=0]"
			[Register ("getVideoParams", "()Ljava/util/Map;", "GetGetVideoParamsHandler")]
			get {
				if (id_getVideoParams == IntPtr.Zero)
					id_getVideoParams = JNIEnv.GetStaticMethodID (class_ref, "getVideoParams", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getVideoParams), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_actionComplete_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Builds, on first request, the delegate for ActionComplete's Register handler name. It is
		/// needed only when a managed subclass overrides ActionComplete.
		/// </summary>
		static Delegate GetActionComplete_Ljava_lang_String_Handler ()
		{
			if (cb_actionComplete_Ljava_lang_String_ == null)
				cb_actionComplete_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ActionComplete_Ljava_lang_String_);
			return cb_actionComplete_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument from Java is read with DoNotTransfer because the reference belongs
		/// to the Java caller's frame. Only its text is copied before the virtual ActionComplete
		/// runs.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static void n_ActionComplete_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActionComplete (p0);
		}
		/// <summary>
		/// Method ID for actionComplete. ActionComplete converts p0 to a Java string, calls the
		/// method on this object by the usual dispatch rule, and deletes the string reference in
		/// finally, so it is released on success and on exception.
		/// </summary>
		static IntPtr id_actionComplete_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='actionComplete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("actionComplete", "(Ljava/lang/String;)V", "GetActionComplete_Ljava_lang_String_Handler")]
		public virtual unsafe void ActionComplete (string p0)
		{
			if (id_actionComplete_Ljava_lang_String_ == IntPtr.Zero)
				id_actionComplete_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "actionComplete", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_actionComplete_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_actionComplete_Ljava_lang_String_, new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate cb_appPause;
#pragma warning restore 0169

		/// <summary>
		/// Builds, on first request, the delegate that binds Java's appPause to n_AppPause for
		/// managed subclasses.
		/// </summary>
		static Delegate GetAppPauseHandler ()
		{
			if (cb_appPause == null)
				cb_appPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AppPause);
			return cb_appPause;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static void n_AppPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AppPause ();
		}
		/// <summary>
		/// Method ID for appPause. AppPause takes no arguments, so no local reference is created
		/// and its finally block is empty.
		/// </summary>
		static IntPtr id_appPause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='appPause' and count(parameter)=0]"
		[Register ("appPause", "()V", "GetAppPauseHandler")]
		public virtual unsafe void AppPause ()
		{
			if (id_appPause == IntPtr.Zero)
				id_appPause = JNIEnv.GetMethodID (class_ref, "appPause", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_appPause);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_appPause);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_appResume;
#pragma warning restore 0169

		/// <summary>
		/// Builds, on first request, the delegate that binds Java's appResume to n_AppResume for
		/// managed subclasses.
		/// </summary>
		static Delegate GetAppResumeHandler ()
		{
			if (cb_appResume == null)
				cb_appResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AppResume);
			return cb_appResume;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static void n_AppResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AppResume ();
		}
		/// <summary>
		/// Method ID for appResume. AppResume has the same shape as AppPause: no arguments,
		/// dispatch by type comparison, nothing to release.
		/// </summary>
		static IntPtr id_appResume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='appResume' and count(parameter)=0]"
		[Register ("appResume", "()V", "GetAppResumeHandler")]
		public virtual unsafe void AppResume ()
		{
			if (id_appResume == IntPtr.Zero)
				id_appResume = JNIEnv.GetMethodID (class_ref, "appResume", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_appResume);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_appResume);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_callConnect;
#pragma warning restore 0169

		/// <summary>
		/// Builds, on first request, the delegate through which Java's callConnect reaches a
		/// managed override of CallConnect.
		/// </summary>
		static Delegate GetCallConnectHandler ()
		{
			if (cb_callConnect == null)
				cb_callConnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CallConnect);
			return cb_callConnect;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static void n_CallConnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallConnect ();
		}
		/// <summary>
		/// Method ID for callConnect. CallConnect is an argument-free instance call, and subclasses
		/// reach the Java implementation through the nonvirtual branch.
		/// </summary>
		static IntPtr id_callConnect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='callConnect' and count(parameter)=0]"
		[Register ("callConnect", "()V", "GetCallConnectHandler")]
		public virtual unsafe void CallConnect ()
		{
			if (id_callConnect == IntPtr.Zero)
				id_callConnect = JNIEnv.GetMethodID (class_ref, "callConnect", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_callConnect);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_callConnect);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_detectApplication_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetDetectApplication_Ljava_lang_String_Handler ()
		{
			if (cb_detectApplication_Ljava_lang_String_ == null)
				cb_detectApplication_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DetectApplication_Ljava_lang_String_);
			return cb_detectApplication_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's detectApplication on a managed subclass lands here. The string is copied without
		/// taking ownership, and the override's bool becomes the JNI return value.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static bool n_DetectApplication_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DetectApplication (p0);
			return __ret;
		}
		/// <summary>
		/// Method ID for detectApplication. DetectApplication is protected, so only subclasses can
		/// call it. Its result is captured in __rm inside try and returned after finally has
		/// deleted the local string reference.
		/// </summary>
		static IntPtr id_detectApplication_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='detectApplication' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("detectApplication", "(Ljava/lang/String;)Z", "GetDetectApplication_Ljava_lang_String_Handler")]
		protected virtual unsafe bool DetectApplication (string p0)
		{
			if (id_detectApplication_Ljava_lang_String_ == IntPtr.Zero)
				id_detectApplication_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "detectApplication", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __rm;
			try {
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_detectApplication_Ljava_lang_String_, new JValue (native_p0));
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_detectApplication_Ljava_lang_String_, new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

#pragma warning disable 0169
		static Delegate cb_detectCapability_Ljava_lang_String_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetDetectCapability_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_detectCapability_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_detectCapability_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DetectCapability_Ljava_lang_String_Ljava_lang_String_);
			return cb_detectCapability_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string arguments are read with DoNotTransfer, in the order p0 then p1, before the
		/// override runs.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static bool n_DetectCapability_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DetectCapability (p0, p1);
			return __ret;
		}
		/// <summary>
		/// Method ID for detectCapability. DetectCapability needs two local references and a
		/// two-slot argument array. Slot 0 holds p0 and slot 1 holds p1, matching the parameter
		/// order in the JNI signature, and both references are deleted in finally.
		/// </summary>
		static IntPtr id_detectCapability_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='detectCapability' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("detectCapability", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetDetectCapability_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe bool DetectCapability (string p0, string p1)
		{
			if (id_detectCapability_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_detectCapability_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "detectCapability", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __rm;
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_detectCapability_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_detectCapability_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rm;
		}

#pragma warning disable 0169
		static Delegate cb_detectSharingApplication_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetDetectSharingApplication_Ljava_lang_String_Handler ()
		{
			if (cb_detectSharingApplication_Ljava_lang_String_ == null)
				cb_detectSharingApplication_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DetectSharingApplication_Ljava_lang_String_);
			return cb_detectSharingApplication_Ljava_lang_String_;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static bool n_DetectSharingApplication_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DetectSharingApplication (p0);
			return __ret;
		}
		/// <summary>
		/// Method ID for detectSharingApplication. DetectSharingApplication is protected and has
		/// the same one-string, bool-returning shape as DetectApplication, with the same release of
		/// the local reference before returning.
		/// </summary>
		static IntPtr id_detectSharingApplication_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='detectSharingApplication' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("detectSharingApplication", "(Ljava/lang/String;)Z", "GetDetectSharingApplication_Ljava_lang_String_Handler")]
		protected virtual unsafe bool DetectSharingApplication (string p0)
		{
			if (id_detectSharingApplication_Ljava_lang_String_ == IntPtr.Zero)
				id_detectSharingApplication_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "detectSharingApplication", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __rm;
			try {
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_detectSharingApplication_Ljava_lang_String_, new JValue (native_p0));
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_detectSharingApplication_Ljava_lang_String_, new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

#pragma warning disable 0169
		static Delegate cb_detectStore_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetDetectStore_Ljava_lang_String_Handler ()
		{
			if (cb_detectStore_Ljava_lang_String_ == null)
				cb_detectStore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DetectStore_Ljava_lang_String_);
			return cb_detectStore_Ljava_lang_String_;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static bool n_DetectStore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DetectStore (p0);
			return __ret;
		}
		/// <summary>
		/// Method ID for detectStore. DetectStore is protected, passes p0 as a Java string, and
		/// returns the Java boolean after finally has released that string.
		/// </summary>
		static IntPtr id_detectStore_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='detectStore' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("detectStore", "(Ljava/lang/String;)Z", "GetDetectStore_Ljava_lang_String_Handler")]
		protected virtual unsafe bool DetectStore (string p0)
		{
			if (id_detectStore_Ljava_lang_String_ == IntPtr.Zero)
				id_detectStore_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "detectStore", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __rm;
			try {
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_detectStore_Ljava_lang_String_, new JValue (native_p0));
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_detectStore_Ljava_lang_String_, new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

#pragma warning disable 0169
		static Delegate cb_enablePaidAppWithActionID_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetEnablePaidAppWithActionID_Ljava_lang_String_Handler ()
		{
			if (cb_enablePaidAppWithActionID_Ljava_lang_String_ == null)
				cb_enablePaidAppWithActionID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnablePaidAppWithActionID_Ljava_lang_String_);
			return cb_enablePaidAppWithActionID_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java's enablePaidAppWithActionID on a managed subclass. The string is
		/// copied and handed to the virtual method.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static void n_EnablePaidAppWithActionID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EnablePaidAppWithActionID (p0);
		}
		/// <summary>
		/// Method ID for enablePaidAppWithActionID. EnablePaidAppWithActionID converts p0 to a Java
		/// string that is deleted in finally after the call on this object.
		/// </summary>
		static IntPtr id_enablePaidAppWithActionID_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='enablePaidAppWithActionID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("enablePaidAppWithActionID", "(Ljava/lang/String;)V", "GetEnablePaidAppWithActionID_Ljava_lang_String_Handler")]
		public virtual unsafe void EnablePaidAppWithActionID (string p0)
		{
			if (id_enablePaidAppWithActionID_Ljava_lang_String_ == IntPtr.Zero)
				id_enablePaidAppWithActionID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "enablePaidAppWithActionID", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enablePaidAppWithActionID_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_enablePaidAppWithActionID_Ljava_lang_String_, new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for getAwardPointsVerifier. The empty handler name in the Register attribute
		/// means GetAwardPointsVerifier is a static call with no managed override. Arguments follow
		/// the signature order J, I, String: slot 0 takes long p0, slot 1 takes int p1, and slot 2
		/// takes the local reference made from p2. Only p2 needs releasing.
		/// </summary>
		static IntPtr id_getAwardPointsVerifier_JILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getAwardPointsVerifier' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("getAwardPointsVerifier", "(JILjava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetAwardPointsVerifier (long p0, int p1, string p2)
		{
			if (id_getAwardPointsVerifier_JILjava_lang_String_ == IntPtr.Zero)
				id_getAwardPointsVerifier_JILjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getAwardPointsVerifier", "(JILjava/lang/String;)Ljava/lang/String;");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			string __ret;
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// Two references are involved: the result reference is released by GetString during
			// conversion, and the argument reference native_p2 is deleted on the next line.
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAwardPointsVerifier_JILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Method ID for getConnectFlagValue. GetConnectFlagValue sends p0 as a Java string and
		/// returns the Java string result converted to managed text. The argument reference is
		/// deleted after conversion.
		/// </summary>
		static IntPtr id_getConnectFlagValue_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='getConnectFlagValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getConnectFlagValue", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetConnectFlagValue (string p0)
		{
			if (id_getConnectFlagValue_Ljava_lang_String_ == IntPtr.Zero)
				id_getConnectFlagValue_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getConnectFlagValue", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getConnectFlagValue_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_release;
#pragma warning restore 0169

		/// <summary>
		/// Builds, on first request, the delegate that binds Java's release to n_Release for
		/// managed subclasses.
		/// </summary>
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
		/// <summary>
		/// Method ID for release. Release calls the method on this object only. Like the other
		/// instance calls, it relies on Handle being set.
		/// </summary>
		static IntPtr id_release;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_release);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_release);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for removeOfflineLog. RemoveOfflineLog is a static call with one string
		/// argument. It creates a local reference for p0 and deletes it once the call returns.
		/// </summary>
		static IntPtr id_removeOfflineLog_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='removeOfflineLog' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeOfflineLog", "(Ljava/lang/String;)V", "")]
		public static unsafe void RemoveOfflineLog (string p0)
		{
			if (id_removeOfflineLog_Ljava_lang_String_ == IntPtr.Zero)
				id_removeOfflineLog_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "removeOfflineLog", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_removeOfflineLog_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Method ID for the three-argument requestTapjoyConnect. The Context goes in as its
		/// existing Java reference through JValue(p0), so only the two strings need new local
		/// references that are deleted afterwards.
		/// </summary>
		static IntPtr id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='requestTapjoyConnect' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void RequestTapjoyConnect (global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID for the four-argument overload. The Hashtable is already a Java object, so it
		/// is passed by its handle like the Context, and only p1 and p2 are created and released
		/// here.
		/// </summary>
		static IntPtr id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='requestTapjoyConnect' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Hashtable&lt;java.lang.String, ?&gt;']]"
		[Register ("requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Hashtable;)V", "")]
		public static unsafe void RequestTapjoyConnect (global::Android.Content.Context p0, string p1, string p2, global::Java.Util.Hashtable p3)
		{
			if (id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_ == IntPtr.Zero)
				id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_ = JNIEnv.GetStaticMethodID (class_ref, "requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Hashtable;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID for the five-argument overload. p4 is an interface wrapper, and JValue takes
		/// its Java handle, so the Java side receives the implementing object itself. The argument
		/// array grows to five slots in signature order.
		/// </summary>
		static IntPtr id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_Lcom_tapjoy_TapjoyConnectNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='requestTapjoyConnect' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.Hashtable&lt;java.lang.String, ?&gt;'] and parameter[5][@type='com.tapjoy.TapjoyConnectNotifier']]"
		[Register ("requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Hashtable;Lcom/tapjoy/TapjoyConnectNotifier;)V", "")]
		public static unsafe void RequestTapjoyConnect (global::Android.Content.Context p0, string p1, string p2, global::Java.Util.Hashtable p3, global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyConnectNotifier p4)
		{
			if (id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_Lcom_tapjoy_TapjoyConnectNotifier_ == IntPtr.Zero)
				id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_Lcom_tapjoy_TapjoyConnectNotifier_ = JNIEnv.GetStaticMethodID (class_ref, "requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Hashtable;Lcom/tapjoy/TapjoyConnectNotifier;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_requestTapjoyConnect_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_util_Hashtable_Lcom_tapjoy_TapjoyConnectNotifier_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Method ID for saveOfflineLog. SaveOfflineLog is a static call whose only allocation is
		/// the local reference for p0, deleted after the call.
		/// </summary>
		static IntPtr id_saveOfflineLog_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='saveOfflineLog' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveOfflineLog", "(Ljava/lang/String;)V", "")]
		public static unsafe void SaveOfflineLog (string p0)
		{
			if (id_saveOfflineLog_Ljava_lang_String_ == IntPtr.Zero)
				id_saveOfflineLog_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "saveOfflineLog", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_saveOfflineLog_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Method ID for sendOfflineLogs. SendOfflineLogs has no arguments, so it is a bare static
		/// void call with nothing to release.
		/// </summary>
		static IntPtr id_sendOfflineLogs;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='sendOfflineLogs' and count(parameter)=0]"
		[Register ("sendOfflineLogs", "()V", "")]
		public static unsafe void SendOfflineLogs ()
		{
			if (id_sendOfflineLogs == IntPtr.Zero)
				id_sendOfflineLogs = JNIEnv.GetStaticMethodID (class_ref, "sendOfflineLogs", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_sendOfflineLogs);
		}

		/// <summary>
		/// Method ID for setPlugin. SetPlugin passes one string to a static Java method and deletes
		/// the temporary reference afterwards.
		/// </summary>
		static IntPtr id_setPlugin_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='setPlugin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPlugin", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetPlugin (string p0)
		{
			if (id_setPlugin_Ljava_lang_String_ == IntPtr.Zero)
				id_setPlugin_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setPlugin", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setPlugin_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Method ID for setSDKType. SetSDKType has the same shape as SetPlugin: one string
		/// converted, passed and released.
		/// </summary>
		static IntPtr id_setSDKType_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='setSDKType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSDKType", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetSDKType (string p0)
		{
			if (id_setSDKType_Ljava_lang_String_ == IntPtr.Zero)
				id_setSDKType_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setSDKType", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setSDKType_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		static Delegate cb_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_;
#pragma warning restore 0169

		/// <summary>
		/// Builds, on first request, the delegate that binds Java's setTapjoyViewNotifier to
		/// n_SetTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_.
		/// </summary>
		static Delegate GetSetTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_Handler ()
		{
			if (cb_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_ == null)
				cb_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_);
			return cb_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_;
		}

		/// <summary>
		/// The notifier handle from Java is wrapped as ITapjoyViewNotifier with DoNotTransfer
		/// before the managed override receives it.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static void n_SetTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyViewNotifier p0 = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyViewNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTapjoyViewNotifier (p0);
		}
		/// <summary>
		/// Method ID for setTapjoyViewNotifier. SetTapjoyViewNotifier passes the notifier's
		/// existing Java handle, so no new reference is created and the finally block releases
		/// nothing.
		/// </summary>
		static IntPtr id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='setTapjoyViewNotifier' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyViewNotifier']]"
		[Register ("setTapjoyViewNotifier", "(Lcom/tapjoy/TapjoyViewNotifier;)V", "GetSetTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_Handler")]
		public virtual unsafe void SetTapjoyViewNotifier (global::Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyViewNotifier p0)
		{
			if (id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_ == IntPtr.Zero)
				id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_ = JNIEnv.GetMethodID (class_ref, "setTapjoyViewNotifier", "(Lcom/tapjoy/TapjoyViewNotifier;)V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setTapjoyViewNotifier_Lcom_tapjoy_TapjoyViewNotifier_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Method ID for setVideoEnabled. SetVideoEnabled places the bool in a JValue, where it
		/// becomes a JNI boolean. No reference is involved.
		/// </summary>
		static IntPtr id_setVideoEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='setVideoEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setVideoEnabled", "(Z)V", "")]
		public static unsafe void SetVideoEnabled (bool p0)
		{
			if (id_setVideoEnabled_Z == IntPtr.Zero)
				id_setVideoEnabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setVideoEnabled", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setVideoEnabled_Z, __args);
		}

		/// <summary>
		/// Method ID for setVideoIDs. SetVideoIDs sends one string as a temporary Java string and
		/// deletes it after the static call.
		/// </summary>
		static IntPtr id_setVideoIDs_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='setVideoIDs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setVideoIDs", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetVideoIDs (string p0)
		{
			if (id_setVideoIDs_Ljava_lang_String_ == IntPtr.Zero)
				id_setVideoIDs_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setVideoIDs", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setVideoIDs_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Method ID for viewDidClose. ViewDidClose passes int p0 by value in a one-slot array.
		/// ViewDidOpen, ViewWillClose and ViewWillOpen below have the same shape, each with its own
		/// cached method ID.
		/// </summary>
		static IntPtr id_viewDidClose_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='viewDidClose' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("viewDidClose", "(I)V", "")]
		public static unsafe void ViewDidClose (int p0)
		{
			if (id_viewDidClose_I == IntPtr.Zero)
				id_viewDidClose_I = JNIEnv.GetStaticMethodID (class_ref, "viewDidClose", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_viewDidClose_I, __args);
		}

		/// <summary>
		/// Method ID for viewDidOpen. Only the method name differs from ViewDidClose. The int is
		/// copied into the JValue, so nothing is released.
		/// </summary>
		static IntPtr id_viewDidOpen_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='viewDidOpen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("viewDidOpen", "(I)V", "")]
		public static unsafe void ViewDidOpen (int p0)
		{
			if (id_viewDidOpen_I == IntPtr.Zero)
				id_viewDidOpen_I = JNIEnv.GetStaticMethodID (class_ref, "viewDidOpen", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_viewDidOpen_I, __args);
		}

		/// <summary>
		/// Method ID for viewWillClose. ViewWillClose makes a static call with one int argument,
		/// resolved once on first use.
		/// </summary>
		static IntPtr id_viewWillClose_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='viewWillClose' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("viewWillClose", "(I)V", "")]
		public static unsafe void ViewWillClose (int p0)
		{
			if (id_viewWillClose_I == IntPtr.Zero)
				id_viewWillClose_I = JNIEnv.GetStaticMethodID (class_ref, "viewWillClose", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_viewWillClose_I, __args);
		}

		/// <summary>
		/// Method ID for viewWillOpen. ViewWillOpen makes a static call with one int argument, like
		/// the other three view notifications.
		/// </summary>
		static IntPtr id_viewWillOpen_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore']/method[@name='viewWillOpen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("viewWillOpen", "(I)V", "")]
		public static unsafe void ViewWillOpen (int p0)
		{
			if (id_viewWillOpen_I == IntPtr.Zero)
				id_viewWillOpen_I = JNIEnv.GetStaticMethodID (class_ref, "viewWillOpen", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_viewWillOpen_I, __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore.ConnectThread']"
		[Register ("com/tapjoy/TapjoyConnectCore$ConnectThread", DoNotGenerateAcw=true)]
		public class ConnectThread : global::Java.Lang.Object, global::Java.Lang.IRunnable {

			/// <summary>
			/// The nested Java class com/tapjoy/TapjoyConnectCore$ConnectThread needs its own class
			/// handle. This field hides both the outer class's and the base class's handles, so
			/// lookups here never resolve against TapjoyConnectCore.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tapjoy/TapjoyConnectCore$ConnectThread", ref java_class_handle);
				}
			}

			/// <summary>
			/// Threshold values for ConnectThread decide virtual or nonvirtual dispatch of Run,
			/// exactly as the outer class's values do for its members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ConnectThread); }
			}

			/// <summary>
			/// Wraps an existing Java ConnectThread without creating a new one. The transfer
			/// argument decides who owns javaReference.
			/// </summary>
			protected ConnectThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
/* java constructors */
static IntPtr id_ctor_Lcom_tapjoy_TapjoyConnectCore_;

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore.ConnectThread']/constructor[@name='TapjoyConnectCore.ConnectThread' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyConnectCore']]"
			[Register (".ctor", "(Lcom/tapjoy/TapjoyConnectCore;)V", "")]
			public unsafe ConnectThread (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __self) :
				base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops if a Java peer is already attached, so that a second Java thread object is
				// not built for this wrapper.
				if (Handle != IntPtr.Zero)
					return;

				// A nested Java class's constructor takes the enclosing instance as its first
				// parameter, so the signature is built from the enclosing type of the runtime
				// type. For ConnectThread itself the enclosing type is TapjoyConnectCore, whose
				// JNI name gives "(Lcom/tapjoy/TapjoyConnectCore;)V", the same string as in the
				// Register attribute.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
                

				// A managed subclass gets a Java object of its own counterpart type, created from
				// GetType() and the computed signature. __self is passed as the enclosing-instance
				// argument on this path too.
				if (GetType () != typeof (ConnectThread)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, new JValue (__self)),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, new JValue (__self));
					return;
				}

				// Exact-type path: the constructor ID is resolved once against this nested class's
				// class_ref, not the outer one.
				if (id_ctor_Lcom_tapjoy_TapjoyConnectCore_ == IntPtr.Zero)
					id_ctor_Lcom_tapjoy_TapjoyConnectCore_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tapjoy/TapjoyConnectCore;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tapjoy_TapjoyConnectCore_, new JValue (__self)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with __self after SetHandle has stored the new object.
				// Reversing the order would leave FinishCreateInstance with no Handle to use.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tapjoy_TapjoyConnectCore_, new JValue (__self));
			}
#pragma warning disable 0169
			static Delegate cb_run;
#pragma warning restore 0169

			/// <summary>
			/// Builds, on first request, the delegate that binds Java's run to n_Run when a managed
			/// subclass overrides Run.
			/// </summary>
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Java's run on a managed subclass arrives here and calls the virtual Run, so the
			/// override decides what happens.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore.ConnectThread __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore.ConnectThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore.ConnectThread']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				// Run resolves its method ID against the nested class and dispatches by type
				// comparison. A subclass's base.Run() reaches the Java body through the nonvirtual
				// call.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_run);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_run);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore.PPAThread']"
		[Register ("com/tapjoy/TapjoyConnectCore$PPAThread", DoNotGenerateAcw=true)]
		public class PPAThread : global::Java.Lang.Object, global::Java.Lang.IRunnable {

			/// <summary>
			/// Class handle for com/tapjoy/TapjoyConnectCore$PPAThread. It is kept apart from the
			/// outer and sibling nested classes.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tapjoy/TapjoyConnectCore$PPAThread", ref java_class_handle);
				}
			}

			/// <summary>
			/// Threshold values for PPAThread. Run compares GetType() with ThresholdType to pick
			/// its dispatch path.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PPAThread); }
			}

			/// <summary>
			/// Wraps an existing Java PPAThread without constructing one. The transfer argument
			/// governs ownership of javaReference.
			/// </summary>
			protected PPAThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
/* java constructors */
static IntPtr id_ctor_Lcom_tapjoy_TapjoyConnectCore_Ljava_util_Map_;

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore.PPAThread']/constructor[@name='TapjoyConnectCore.PPAThread' and count(parameter)=2 and parameter[1][@type='com.tapjoy.TapjoyConnectCore'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
			[Register (".ctor", "(Lcom/tapjoy/TapjoyConnectCore;Ljava/util/Map;)V", "")]
			public unsafe PPAThread (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore __self, global::System.Collections.Generic.IDictionary<string, string> p0) :
				base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java peer is already attached, the constructor returns before converting
				// p0, so no Map reference is created on that path.
				if (Handle != IntPtr.Zero)
					return;

				// The managed dictionary becomes a Java Map local reference before construction.
				// The finally below deletes it on both creation paths once the Java constructor
				// has run.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
				try {
					// The signature is built from the enclosing type as in ConnectThread, with the
					// Map parameter added. For PPAThread itself this gives
					// "(Lcom/tapjoy/TapjoyConnectCore;Ljava/util/Map;)V".
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Ljava/util/Map;)V";
                

					// Subclass path: the Java object is created from GetType() with __self first
					// and the Map second. The return inside try still runs the finally, so
					// native_p0 is released.
					if (GetType () != typeof (PPAThread)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, new JValue (__self), new JValue (native_p0)),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, new JValue (__self), new JValue (native_p0));
						return;
					}

					// Exact-type path: the two-argument constructor ID is resolved once against
					// PPAThread's class_ref.
					if (id_ctor_Lcom_tapjoy_TapjoyConnectCore_Ljava_util_Map_ == IntPtr.Zero)
						id_ctor_Lcom_tapjoy_TapjoyConnectCore_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tapjoy/TapjoyConnectCore;Ljava/util/Map;)V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tapjoy_TapjoyConnectCore_Ljava_util_Map_, new JValue (__self), new JValue (native_p0)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tapjoy_TapjoyConnectCore_Ljava_util_Map_, new JValue (__self), new JValue (native_p0));
				} finally {
					// Releases the Map reference made from p0. This happens after either creation
					// path, including the early return for subclasses.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
#pragma warning disable 0169
			static Delegate cb_run;
#pragma warning restore 0169

			/// <summary>
			/// Builds, on first request, the delegate that binds Java's run to this class's n_Run
			/// for managed subclasses.
			/// </summary>
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Java's run on a managed PPAThread subclass arrives here and calls the virtual Run.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore.PPAThread __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore.PPAThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore.PPAThread']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				// Run resolves PPAThread's own run method ID and dispatches by type comparison,
				// like ConnectThread.Run.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_run);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_run);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore.PaidAppTimerTask']"
		[global::Android.Runtime.Register ("com/tapjoy/TapjoyConnectCore$PaidAppTimerTask", DoNotGenerateAcw=true)]
		public class PaidAppTimerTask : global::Java.Util.TimerTask {

			/// <summary>
			/// Class handle for com/tapjoy/TapjoyConnectCore$PaidAppTimerTask. No public
			/// constructor is shown for this class, so its instances come from wrapping Java
			/// objects through the protected constructor.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tapjoy/TapjoyConnectCore$PaidAppTimerTask", ref java_class_handle);
				}
			}

			/// <summary>
			/// Threshold values for PaidAppTimerTask. They let Run choose nonvirtual dispatch when
			/// the instance is a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PaidAppTimerTask); }
			}

			/// <summary>
			/// The only constructor here. It wraps an existing Java PaidAppTimerTask according to
			/// the transfer ownership argument.
			/// </summary>
			protected PaidAppTimerTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
#pragma warning disable 0169
			static Delegate cb_run;
#pragma warning restore 0169

			/// <summary>
			/// Builds, on first request, the delegate that binds Java's run to n_Run when a managed
			/// subclass overrides Run.
			/// </summary>
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Java's run on a managed subclass arrives here and calls the virtual Run, so the C#
			/// override runs.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore.PaidAppTimerTask __this = global::Java.Lang.Object.GetObject<global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore.PaidAppTimerTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConnectCore.PaidAppTimerTask']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public override unsafe void Run ()
			{
				// Run overrides TimerTask.Run. It resolves this class's own run method ID and
				// calls virtually for the exact type or nonvirtually on ThresholdClass for
				// subclasses.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_run);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_run);
				} finally {
				}
			}

		}

	}
}
