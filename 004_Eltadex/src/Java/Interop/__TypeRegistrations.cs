/*
 * Tells the Xamarin.Android TypeManager how to map Java class names under com/tapjoy to managed
 * binding types. RegisterPackages gives TypeManager the package prefix and a lookup delegate. When
 * a Java class from that package needs a managed type, the delegate builds its mapping table on
 * first use, then resolves the entry through Lookup and Type.GetType. The lazily built string
 * array is the only state, and every lookup shares it.
 */
using System;

namespace Java.Interop {

	/// <summary>
	/// Has only static members; nothing here creates an instance.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Null until the first lookup. After that it holds the "java/Name:Managed.Name" pairs for
		/// com/tapjoy and is reused on every later call.
		/// </summary>
		static string[] package_com_tapjoy_mappings;

		/// <summary>
		/// Must run before any com/tapjoy class is mapped; otherwise no lookup is registered for
		/// that package.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The two arrays are parallel: the prefix at index 0 goes with the converter at index
			// 0. Only one prefix is registered, and nested Java names such as
			// com/tapjoy/TapjoyConnectCore$ConnectThread fall under it, so one converter serves
			// the whole table.
			TypeManager.RegisterPackages (
				new string[] {
					"com/tapjoy",
				},
				new Converter<string, Type>[] {
					lookup_com_tapjoy_package,
				});
		}

		/// <summary>
		/// Returns null in two cases: when javaType is not in mappings, and when Type.GetType
		/// cannot resolve the managed name it finds.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// Each entry has the form "jni/Name:Managed.Name", and this call finds the managed
			// half for javaType. For example, "com/tapjoy/TapjoyConnect" yields
			// "Eltadex.Xamarin.Android.Libs.Tapjoy.Connect".
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java class that is not in the table stops here with null and never reaches
			// Type.GetType.
			if (managedType == null)
				return null;
			// The managed name has no assembly qualifier, so Type.GetType looks only in the
			// calling assembly and the core library, and returns null instead of throwing when the
			// name is not found there.
			return Type.GetType (managedType);
		}

		/// <summary>
		/// This is the converter registered for com/tapjoy. klass is the Java name with slashes,
		/// and a '$' marks a nested class, as in com/tapjoy/TapjoyDisplayAd$RefreshTimer.
		/// </summary>
		static Type lookup_com_tapjoy_package (string klass)
		{
			// The null check means the table is built on the first call instead of when
			// RegisterPackages runs, and after that the same array is reused.
			if (package_com_tapjoy_mappings == null) {
				// Some managed names differ from their Java names: com/tapjoy/TapjoyVideo maps to
				// Eltadex.Xamarin.Android.Libs.Tapjoy.Video, and com/tapjoy/TapjoyDisplayAd maps
				// to ...Tapjoy.DisplayAd. The managed name has to be read from this table and
				// cannot be derived from the Java name.
				package_com_tapjoy_mappings = new string[] {
					"com/tapjoy/HmacSignature:Eltadex.Xamarin.Android.Libs.Tapjoy.HmacSignature",
					"com/tapjoy/TapjoyConnect:Eltadex.Xamarin.Android.Libs.Tapjoy.Connect",
					"com/tapjoy/TapjoyConnectCore:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore",
					"com/tapjoy/TapjoyConnectCore$ConnectThread:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore/ConnectThread",
					"com/tapjoy/TapjoyConnectCore$PaidAppTimerTask:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore/PaidAppTimerTask",
					"com/tapjoy/TapjoyConnectCore$PPAThread:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectCore/PPAThread",
					"com/tapjoy/TapjoyConnectFlag:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConnectFlag",
					"com/tapjoy/TapjoyConstants:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyConstants",
					"com/tapjoy/TapjoyDailyRewardAd:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyDailyRewardAd",
					"com/tapjoy/TapjoyDailyRewardAdStatus:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyDailyRewardAdStatus",
					"com/tapjoy/TapjoyDailyRewardAdWebView:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyDailyRewardAdWebView",
					"com/tapjoy/TapjoyDailyRewardAdWebView$RefreshTask:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyDailyRewardAdWebView/RefreshTask",
					"com/tapjoy/TapjoyDisplayAd:Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd",
					"com/tapjoy/TapjoyDisplayAd$CheckForResumeTimer:Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd/CheckForResumeTimer",
					"com/tapjoy/TapjoyDisplayAd$GetBannerAdTask:Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd/GetBannerAdTask",
					"com/tapjoy/TapjoyDisplayAd$RefreshTimer:Eltadex.Xamarin.Android.Libs.Tapjoy.DisplayAd/RefreshTimer",
					"com/tapjoy/TapjoyDisplayAdSize:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyDisplayAdSize",
					"com/tapjoy/TapjoyDisplayMetricsUtil:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyDisplayMetricsUtil",
					"com/tapjoy/TapjoyEvent:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyEvent",
					"com/tapjoy/TapjoyEvent$EventThread:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyEvent/EventThread",
					"com/tapjoy/TapjoyException:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyException",
					"com/tapjoy/TapjoyFeaturedAppObject:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFeaturedAppObject",
					"com/tapjoy/TapjoyFeaturedAppWebView:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFeaturedAppWebView",
					"com/tapjoy/TapjoyFullScreenAd:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAd",
					"com/tapjoy/TapjoyFullScreenAdStatus:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAdStatus",
					"com/tapjoy/TapjoyFullScreenAdWebView:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFullScreenAdWebView",
					"com/tapjoy/TapjoyHttpURLResponse:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyHttpURLResponse",
					"com/tapjoy/TapjoyIntegrationException:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyIntegrationException",
					"com/tapjoy/TapjoyLog:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyLog",
					"com/tapjoy/TapjoyURLConnection:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyURLConnection",
					"com/tapjoy/TapjoyUtil:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyUtil",
					"com/tapjoy/TapjoyVideo:Eltadex.Xamarin.Android.Libs.Tapjoy.Video",
					"com/tapjoy/TapjoyVideoObject:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyVideoObject",
					"com/tapjoy/TapjoyVideoStatus:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyVideoStatus",
					"com/tapjoy/TapjoyVideoView:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyVideoView",
					"com/tapjoy/TapjoyVideoView$RemainingTime:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyVideoView/RemainingTime",
					"com/tapjoy/TapjoyVideoView$TapjoyVideoBroadcastReceiver:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyVideoView/TapjoyVideoBroadcastReceiver",
					"com/tapjoy/TapjoyViewType:Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyViewType",
					"com/tapjoy/TJAdUnitConstants:Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitConstants",
					"com/tapjoy/TJAdUnitConstants$String:Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitConstants/String",
					"com/tapjoy/TJAdUnitJSBridge:Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge",
					"com/tapjoy/TJAdUnitJSBridge$ShowWebView:Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitJSBridge/ShowWebView",
					"com/tapjoy/TJAdUnitView:Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitView",
					"com/tapjoy/TJAdUnitView$CLOSE_TYPES:Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitView/CLOSE_TYPES",
					"com/tapjoy/TJAdUnitView$TJAdUnitViewListener:Eltadex.Xamarin.Android.Libs.Tapjoy.TJAdUnitView/TJAdUnitViewListener",
					"com/tapjoy/TJCOffers:Eltadex.Xamarin.Android.Libs.Tapjoy.TJCOffers",
					"com/tapjoy/TJCOffersWebView:Eltadex.Xamarin.Android.Libs.Tapjoy.TJCOffersWebView",
					"com/tapjoy/TJError:Eltadex.Xamarin.Android.Libs.Tapjoy.TJError",
					"com/tapjoy/TJEvent:Eltadex.Xamarin.Android.Libs.Tapjoy.TJEvent",
					"com/tapjoy/TJEventData:Eltadex.Xamarin.Android.Libs.Tapjoy.TJEventData",
					"com/tapjoy/TJEventManager:Eltadex.Xamarin.Android.Libs.Tapjoy.TJEventManager",
					"com/tapjoy/TJEventRequest:Eltadex.Xamarin.Android.Libs.Tapjoy.TJEventRequest",
					"com/tapjoy/TJPoints:Eltadex.Xamarin.Android.Libs.Tapjoy.TJPoints",
					"com/tapjoy/TJWebViewJSInterface:Eltadex.Xamarin.Android.Libs.Tapjoy.TJWebViewJSInterface",
					"com/tapjoy/TJWebViewJSInterface$LoadJSTask:Eltadex.Xamarin.Android.Libs.Tapjoy.TJWebViewJSInterface/LoadJSTask",
				};
			}
			// A null result tells the caller that no managed type was found for klass.
			return Lookup (package_com_tapjoy_mappings, klass);
		}
	}
}
