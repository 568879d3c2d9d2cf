/*
 * Gives C# code access to a Java constants class through JNI: three string-array static fields are
 * read and written live through JNI, while every other value is a C# const copied from the Java
 * side. The array properties all depend on class_ref, which looks up the Java class once and
 * caches it in java_class_handle. Each property also caches its own field ID the first time it is
 * used. The constructors either wrap an existing Java object or create a new one. ThresholdClass
 * and ThresholdType report this exact bound type to the Java.Lang.Object base class.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConstants']"
	[global::Android.Runtime.Register("com/tapjoy/TapjoyConstants", DoNotGenerateAcw=true)]
	public class TapjoyConstants : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the Java dependencyClassNames field. It starts as IntPtr.Zero
		/// and is filled on the first get or set. Both accessors share it, so the lookup happens
		/// only once.
		/// </summary>
		static IntPtr dependencyClassNames_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConstants']/field[@name='dependencyClassNames']"
		[global::Android.Runtime.Register("dependencyClassNames")]
		public static IList<string> DependencyClassNames {
			// Each read fetches the current Java static array rather than a value cached on the C#
			// side, so writes made from Java show up here. To change the Java field, assign a
			// whole list through the setter.
			get {
				// The JNI signature "[Ljava/lang/String;" means a String array. If the Java
				// field's name or type ever differs, GetStaticFieldID fails here, on first use,
				// and not when the class loads.
				if (dependencyClassNames_jfieldId == IntPtr.Zero)
					dependencyClassNames_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "dependencyClassNames", "[Ljava/lang/String;");
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// FromJniHandle, which becomes responsible for releasing it. That is why this
				// getter has no DeleteLocalRef call of its own.
				return JavaArray<string>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, dependencyClassNames_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			// The setter repeats the lazy field-ID lookup, because a set can come before any get.
			set {
				if (dependencyClassNames_jfieldId == IntPtr.Zero)
					dependencyClassNames_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "dependencyClassNames", "[Ljava/lang/String;");
				// Converts the managed list into a Java String array and returns a local JNI
				// reference to it, which this setter now owns.
				IntPtr native_value = JavaArray<string>.ToLocalJniHandle (value);
				// The Java static field holds its own reference to the array once this call
				// returns, so the local handle is no longer needed to keep the array alive.
				JNIEnv.SetStaticField (class_ref, dependencyClassNames_jfieldId, native_value);
				// Releases the local reference straight away. Without this, each assignment would
				// keep a reference held in the thread's local reference table until the
				// surrounding JNI frame ends.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field-ID cache for dependencyPermissions. It follows the same lazy,
		/// shared-by-get-and-set rule as dependencyClassNames_jfieldId.
		/// </summary>
		static IntPtr dependencyPermissions_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConstants']/field[@name='dependencyPermissions']"
		[global::Android.Runtime.Register("dependencyPermissions")]
		public static IList<string> DependencyPermissions {
			// Reads the current Java array each time. It works the same way as
			// DependencyClassNames, differing only in the Java field name.
			get {
				if (dependencyPermissions_jfieldId == IntPtr.Zero)
					dependencyPermissions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "dependencyPermissions", "[Ljava/lang/String;");
				// Ownership of the returned local reference passes to the wrapper through
				// TransferLocalRef, just as in the other array getters.
				return JavaArray<string>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, dependencyPermissions_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			// Writes a new Java String array into the dependencyPermissions static field, looking
			// up the field ID first if no get has run yet.
			set {
				if (dependencyPermissions_jfieldId == IntPtr.Zero)
					dependencyPermissions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "dependencyPermissions", "[Ljava/lang/String;");
				// Creates a local Java array reference from the managed list. This setter owns it
				// until DeleteLocalRef below.
				IntPtr native_value = JavaArray<string>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, dependencyPermissions_jfieldId, native_value);
				// Frees the local array reference once the Java field holds the array.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field-ID cache for optionalPermissions. It is set on the first get or set and reused
		/// afterwards.
		/// </summary>
		static IntPtr optionalPermissions_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConstants']/field[@name='optionalPermissions']"
		[global::Android.Runtime.Register("optionalPermissions")]
		public static IList<string> OptionalPermissions {
			// Returns the live contents of the Java optionalPermissions array, read through the
			// cached field ID.
			get {
				if (optionalPermissions_jfieldId == IntPtr.Zero)
					optionalPermissions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "optionalPermissions", "[Ljava/lang/String;");
				// FromJniHandle takes over the local reference through TransferLocalRef, so the
				// caller has nothing to release.
				return JavaArray<string>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, optionalPermissions_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			// Replaces the whole Java array. The steps match the other two setters: look up the ID
			// if needed, convert, store, then free the local reference.
			set {
				if (optionalPermissions_jfieldId == IntPtr.Zero)
					optionalPermissions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "optionalPermissions", "[Ljava/lang/String;");
				// Local Java array built from the managed value. It is released right after the
				// store.
				IntPtr native_value = JavaArray<string>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, optionalPermissions_jfieldId, native_value);
				// Keeps each assignment from leaving a local reference held.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Holds the cached Java class reference. FindClass receives it by ref, so the class is
		/// looked up only while this is still IntPtr.Zero and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every JNI call in this class passes through here: the three array properties, the
		/// constructor's method lookup and ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The Java class name is written in JNI slash form, not dotted form. It has to
				// match the name in the Register attribute on the class.
				return JNIEnv.FindClass ("com/tapjoy/TapjoyConstants", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base class compares this class with ThresholdType to tell an
		/// instance of exactly this bound type from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass. Subclasses inherit this value, which is how the base class
		/// can tell that the runtime type differs from the bound type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TapjoyConstants); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument decides whether this
		/// wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected TapjoyConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID for the Java no-argument constructor, signature "()V". It is filled
		/// on the first direct construction of this exact type.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyConstants']/constructor[@name='TapjoyConstants' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public TapjoyConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object already exists and has been bound to
			// this instance, so creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs its own Java-side type. So instead of this class's
			// constructor ID, StartCreateInstance receives the runtime type and the signature.
			if (GetType () != typeof (TapjoyConstants)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Object creation is split into Start and Finish so that SetHandle binds this
				// wrapper before the Java constructor runs. Any Java-to-managed call made during
				// construction can then find it.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				// Returning here means the direct-construction path below never runs for
				// subclasses.
				return;
			}

			// Lazy lookup of the Java constructor ID. After the first construction, the ID is
			// reused for every later one.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Allocates the Java object and binds its handle first; the Java constructor runs only
			// in FinishCreateInstance.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java "<init>" constructor on the handle that is already bound, finishing
			// the sequence begun by StartCreateInstance.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Each RegisterAttribute names the Java field a constant mirrors. Because these are C#
		/// const values, callers compile the literal into their own code, so changing a Java value
		/// requires changing the matching line here and rebuilding those callers.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("ACTIVITY_RESULT_NON_ADUNIT_ACTIVITY_CODE")]
		public const int ActivityResultNonAdunitActivityCode = 999;

		/// <summary>
		/// Declared long to match the Java field's type. Its value, 60000, is the same as
		/// ThrottleGetTapPointsInterval's, but the two constants are independent.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("BANNER_AD_REFERSH_TIME")]
		public const long BannerAdRefershTime = 60000;

		/// <summary>
		/// String literal copied from the Java constant. Changing it changes only what C# callers
		/// compile with, not the Java side.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("DATABASE_NAME")]
		public const string DatabaseName = "TapjoyLocalDB.sql";

		/// <summary>
		/// Integer constant mirrored from Java as an int, not a long.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("DATABASE_VERSION")]
		public const int DatabaseVersion = 720;

		/// <summary>
		/// The Extra* values are string keys, and they do not always repeat their C# names. For
		/// example, ExtraFeaturedAppFullscreenAdUrl is "FULLSCREEN_AD_URL", so compare by the
		/// value, not the name.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("EXTRA_AD_UNIT_CALLBACK_ID")]
		public const string ExtraAdUnitCallbackId = "AD_UNIT_CALLBACK_ID";

		[global::Android.Runtime.RegisterAttribute("EXTRA_DISPLAY_AD_URL")]
		public const string ExtraDisplayAdUrl = "DISPLAY_AD_URL";

		/// <summary>
		/// This key does not contain the "FEATURED_APP" part that appears in the constant's name.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("EXTRA_FEATURED_APP_FULLSCREEN_AD_URL")]
		public const string ExtraFeaturedAppFullscreenAdUrl = "FULLSCREEN_AD_URL";

		[global::Android.Runtime.RegisterAttribute("EXTRA_FULLSCREEN_HTML_DATA")]
		public const string ExtraFullscreenHtmlData = "FULLSCREEN_HTML_DATA";

		[global::Android.Runtime.RegisterAttribute("EXTRA_RE_ENGAGEMENT_HTML_DATA")]
		public const string ExtraReEngagementHtmlData = "RE_ENGAGEMENT_HTML_DATA";

		[global::Android.Runtime.RegisterAttribute("EXTRA_URL_BASE")]
		public const string ExtraUrlBase = "URL_BASE";

		[global::Android.Runtime.RegisterAttribute("EXTRA_URL_PARAMS")]
		public const string ExtraUrlParams = "URL_PARAMS";

		[global::Android.Runtime.RegisterAttribute("EXTRA_USER_ID")]
		public const string ExtraUserId = "USER_ID";

		[global::Android.Runtime.RegisterAttribute("EXTRA_VIDEO_CANCEL_MESSAGE")]
		public const string ExtraVideoCancelMessage = "VIDEO_CANCEL_MESSAGE";

		[global::Android.Runtime.RegisterAttribute("EXTRA_VIDEO_DATA")]
		public const string ExtraVideoData = "VIDEO_DATA";

		[global::Android.Runtime.RegisterAttribute("EXTRA_VIDEO_SHOULD_DISMISS")]
		public const string ExtraVideoShouldDismiss = "VIDEO_SHOULD_DISMISS";

		[global::Android.Runtime.RegisterAttribute("EXTRA_VIDEO_URL")]
		public const string ExtraVideoUrl = "VIDEO_URL";

		/// <summary>
		/// Unlike the upper-case Extra* keys above, this value is lower case with underscores.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("FEATURED_APP_LEGACY")]
		public const string FeaturedAppLegacy = "featured_app_legacy";

		[global::Android.Runtime.RegisterAttribute("NOTIFICATIONS_HASH_SEED")]
		public const string NotificationsHashSeed = "NOTIFICATIONS_HASH_SEED_PLACEHOLDER";

		[global::Android.Runtime.RegisterAttribute("NOTIFICATIONS_RECEIPT")]
		public const string NotificationsReceipt = "RECEIPT_PENDING";

		[global::Android.Runtime.RegisterAttribute("NOTIFICATIONS_SENDER_ID")]
		public const string NotificationsSenderId = "NOTIFICATIONS_SENDER_ID_PLACEHOLDER";

		/// <summary>
		/// The host in this URL is not the host in TjcServiceUrl or TjcConnectServiceUrl.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("NOTIFICATIONS_URL")]
		public const string NotificationsUrl = "https://notifications.tapjoy.com/api/v1";

		/// <summary>
		/// Long constant with the value 900000, which is 15 times the 60000 used by
		/// BannerAdRefershTime.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("PAID_APP_TIME")]
		public const long PaidAppTime = 900000;

		/// <summary>
		/// The Pref* values mix naming styles, such as "containsExternalData" and
		/// "tapjoy_elapsed_time", so any key lookup must use each string exactly as written.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("PREF_CONTAINS_EXTERNAL_DATA")]
		public const string PrefContainsExternalData = "containsExternalData";

		[global::Android.Runtime.RegisterAttribute("PREF_ELAPSED_TIME")]
		public const string PrefElapsedTime = "tapjoy_elapsed_time";

		[global::Android.Runtime.RegisterAttribute("PREF_LAST_TAP_POINTS")]
		public const string PrefLastTapPoints = "last_tap_points";

		[global::Android.Runtime.RegisterAttribute("PREF_OFFLINE_LOG")]
		public const string PrefOfflineLog = "tapjoyOfflineLog";

		[global::Android.Runtime.RegisterAttribute("PREF_PRIMARY_COLOR")]
		public const string PrefPrimaryColor = "tapjoyPrimaryColor";

		/// <summary>
		/// ResumeTotalTime divided by this increment is 1200000 / 10000 = 120. Changing either
		/// constant changes that ratio.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("RESUME_TIMER_INCREMENT")]
		public const long ResumeTimerIncrement = 10000;

		[global::Android.Runtime.RegisterAttribute("RESUME_TOTAL_TIME")]
		public const long ResumeTotalTime = 1200000;

		/// <summary>
		/// Its value, 1800000, is 30 × 60000, 30 times ThrottleGetTapPointsInterval.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("SESSION_ID_INACTIVITY_TIME")]
		public const long SessionIdInactivityTime = 1800000;

		[global::Android.Runtime.RegisterAttribute("THROTTLE_GET_TAP_POINTS_INTERVAL")]
		public const long ThrottleGetTapPointsInterval = 60000;

		/// <summary>
		/// Same value as ResumeTimerIncrement, 10000, but a separate constant, so changing one does
		/// not change the other.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TIMER_INCREMENT")]
		public const long TimerIncrement = 10000;

		/// <summary>
		/// The Tjc* constants that follow are mostly lower-case names with underscores. Several C#
		/// names differ from their values, such as TjcDeviceIdName = "udid" and TjcUserId =
		/// "publisher_user_id".
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_ALL_VIDEO_OFFERS")]
		public const string TjcAllVideoOffers = "all_videos";

		[global::Android.Runtime.RegisterAttribute("TJC_AMOUNT")]
		public const string TjcAmount = "amount";

		[global::Android.Runtime.RegisterAttribute("TJC_ANDROID_ID")]
		public const string TjcAndroidId = "android_id";

		[global::Android.Runtime.RegisterAttribute("TJC_APP_ID_NAME")]
		public const string TjcAppIdName = "app_id";

		[global::Android.Runtime.RegisterAttribute("TJC_APP_VERSION_NAME")]
		public const string TjcAppVersionName = "app_version";

		/// <summary>
		/// Each *UrlPath value ends in '?', so the query separator is already in place. Code that
		/// adds parameters must not add a second '?'.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_AWARD_POINTS_URL_PATH")]
		public const string TjcAwardPointsUrlPath = "points/award?";

		/// <summary>
		/// This value equals the host part of TjcServiceUrl, so if one changes, the other must be
		/// checked too.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_BASE_REDIRECT_DOMAIN")]
		public const string TjcBaseRedirectDomain = "ws.tapjoyads.com";

		/// <summary>
		/// Bridge version string, separate from TjcLibraryVersionNumber and changed on its own.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_BRIDGE_VERSION_NUMBER")]
		public const string TjcBridgeVersionNumber = "1.0.4";

		[global::Android.Runtime.RegisterAttribute("TJC_CARRIER_COUNTRY_CODE")]
		public const string TjcCarrierCountryCode = "carrier_country_code";

		[global::Android.Runtime.RegisterAttribute("TJC_CARRIER_NAME")]
		public const string TjcCarrierName = "carrier_name";

		[global::Android.Runtime.RegisterAttribute("TJC_CLICK_URL")]
		public const string TjcClickUrl = "click_url";

		[global::Android.Runtime.RegisterAttribute("TJC_CONNECTION_SUBTYPE")]
		public const string TjcConnectionSubtype = "connection_subtype";

		[global::Android.Runtime.RegisterAttribute("TJC_CONNECTION_TYPE")]
		public const string TjcConnectionType = "connection_type";

		/// <summary>
		/// TjcConnectionTypeMobile and TjcConnectionTypeWifi are the two values provided here for
		/// the key in TjcConnectionType.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_CONNECTION_TYPE_MOBILE")]
		public const string TjcConnectionTypeMobile = "mobile";

		[global::Android.Runtime.RegisterAttribute("TJC_CONNECTION_TYPE_WIFI")]
		public const string TjcConnectionTypeWifi = "wifi";

		[global::Android.Runtime.RegisterAttribute("TJC_CONNECT_BRIDGE_VERSION_NAME")]
		public const string TjcConnectBridgeVersionName = "bridge_version";

		[global::Android.Runtime.RegisterAttribute("TJC_CONNECT_LIBRARY_VERSION_NAME")]
		public const string TjcConnectLibraryVersionName = "library_version";

		/// <summary>
		/// Ends with '/', and TjcConnectUrlPath has no leading '/', so joining them yields exactly
		/// one slash before "connect?".
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_CONNECT_SERVICE_URL")]
		public const string TjcConnectServiceUrl = "https://connect.tapjoy.com/";

		[global::Android.Runtime.RegisterAttribute("TJC_CONNECT_URL_PATH")]
		public const string TjcConnectUrlPath = "connect?";

		[global::Android.Runtime.RegisterAttribute("TJC_CURRENCY_ID")]
		public const string TjcCurrencyId = "currency_id";

		/// <summary>
		/// The C# name says multiplier, but the value is "display_multiplier".
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_CURRENCY_MULTIPLIER")]
		public const string TjcCurrencyMultiplier = "display_multiplier";

		[global::Android.Runtime.RegisterAttribute("TJC_CURRENCY_NAME")]
		public const string TjcCurrencyName = "currency_name";

		[global::Android.Runtime.RegisterAttribute("TJC_DAILY_REWARD_URL_PATH")]
		public const string TjcDailyRewardUrlPath = "reengagement_rewards?";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_COUNTRY_CODE")]
		public const string TjcDeviceCountryCode = "country_code";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_ID_NAME")]
		public const string TjcDeviceIdName = "udid";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_LANGUAGE")]
		public const string TjcDeviceLanguage = "language_code";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_LOCATION")]
		public const string TjcDeviceLocation = "device_location";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_MAC_ADDRESS")]
		public const string TjcDeviceMacAddress = "mac_address";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_MANUFACTURER")]
		public const string TjcDeviceManufacturer = "device_manufacturer";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_NAME")]
		public const string TjcDeviceName = "device_name";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_OS_VERSION_NAME")]
		public const string TjcDeviceOsVersionName = "os_version";

		/// <summary>
		/// This is a value, not a key; TjcPlatform is the "platform" key name.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_PLATFORM_TYPE")]
		public const string TjcDevicePlatformType = "android";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_SCREEN_DENSITY")]
		public const string TjcDeviceScreenDensity = "screen_density";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_SCREEN_LAYOUT_SIZE")]
		public const string TjcDeviceScreenLayoutSize = "screen_layout_size";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_SERIAL_ID")]
		public const string TjcDeviceSerialId = "serial_id";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_SHA1_MAC_ADDRESS")]
		public const string TjcDeviceSha1MacAddress = "sha1_mac_address";

		[global::Android.Runtime.RegisterAttribute("TJC_DEVICE_TYPE_NAME")]
		public const string TjcDeviceTypeName = "device_type";

		[global::Android.Runtime.RegisterAttribute("TJC_DISPLAY_AD_SIZE")]
		public const string TjcDisplayAdSize = "size";

		[global::Android.Runtime.RegisterAttribute("TJC_DISPLAY_AD_URL_PATH")]
		public const string TjcDisplayAdUrlPath = "display_ad.html?";

		[global::Android.Runtime.RegisterAttribute("TJC_EVENT_DATA_PREFIX")]
		public const string TjcEventDataPrefix = "ue";

		/// <summary>
		/// The IAP event keys are plain words, such as "name" and "price", with no prefix of their
		/// own.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_EVENT_IAP_CURRENCY_ID")]
		public const string TjcEventIapCurrencyId = "currency_code";

		[global::Android.Runtime.RegisterAttribute("TJC_EVENT_IAP_NAME")]
		public const string TjcEventIapName = "name";

		[global::Android.Runtime.RegisterAttribute("TJC_EVENT_IAP_PRICE")]
		public const string TjcEventIapPrice = "price";

		[global::Android.Runtime.RegisterAttribute("TJC_EVENT_IAP_QUANTITY")]
		public const string TjcEventIapQuantity = "quantity";

		[global::Android.Runtime.RegisterAttribute("TJC_EVENT_TYPE_ID")]
		public const string TjcEventTypeId = "event_type_id";

		[global::Android.Runtime.RegisterAttribute("TJC_EVENT_URL_PATH")]
		public const string TjcEventUrlPath = "user_events?";

		/// <summary>
		/// Booleans are written as the literal strings "false" and "true" (see TjcTrue), so code
		/// must compare strings rather than parse them.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_FALSE")]
		public const string TjcFalse = "false";

		[global::Android.Runtime.RegisterAttribute("TJC_FEATURED_APP_PREFERENCE")]
		public const string TjcFeaturedAppPreference = "TapjoyFeaturedAppPrefs";

		[global::Android.Runtime.RegisterAttribute("TJC_FEATURED_APP_URL_PATH")]
		public const string TjcFeaturedAppUrlPath = "get_offers/featured.html?";

		[global::Android.Runtime.RegisterAttribute("TJC_FULLSCREEN_AD_DISMISS_URL")]
		public const string TjcFullscreenAdDismissUrl = "dismiss";

		[global::Android.Runtime.RegisterAttribute("TJC_FULLSCREEN_AD_SHOW_OFFERS_URL")]
		public const string TjcFullscreenAdShowOffersUrl = "showOffers";

		[global::Android.Runtime.RegisterAttribute("TJC_GAMESTATE_LOAD_URL_PATH")]
		public const string TjcGamestateLoadUrlPath = "game_state/load?";

		[global::Android.Runtime.RegisterAttribute("TJC_GAMESTATE_SAVE_URL_PATH")]
		public const string TjcGamestateSaveUrlPath = "game_state/save?";

		[global::Android.Runtime.RegisterAttribute("TJC_GET_VIDEOS_URL_PATH")]
		public const string TjcGetVideosUrlPath = "videos?";

		[global::Android.Runtime.RegisterAttribute("TJC_GUID")]
		public const string TjcGuid = "guid";

		[global::Android.Runtime.RegisterAttribute("TJC_HIDE_VIDEOS")]
		public const string TjcHideVideos = "hide_videos";

		/// <summary>
		/// Equals the digits of TjcLibraryVersionNumber, "9.1.1", with the dots removed. Update
		/// both together.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_LIBRARY_VERSION_INT")]
		public const int TjcLibraryVersionInt = 911;

		[global::Android.Runtime.RegisterAttribute("TJC_LIBRARY_VERSION_NUMBER")]
		public const string TjcLibraryVersionNumber = "9.1.1";

		[global::Android.Runtime.RegisterAttribute("TJC_MOBILE_COUNTRY_CODE")]
		public const string TjcMobileCountryCode = "mobile_country_code";

		[global::Android.Runtime.RegisterAttribute("TJC_MOBILE_NETWORK_CODE")]
		public const string TjcMobileNetworkCode = "mobile_network_code";

		[global::Android.Runtime.RegisterAttribute("TJC_MULTIPLE_CURRENCY_SELECTOR_FLAG")]
		public const string TjcMultipleCurrencySelectorFlag = "currency_selector";

		/// <summary>
		/// The bracketed notification values include the square brackets in the string itself, so
		/// any match must include them. The prefix values "device_aliases" and "device" have no
		/// brackets.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_ALIASES")]
		public const string TjcNotificationAliases = "[aliases]";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_ALIASES_PREFIX")]
		public const string TjcNotificationDeviceAliasesPrefix = "device_aliases";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_ANDROID_ID")]
		public const string TjcNotificationDeviceAndroidId = "[android_id]";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_DEFAULT")]
		public const string TjcNotificationDeviceDefault = "[default]";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_MAC_ADDRESS")]
		public const string TjcNotificationDeviceMacAddress = "[mac_address]";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_PREFIX")]
		public const string TjcNotificationDevicePrefix = "device";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_SHA1_MAC")]
		public const string TjcNotificationDeviceSha1Mac = "[mac_sha1]";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_TAG_NAMES")]
		public const string TjcNotificationDeviceTagNames = "[tag_names]";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_TIMEZONE")]
		public const string TjcNotificationDeviceTimezone = "[timezone]";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_DEVICE_TOKEN")]
		public const string TjcNotificationDeviceToken = "[token]";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_ID")]
		public const string TjcNotificationId = "notification_id";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_OAUTH_SIGNATURE")]
		public const string TjcNotificationOauthSignature = "oauth_signature";

		[global::Android.Runtime.RegisterAttribute("TJC_NOTIFICATION_OAUTH_SIGNATURE_METHOD")]
		public const string TjcNotificationOauthSignatureMethod = "oauth_signature_method";

		[global::Android.Runtime.RegisterAttribute("TJC_OFFLINE")]
		public const string TjcOffline = "offline";

		[global::Android.Runtime.RegisterAttribute("TJC_ORIGINAL_TIMESTAMP")]
		public const string TjcOriginalTimestamp = "original_timestamp";

		[global::Android.Runtime.RegisterAttribute("TJC_PACKAGE_NAMES")]
		public const string TjcPackageNames = "package_names";

		[global::Android.Runtime.RegisterAttribute("TJC_PLATFORM")]
		public const string TjcPlatform = "platform";

		[global::Android.Runtime.RegisterAttribute("TJC_PLUGIN")]
		public const string TjcPlugin = "plugin";

		/// <summary>
		/// The TjcPlugin* constants are the set of values provided for the "plugin" key in
		/// TjcPlugin. TjcPluginNative is the one that is not a framework name.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_PLUGIN_ADOBE_AIR")]
		public const string TjcPluginAdobeAir = "adobeair";

		[global::Android.Runtime.RegisterAttribute("TJC_PLUGIN_MARMALADE")]
		public const string TjcPluginMarmalade = "marmalade";

		[global::Android.Runtime.RegisterAttribute("TJC_PLUGIN_NATIVE")]
		public const string TjcPluginNative = "native";

		[global::Android.Runtime.RegisterAttribute("TJC_PLUGIN_PHONEGAP")]
		public const string TjcPluginPhonegap = "phonegap";

		[global::Android.Runtime.RegisterAttribute("TJC_PLUGIN_UNITY")]
		public const string TjcPluginUnity = "unity";

		/// <summary>
		/// Keep this value exactly as written. Any string compared against it must match character
		/// for character.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_PREFERENCE")]
		public const string TjcPreference = "tjcPrefrences";

		[global::Android.Runtime.RegisterAttribute("TJC_REENGAGEMENT_DISMISS_URL")]
		public const string TjcReengagementDismissUrl = "http://ok";

		[global::Android.Runtime.RegisterAttribute("TJC_SDK_LESS_CONNECT")]
		public const string TjcSdkLessConnect = "apps_installed?";

		/// <summary>
		/// The TjcSdkType* constants are the values provided for the "sdk_type" key held in
		/// TjcSdkType.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_SDK_TYPE")]
		public const string TjcSdkType = "sdk_type";

		[global::Android.Runtime.RegisterAttribute("TJC_SDK_TYPE_CONNECT")]
		public const string TjcSdkTypeConnect = "connect";

		[global::Android.Runtime.RegisterAttribute("TJC_SDK_TYPE_GAME_STATE")]
		public const string TjcSdkTypeGameState = "game_state";

		[global::Android.Runtime.RegisterAttribute("TJC_SDK_TYPE_OFFERS")]
		public const string TjcSdkTypeOffers = "offers";

		[global::Android.Runtime.RegisterAttribute("TJC_SDK_TYPE_VIRTUAL_GOODS")]
		public const string TjcSdkTypeVirtualGoods = "virtual_goods";

		/// <summary>
		/// Ends with '/', and none of the *UrlPath constants start with one, so joining the base
		/// URL and a path gives one separator. For example, the base URL followed by "videos?"
		/// needs no added slash.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_SERVICE_URL")]
		public const string TjcServiceUrl = "https://ws.tapjoyads.com/";

		[global::Android.Runtime.RegisterAttribute("TJC_SESSION_ID")]
		public const string TjcSessionId = "session_id";

		[global::Android.Runtime.RegisterAttribute("TJC_SHA2_DEVICE_ID_NAME")]
		public const string TjcSha2DeviceIdName = "sha2_udid";

		[global::Android.Runtime.RegisterAttribute("TJC_SHARE_FACEBOOK")]
		public const string TjcShareFacebook = "share_facebook";

		[global::Android.Runtime.RegisterAttribute("TJC_SHARE_GOOGLEPLUS")]
		public const string TjcShareGoogleplus = "share_googleplus";

		[global::Android.Runtime.RegisterAttribute("TJC_SHARE_LINKEDIN")]
		public const string TjcShareLinkedin = "share_linkedin";

		[global::Android.Runtime.RegisterAttribute("TJC_SHARE_TWITTER")]
		public const string TjcShareTwitter = "share_twitter";

		[global::Android.Runtime.RegisterAttribute("TJC_SHOW_OFFERS_URL_PATH")]
		public const string TjcShowOffersUrlPath = "get_offers/webpage?";

		[global::Android.Runtime.RegisterAttribute("TJC_SPEND_POINTS_URL_PATH")]
		public const string TjcSpendPointsUrlPath = "points/spend?";

		[global::Android.Runtime.RegisterAttribute("TJC_STORE_NAME")]
		public const string TjcStoreName = "store_name";

		[global::Android.Runtime.RegisterAttribute("TJC_STORE_VIEW")]
		public const string TjcStoreView = "store_view";

		[global::Android.Runtime.RegisterAttribute("TJC_TAP_POINTS")]
		public const string TjcTapPoints = "tap_points";

		[global::Android.Runtime.RegisterAttribute("TJC_TIMESTAMP")]
		public const string TjcTimestamp = "timestamp";

		[global::Android.Runtime.RegisterAttribute("TJC_TRUE")]
		public const string TjcTrue = "true";

		/// <summary>
		/// Three *UrlPath values share the "get_vg_store_items/" segment and differ only after it:
		/// "user_account?", "all?" and "purchased?".
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_USERDATA_URL_PATH")]
		public const string TjcUserdataUrlPath = "get_vg_store_items/user_account?";

		[global::Android.Runtime.RegisterAttribute("TJC_USER_ID")]
		public const string TjcUserId = "publisher_user_id";

		[global::Android.Runtime.RegisterAttribute("TJC_USER_ID_URL_PATH")]
		public const string TjcUserIdUrlPath = "set_publisher_user_id?";

		[global::Android.Runtime.RegisterAttribute("TJC_VERIFIER")]
		public const string TjcVerifier = "verifier";

		[global::Android.Runtime.RegisterAttribute("TJC_VG_GET_ALL_URL_PATH")]
		public const string TjcVgGetAllUrlPath = "get_vg_store_items/all?";

		[global::Android.Runtime.RegisterAttribute("TJC_VG_GET_PURCHASED_URL_PATH")]
		public const string TjcVgGetPurchasedUrlPath = "get_vg_store_items/purchased?";

		[global::Android.Runtime.RegisterAttribute("TJC_VG_PURCHASE_WITH_CURRENCY_URL_PATH")]
		public const string TjcVgPurchaseWithCurrencyUrlPath = "points/purchase_vg?";

		/// <summary>
		/// Ends with "://", while TjcVideoTjvideoUrl holds only "tjvideo". The two strings are not
		/// interchangeable when matching URLs.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_VIDEO_AD_URL")]
		public const string TjcVideoAdUrl = "tjvideo://";

		[global::Android.Runtime.RegisterAttribute("TJC_VIDEO_COMPLETE_URL")]
		public const string TjcVideoCompleteUrl = "video_complete_url";

		[global::Android.Runtime.RegisterAttribute("TJC_VIDEO_ID")]
		public const string TjcVideoId = "video_id";

		[global::Android.Runtime.RegisterAttribute("TJC_VIDEO_OFFER_IDS")]
		public const string TjcVideoOfferIds = "video_offer_ids";

		[global::Android.Runtime.RegisterAttribute("TJC_VIDEO_OFFER_WALL_URL")]
		public const string TjcVideoOfferWallUrl = "offer_wall";

		[global::Android.Runtime.RegisterAttribute("TJC_VIDEO_TJVIDEO_URL")]
		public const string TjcVideoTjvideoUrl = "tjvideo";

		[global::Android.Runtime.RegisterAttribute("TJC_VIDEO_URL")]
		public const string TjcVideoUrl = "video_url";

		/// <summary>
		/// Already written as key=value with the value "true", so it is appended as is rather than
		/// built from TjcTrue.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("TJC_YOUTUBE_AD_PARAM")]
		public const string TjcYoutubeAdParam = "tjyoutubevideo=true";

		/// <summary>
		/// The three VIDEO_ATTRIBUTE_CACHE values share the "cache_" prefix and end in "auto",
		/// "mobile" or "wifi".
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("VIDEO_ATTRIBUTE_CACHE_AUTO")]
		public const string VideoAttributeCacheAuto = "cache_auto";

		[global::Android.Runtime.RegisterAttribute("VIDEO_ATTRIBUTE_CACHE_MOBILE")]
		public const string VideoAttributeCacheMobile = "cache_mobile";

		[global::Android.Runtime.RegisterAttribute("VIDEO_ATTRIBUTE_CACHE_WIFI")]
		public const string VideoAttributeCacheWifi = "cache_wifi";
	}
}
