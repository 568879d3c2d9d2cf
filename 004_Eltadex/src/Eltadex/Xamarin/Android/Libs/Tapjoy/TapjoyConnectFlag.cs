/*
 * Wraps the Java class com/tapjoy/TapjoyConnectFlag for C# code. Its string constants are copied
 * as compile-time values, while its two static String[] fields are read and written live through
 * JNI. Each JNI lookup (class, field IDs, constructor ID) is done on first use and cached in a
 * static field. The constructor creates the matching Java object.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is generated, so the named Java class must
	/// already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register("com/tapjoy/TapjoyConnectFlag", DoNotGenerateAcw=true)]
	public class TapjoyConnectFlag : global::Java.Lang.Object {
		/// <summary>
		/// Because these are const, the value is compiled into each caller; the Register attribute
		/// only records the Java field name it mirrors.
		/// </summary>
		[global::Android.Runtime.Register("DEBUG_DEVICE_ID")]
		public const global::System.String DebugDeviceId = (global::System.String) "debug_device_id";

		[global::Android.Runtime.Register("DEBUG_HOST_URL")]
		public const global::System.String DebugHostUrl = (global::System.String) "debug_host_url";

		[global::Android.Runtime.Register("DISABLE_VIDEOS")]
		public const global::System.String DisableVideos = (global::System.String) "disable_videos";

		[global::Android.Runtime.Register("ENABLE_LOGGING")]
		public const global::System.String EnableLogging = (global::System.String) "enable_logging";

		[global::Android.Runtime.RegisterAttribute("FLAG_ARRAY")]
		public 
		static 
		global::System.Collections.Generic.IList<global::System.String> FlagArray {
			// A zero FLAG_ARRAY_jfieldId means the field has not been looked up yet, so the lookup
			// runs once and later calls reuse the ID.
			get {
				if (FLAG_ARRAY_jfieldId == IntPtr.Zero)
					FLAG_ARRAY_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "FLAG_ARRAY", "[Ljava/lang/String;");
				IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, FLAG_ARRAY_jfieldId);
				// TransferLocalRef hands the local reference to the conversion, which releases it;
				// callers get a managed copy, so changing the returned list does not change the
				// Java field.
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (FLAG_ARRAY_jfieldId == IntPtr.Zero)
					FLAG_ARRAY_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "FLAG_ARRAY", "[Ljava/lang/String;");
				// Builds a new Java String[] from the list; the field is only updated when the
				// setter is assigned.
				IntPtr native_value = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);
				global::Android.Runtime.JNIEnv.SetStaticField (class_ref, FLAG_ARRAY_jfieldId, native_value);
				// The static field keeps its own reference, so the local one is released here;
				// skipping this would let local references pile up on repeated sets.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Cached JNI field ID for FLAG_ARRAY; zero until the first get or set.
		/// </summary>
		static IntPtr FLAG_ARRAY_jfieldId;

		[global::Android.Runtime.Register("HOST_URL")]
		public const global::System.String HostUrl = (global::System.String) "TJC_SERVICE_URL";

		[global::Android.Runtime.Register("SHA_2_UDID")]
		public const global::System.String Sha2Udid = (global::System.String) "sha_2_udid";

		[global::Android.Runtime.Register("STORE_ARRAY")]
		public 
		static 
		global::System.Collections.Generic.IList<global::System.String> StoreArray {
			// Same cached-ID pattern as FlagArray, for the STORE_ARRAY field.
			get {
				if (STORE_ARRAY_jfieldId == IntPtr.Zero)
					STORE_ARRAY_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "STORE_ARRAY", "[Ljava/lang/String;");
				IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, STORE_ARRAY_jfieldId);
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (STORE_ARRAY_jfieldId == IntPtr.Zero)
					STORE_ARRAY_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "STORE_ARRAY", "[Ljava/lang/String;");
				IntPtr native_value = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);
				global::Android.Runtime.JNIEnv.SetStaticField (class_ref, STORE_ARRAY_jfieldId, native_value);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
		static IntPtr STORE_ARRAY_jfieldId;

		[global::Android.Runtime.Register("STORE_GFAN")]
		public const global::System.String StoreGfan = (global::System.String) "gfan";

		[global::Android.Runtime.Register("STORE_NAME")]
		public const global::System.String StoreName = (global::System.String) "store_name";

		[global::Android.Runtime.Register("STORE_SKT")]
		public const global::System.String StoreSkt = (global::System.String) "skt";

		[global::Android.Runtime.Register("USER_ID")]
		public const global::System.String UserId = (global::System.String) "user_id";

		[global::Android.Runtime.Register("VIDEO_CACHE_COUNT")]
		public const global::System.String VideoCacheCount = (global::System.String) "video_cache_count";

		/// <summary>
		/// Filled by FindClass on first use of class_ref and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TapjoyConnectFlag", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the Java.Lang.Object base to know which Java class and managed type this wrapper
		/// level binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TapjoyConnectFlag); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says who releases that handle.
		/// </summary>
		protected TapjoyConnectFlag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TapjoyConnectFlag () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, so none is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is built from the subclass type so the
			// Java-side object matches it.
			if (GetType () != typeof (TapjoyConnectFlag)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The no-argument constructor ID is looked up once and cached.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	}
}
