/*
 * Exposes the field values of a Java constants class and of its inner class to managed code as C#
 * constants, each tagged with the Java field name it mirrors. Both classes also act as peers for
 * Java objects: the Java class reference is looked up on first use and cached, and each public
 * constructor allocates a Java instance and then runs its Java constructor through JNI. The inner
 * class is built from an outer instance, which its Java constructor takes as its only argument.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	[global::Android.Runtime.Register ("com/tapjoy/TJAdUnitConstants", DoNotGenerateAcw=true)]
	public class TJAdUnitConstants : global::Java.Lang.Object {
		/// <summary>
		/// Cache slot for the Java class reference; it starts at zero and is filled through the ref
		/// argument on the first read of class_ref, then reused.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TJAdUnitConstants", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base object which Java class and managed type
		/// this wrapper stands for, so it can tell an exact instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TJAdUnitConstants); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected TJAdUnitConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java constructor; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public TJAdUnitConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this wrapper, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java class, so the instance is created by that
				// runtime type with the "()V" signature rather than by the cached class and
				// constructor ID below.
				if (GetType () != typeof (TJAdUnitConstants)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is fetched once and kept in the static field for later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The object is allocated first and its local reference handed to this wrapper, so
				// Handle is set before the Java constructor runs on it in the next step.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// C# constants are copied into calling code at compile time, so these values are not read
		/// from the Java class at run time and must match the Java fields by hand.
		/// </summary>
		[Register ("ADUNIT_CALLBACK_METHOD")]
		public const string AdunitCallbackMethod = (string) "AndroidWebViewJavascriptBridge._handleMessageFromAndroid";

		/// <summary>
		/// Kept as a bare int; the code here attaches no unit to it.
		/// </summary>
		[Register ("CUSTOM_CLOSE_TIMEOUT")]
		public const int CustomCloseTimeout = (int) 1000;

		[Register ("EXTRA_BASE_URL")]
		public const string ExtraBaseUrl = (string) "base_url";

		[Register ("EXTRA_CALLBACK_ID")]
		public const string ExtraCallbackId = (string) "callback_id";

		[Register ("EXTRA_HTML")]
		public const string ExtraHtml = (string) "html";

		[Register ("EXTRA_LEGACY_VIEW")]
		public const string ExtraLegacyView = (string) "legacy_view";

		[Register ("EXTRA_METHOD_NAME")]
		public const string ExtraMethodName = (string) "method_name";

		[Register ("EXTRA_RESULT")]
		public const string ExtraResult = (string) "result";

		[Register ("EXTRA_RESULT_STRING1")]
		public const string ExtraResultString1 = (string) "result_string1";

		[Register ("EXTRA_RESULT_STRING2")]
		public const string ExtraResultString2 = (string) "result_string2";

		[Register ("EXTRA_TJEVENT")]
		public const string ExtraTjevent = (string) "tjevent";

		[Register ("EXTRA_URL")]
		public const string ExtraUrl = (string) "url";

		[Register ("EXTRA_VIEW_TYPE")]
		public const string ExtraViewType = (string) "view_type";

		[Register ("JAVASCRIPT_INTERFACE_ID")]
		public const string JavascriptInterfaceId = (string) "AndroidJavascriptInterface";

		[Register ("LEGACY_EVENT_NAME_DAILY_REWARD_AD")]
		public const string LegacyEventNameDailyRewardAd = (string) "tj_legacy_reengagement_rewards";

		[Register ("LEGACY_EVENT_NAME_FEATURED_AD")]
		public const string LegacyEventNameFeaturedAd = (string) "tj_legacy_featured_ad";

		[Register ("PARAM_EVENT_NAME")]
		public const string ParamEventName = (string) "event_name";

		[Register ("PARAM_EVENT_VALUE")]
		public const string ParamEventValue = (string) "event_value";

		[Register ("SERVICE_HOST_URL")]
		public const string ServiceHostUrl = (string) "https://events.tapjoy.com/events?";

		[Register ("SHARE_CHOOSE_TITLE")]
		public const string ShareChooseTitle = (string) "Select";

		[Register ("SHARE_FILENAME")]
		public const string ShareFilename = (string) "share_temp";

		[Register ("SPINNER_TITLE")]
		public const string SpinnerTitle = (string) "Loading...";

		/// <summary>
		/// The four view type codes are distinct ints from 1 to 4; code that switches on them
		/// should compare against these names, not the literals.
		/// </summary>
		[Register ("VIEW_TYPE_EVENT_CONTENT")]
		public const int ViewTypeEventContent = (int) 1;

		[Register ("VIEW_TYPE_MRAID")]
		public const int ViewTypeMraid = (int) 3;

		[Register ("VIEW_TYPE_OFFER_WALL")]
		public const int ViewTypeOfferWall = (int) 2;

		[Register ("VIEW_TYPE_VIDEO_COMPLETION_SCREEN")]
		public const int ViewTypeVideoCompletionScreen = (int) 4;

		/// <summary>
		/// Inside the outer class and this one, the simple name String refers to this nested class,
		/// which is why the string constants use the keyword string for System.String.
		/// </summary>
		[global::Android.Runtime.Register ("com/tapjoy/TJAdUnitConstants$String", DoNotGenerateAcw=true)]
		public class String : global::Java.Lang.Object {
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tapjoy/TJAdUnitConstants$String", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TJAdUnitConstants.String); }
			}

			/// <summary>
			/// Wraps an existing Java instance of the inner class, with the same ownership rule as
			/// the outer class's handle constructor.
			/// </summary>
			protected String (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the Java constructor whose signature takes the outer class instance.
			/// </summary>
			static IntPtr id_ctor_Lcom_tapjoy_TJAdUnitConstants_;

			/// <summary>
			/// The Java inner class is not static, so its constructor needs the enclosing
			/// TJAdUnitConstants instance; __self is passed as that argument.
			/// </summary>
			[Register (".ctor", "(Lcom/tapjoy/TJAdUnitConstants;)V", "")]
			public String (TJAdUnitConstants __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a managed subclass, the JNI signature is built from the runtime type's
					// declaring type; when that type is TJAdUnitConstants the result is
					// "(Lcom/tapjoy/TJAdUnitConstants;)V", the same signature the cached path
					// uses.
					if (GetType () != typeof (TJAdUnitConstants.String)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", new JValue (__self)),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", new JValue (__self));
						return;
					}

					// Looked up once on the first construction of an exact String instance and
					// reused afterwards.
					if (id_ctor_Lcom_tapjoy_TJAdUnitConstants_ == IntPtr.Zero)
						id_ctor_Lcom_tapjoy_TJAdUnitConstants_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tapjoy/TJAdUnitConstants;)V");
					// As in the outer class, allocation and handle assignment come before the
					// constructor call, and __self is passed to both steps.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tapjoy_TJAdUnitConstants_, new JValue (__self)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tapjoy_TJAdUnitConstants_, new JValue (__self));
				} finally {
				}
			}

			[Register ("ALTITUDE")]
			public const string Altitude = (string) "altitude";

			[Register ("ARGUMENTS")]
			public const string Arguments = (string) "arguments";

			[Register ("BUNDLE")]
			public const string Bundle = (string) "bundle";

			[Register ("BUTTONS")]
			public const string Buttons = (string) "buttons";

			[Register ("CALLBACK_ID")]
			public const string CallbackId = (string) "callbackId";

			[Register ("CANCEL_MESSAGE")]
			public const string CancelMessage = (string) "cancelMessage";

			[Register ("CLOSE")]
			public const string Close = (string) "close";

			[Register ("CLOSE_REQUESTED")]
			public const string CloseRequested = (string) "closeRequested";

			[Register ("COMMAND")]
			public const string Command = (string) "command";

			[Register ("COURSE")]
			public const string Course = (string) "course";

			[Register ("CURRENCY")]
			public const string Currency = (string) "currency";

			[Register ("CURRENCY_ID")]
			public const string CurrencyId = (string) "currencyId";

			[Register ("CURRENCY_SELECTOR")]
			public const string CurrencySelector = (string) "currencySelector";

			[Register ("CUSTOM_CLOSE")]
			public const string CustomClose = (string) "customClose";

			[Register ("DATA")]
			public const string Data = (string) "data";

			[Register ("DISPLAY")]
			public const string Display = (string) "display";

			[Register ("ENABLED")]
			public const string Enabled = (string) "enabled";

			[Register ("FACEBOOK")]
			public const string Facebook = (string) "facebook";

			[Register ("FALSE")]
			public const string False = (string) "false";

			[Register ("GPS_ACCURACY")]
			public const string GpsAccuracy = (string) "gpsAccuracy";

			/// <summary>
			/// Html and Url here hold the same text as ExtraHtml and ExtraUrl in the outer class;
			/// they are separate constants, so a match against either value also matches the other.
			/// </summary>
			[Register ("HTML")]
			public const string Html = (string) "html";

			[Register ("IDENTIFIER")]
			public const string Identifier = (string) "identifier";

			[Register ("IMAGE_URL")]
			public const string ImageUrl = (string) "imageURL";

			[Register ("INLINE")]
			public const string Inline = (string) "inline";

			[Register ("IN_APP_PURCHASE")]
			public const string InAppPurchase = (string) "inAppPurchase";

			[Register ("LAT")]
			public const string Lat = (string) "lat";

			[Register ("LINK_URL")]
			public const string LinkUrl = (string) "linkURL";

			[Register ("LOCATION_UPDATED")]
			public const string LocationUpdated = (string) "locationUpdated";

			[Register ("LONG")]
			public const string Long = (string) "long";

			[Register ("MESSAGE")]
			public const string Message = (string) "message";

			[Register ("METHOD")]
			public const string Method = (string) "method";

			[Register ("NAVIGATION")]
			public const string Navigation = (string) "navigation";

			[Register ("NETWORK")]
			public const string Network = (string) "network";

			[Register ("QUANTITY")]
			public const string Quantity = (string) "quantity";

			[Register ("SPEED")]
			public const string Speed = (string) "speed";

			[Register ("TIMESTAMP")]
			public const string Timestamp = (string) "timestamp";

			[Register ("TITLE")]
			public const string Title = (string) "title";

			[Register ("TRANSPARENT")]
			public const string Transparent = (string) "transparent";

			/// <summary>
			/// True and False are the text values "true" and "false", not bool values, so callers
			/// compare them as strings.
			/// </summary>
			[Register ("TRUE")]
			public const string True = (string) "true";

			[Register ("TWITTER")]
			public const string Twitter = (string) "twitter";

			[Register ("TYPE")]
			public const string Type = (string) "type";

			[Register ("URL")]
			public const string Url = (string) "url";

			[Register ("VIRGUAL_GOOD")]
			public const string VirgualGood = (string) "virtualGood";

			[Register ("VISIBLE")]
			public const string Visible = (string) "visible";
		}
	}
}
