/*
 * Declares managed versions of Java listener interfaces from com.tapjoy.mraid.listener and
 * com.tapjoy, so C# code can implement them or call them across JNI. Each interface extends
 * IJavaObject, so an implementing class needs a Java peer; in Xamarin.Android that usually means
 * deriving from Java.Lang.Object. Each member carries a Register attribute with three parts: the
 * Java method name, its JNI signature, and a connector string that names a handler getter on a
 * matching Invoker type in assembly Eltadex.Xamarin.Android.Libs.Tapjoy. The Register on each type
 * links the managed interface to its Java class name and its invoker. The file holds only
 * declarations and keeps no state.
 */
using System;

namespace Com.Tapjoy.Mraid.Listener {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy.mraid.listener']/interface[@name='MraidViewListener']"
	[global::Android.Runtime.Register ("com/tapjoy/mraid/listener/MraidViewListener", "", "Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker")]
	public interface IMraidViewListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Register links this member to Java onClose, whose JNI signature is ()Z. The empty
		/// parentheses mean no arguments, and Z means a Java boolean, so the bool returned here
		/// goes back to the Java caller as its result. The text before the colon in the third
		/// argument, GetOnCloseHandler, is the handler getter, looked up on
		/// IMraidViewListenerInvoker in the named assembly. If the method is renamed or its
		/// signature changed without matching the Java side and this string, the binding breaks
		/// when the program runs; the compiler does not catch it.
		/// </summary>
		[global::Android.Runtime.Register ("onClose", "()Z", "GetOnCloseHandler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool OnClose ();

		/// <summary>
		/// The signature (Landroid/webkit/ConsoleMessage;)Z takes one object argument and returns a
		/// boolean. In JNI an object argument is written as L, the class name with slashes, and a
		/// semicolon. The handler name repeats the argument type, with its slashes and semicolon
		/// turned into underscores: GetOnConsoleMessage_Landroid_webkit_ConsoleMessage_Handler.
		/// This keeps handlers for same-named methods with different arguments apart. On the C#
		/// side p0 is typed as Android.Webkit.ConsoleMessage, the managed binding of that Java
		/// class.
		/// </summary>
		[global::Android.Runtime.Register ("onConsoleMessage", "(Landroid/webkit/ConsoleMessage;)Z", "GetOnConsoleMessage_Landroid_webkit_ConsoleMessage_Handler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool OnConsoleMessage (global::Android.Webkit.ConsoleMessage p0);

		/// <summary>
		/// This method has the same ()Z shape as OnClose, OnExpand, OnExpandClose, OnReady,
		/// OnResize and OnResizeClose. Each of the seven still has its own handler getter name, so
		/// they cannot share one connector even though their signatures match. Java method names
		/// are case-sensitive, so the first argument must stay onEventFired exactly, while the C#
		/// member uses Pascal case; the two names are tied together only through this attribute.
		/// </summary>
		[global::Android.Runtime.Register ("onEventFired", "()Z", "GetOnEventFiredHandler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool OnEventFired ();

		/// <summary>
		/// Like the other no-argument callbacks, this descriptor has nothing between the
		/// parentheses. JNI finds a Java method by name plus descriptor. Adding a parameter to the
		/// C# method would therefore need the descriptor, the handler name and the Java interface
		/// to change together, or the Java call would no longer reach this member.
		/// </summary>
		[global::Android.Runtime.Register ("onExpand", "()Z", "GetOnExpandHandler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool OnExpand ();

		/// <summary>
		/// onExpandClose has its own Java name and its own handler, GetOnExpandCloseHandler,
		/// separate from onExpand. Each callback is sent to its own managed method. As with any C#
		/// interface, an implementing class must give a body for every member declared here,
		/// including ones it does not use.
		/// </summary>
		[global::Android.Runtime.Register ("onExpandClose", "()Z", "GetOnExpandCloseHandler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool OnExpandClose ();

		/// <summary>
		/// In (Landroid/webkit/WebView;Ljava/lang/String;)V the two object arguments are a WebView
		/// and a java.lang.String, and V means void, so no value goes back to Java. The Java String
		/// is exposed as a managed string in p1, and the WebView as the managed
		/// Android.Webkit.WebView binding in p0.
		/// </summary>
		[global::Android.Runtime.Register ("onPageFinished", "(Landroid/webkit/WebView;Ljava/lang/String;)V", "GetOnPageFinished_Landroid_webkit_WebView_Ljava_lang_String_Handler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void OnPageFinished (global::Android.Webkit.WebView p0, string p1);

		/// <summary>
		/// The descriptor lists the arguments in order: WebView, String, then
		/// android.graphics.Bitmap. Each is a reference type written as L...;, and the method
		/// returns void. JNI passes arguments by position, so the C# parameters p0, p1 and p2 must
		/// stay in the same order as the descriptor. Swapping them would hand each value to the
		/// wrong parameter or fail the type match.
		/// </summary>
		[global::Android.Runtime.Register ("onPageStarted", "(Landroid/webkit/WebView;Ljava/lang/String;Landroid/graphics/Bitmap;)V", "GetOnPageStarted_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_Handler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void OnPageStarted (global::Android.Webkit.WebView p0, string p1, global::Android.Graphics.Bitmap p2);

		/// <summary>
		/// Another ()Z callback. The handler getter GetOnReadyHandler sits on the same
		/// IMraidViewListenerInvoker as the other members of this interface. The bool this method
		/// returns is what the Java caller receives from onReady.
		/// </summary>
		[global::Android.Runtime.Register ("onReady", "()Z", "GetOnReadyHandler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool OnReady ();

		[global::Android.Runtime.Register ("onReceivedError", "(Landroid/webkit/WebView;ILjava/lang/String;Ljava/lang/String;)V", "GetOnReceivedError_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_Handler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void OnReceivedError (global::Android.Webkit.WebView p0, int p1, string p2, string p3);

		/// <summary>
		/// Another ()Z callback, bound through GetOnResizeHandler. Its Java name must match
		/// onResize exactly, including case, for the runtime to connect the two.
		/// </summary>
		[global::Android.Runtime.Register ("onResize", "()Z", "GetOnResizeHandler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool OnResize ();

		/// <summary>
		/// The last of the no-argument boolean callbacks, bound to Java onResizeClose through
		/// GetOnResizeCloseHandler. The member after it, ShouldOverrideUrlLoading, is the only
		/// member of this interface that takes arguments and returns a boolean: a WebView and a
		/// String, with descriptor (Landroid/webkit/WebView;Ljava/lang/String;)Z.
		/// </summary>
		[global::Android.Runtime.Register ("onResizeClose", "()Z", "GetOnResizeCloseHandler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool OnResizeClose ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.listener']/interface[@name='MraidViewListener']/method[@name='shouldOverrideUrlLoading' and count(parameter)=2 and parameter[1][@type='android.webkit.WebView'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("shouldOverrideUrlLoading", "(Landroid/webkit/WebView;Ljava/lang/String;)Z", "GetShouldOverrideUrlLoading_Landroid_webkit_WebView_Ljava_lang_String_Handler:Com.Tapjoy.Mraid.Listener.IMraidViewListenerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		bool ShouldOverrideUrlLoading (global::Android.Webkit.WebView p0, string p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy.mraid.listener']/interface[@name='Player']"
	[global::Android.Runtime.Register ("com/tapjoy/mraid/listener/Player", "", "Com.Tapjoy.Mraid.Listener.IPlayerInvoker")]
	public interface IPlayer : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// All three IPlayer callbacks have the descriptor ()V: no arguments and no result. Java
		/// passes no data in and gets nothing back except the return of the call. Any state an
		/// implementation needs has to be reached some other way than through these parameters.
		/// </summary>
		[global::Android.Runtime.Register ("onComplete", "()V", "GetOnCompleteHandler:Com.Tapjoy.Mraid.Listener.IPlayerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void OnComplete ();

		/// <summary>
		/// No error detail is passed to this callback, because the descriptor carries no argument.
		/// The Java name onError and the handler GetOnErrorHandler must stay in step with each
		/// other, as with every member here.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "()V", "GetOnErrorHandler:Com.Tapjoy.Mraid.Listener.IPlayerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void OnError ();

		/// <summary>
		/// Each IPlayer connector names IPlayerInvoker, the same type given in IPlayer's own
		/// Register, not IMraidViewListenerInvoker. The handler getter for onPrepared is
		/// GetOnPreparedHandler in assembly Eltadex.Xamarin.Android.Libs.Tapjoy.
		/// </summary>
		[global::Android.Runtime.Register ("onPrepared", "()V", "GetOnPreparedHandler:Com.Tapjoy.Mraid.Listener.IPlayerInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void OnPrepared ();

	}
}

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJAdUnitBridgeNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TJAdUnitBridgeNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITJAdUnitBridgeNotifierInvoker")]
	public interface ITJAdUnitBridgeNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJAdUnitBridgeNotifier']/method[@name='notification' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("notification", "(Ljava/lang/String;Ljava/lang/String;)V", "GetNotification_Ljava_lang_String_Ljava_lang_String_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJAdUnitBridgeNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void Notification (string p0, string p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventCallback']"
	[global::Android.Runtime.Register ("com/tapjoy/TJEventCallback", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventCallbackInvoker")]
	public interface ITJEventCallback : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventCallback']/method[@name='contentDidDisappear' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TJEvent']]"
		[global::Android.Runtime.Register ("contentDidDisappear", "(Lcom/tapjoy/TJEvent;)V", "GetContentDidDisappear_Lcom_tapjoy_TJEvent_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventCallbackInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void ContentDidDisappear (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventCallback']/method[@name='contentDidShow' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TJEvent']]"
		[global::Android.Runtime.Register ("contentDidShow", "(Lcom/tapjoy/TJEvent;)V", "GetContentDidShow_Lcom_tapjoy_TJEvent_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventCallbackInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void ContentDidShow (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventCallback']/method[@name='didRequestAction' and count(parameter)=2 and parameter[1][@type='com.tapjoy.TJEvent'] and parameter[2][@type='com.tapjoy.TJEventRequest']]"
		[global::Android.Runtime.Register ("didRequestAction", "(Lcom/tapjoy/TJEvent;Lcom/tapjoy/TJEventRequest;)V", "GetDidRequestAction_Lcom_tapjoy_TJEvent_Lcom_tapjoy_TJEventRequest_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventCallbackInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void DidRequestAction (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJEvent p0, global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJEventRequest p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventCallback']/method[@name='sendEventCompleted' and count(parameter)=2 and parameter[1][@type='com.tapjoy.TJEvent'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("sendEventCompleted", "(Lcom/tapjoy/TJEvent;Z)V", "GetSendEventCompleted_Lcom_tapjoy_TJEvent_ZHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventCallbackInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void SendEventCompleted (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJEvent p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventCallback']/method[@name='sendEventFail' and count(parameter)=2 and parameter[1][@type='com.tapjoy.TJEvent'] and parameter[2][@type='com.tapjoy.TJError']]"
		[global::Android.Runtime.Register ("sendEventFail", "(Lcom/tapjoy/TJEvent;Lcom/tapjoy/TJError;)V", "GetSendEventFail_Lcom_tapjoy_TJEvent_Lcom_tapjoy_TJError_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventCallbackInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void SendEventFail (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJEvent p0, global::Eltadex.Xamarin.Android.Libs.Tapjoy.TJError p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventRequestCallback']"
	[global::Android.Runtime.Register ("com/tapjoy/TJEventRequestCallback", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventRequestCallbackInvoker")]
	public interface ITJEventRequestCallback : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventRequestCallback']/method[@name='cancelled' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancelled", "()V", "GetCancelledHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventRequestCallbackInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void Cancelled ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJEventRequestCallback']/method[@name='completed' and count(parameter)=0]"
		[global::Android.Runtime.Register ("completed", "()V", "GetCompletedHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJEventRequestCallbackInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void Completed ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJWebViewJSInterfaceNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TJWebViewJSInterfaceNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITJWebViewJSInterfaceNotifierInvoker")]
	public interface ITJWebViewJSInterfaceNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TJWebViewJSInterfaceNotifier']/method[@name='dispatchMethod' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("dispatchMethod", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetDispatchMethod_Ljava_lang_String_Lorg_json_JSONObject_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITJWebViewJSInterfaceNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void DispatchMethod (string p0, global::Org.Json.JSONObject p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyAwardPointsNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyAwardPointsNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyAwardPointsNotifierInvoker")]
	public interface ITapjoyAwardPointsNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyAwardPointsNotifier']/method[@name='getAwardPointsResponse' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getAwardPointsResponse", "(Ljava/lang/String;I)V", "GetGetAwardPointsResponse_Ljava_lang_String_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyAwardPointsNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetAwardPointsResponse (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyAwardPointsNotifier']/method[@name='getAwardPointsResponseFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getAwardPointsResponseFailed", "(Ljava/lang/String;)V", "GetGetAwardPointsResponseFailed_Ljava_lang_String_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyAwardPointsNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetAwardPointsResponseFailed (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyConnectNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyConnectNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyConnectNotifierInvoker")]
	public interface ITapjoyConnectNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyConnectNotifier']/method[@name='connectFail' and count(parameter)=0]"
		[global::Android.Runtime.Register ("connectFail", "()V", "GetConnectFailHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyConnectNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void ConnectFail ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyConnectNotifier']/method[@name='connectSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("connectSuccess", "()V", "GetConnectSuccessHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyConnectNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void ConnectSuccess ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyDailyRewardAdNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyDailyRewardAdNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDailyRewardAdNotifierInvoker")]
	public interface ITapjoyDailyRewardAdNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyDailyRewardAdNotifier']/method[@name='getDailyRewardAdResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getDailyRewardAdResponse", "()V", "GetGetDailyRewardAdResponseHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDailyRewardAdNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetDailyRewardAdResponse ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyDailyRewardAdNotifier']/method[@name='getDailyRewardAdResponseFailed' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getDailyRewardAdResponseFailed", "(I)V", "GetGetDailyRewardAdResponseFailed_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDailyRewardAdNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetDailyRewardAdResponseFailed (int p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyDisplayAdNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyDisplayAdNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifierInvoker")]
	public interface ITapjoyDisplayAdNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyDisplayAdNotifier']/method[@name='getDisplayAdResponse' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("getDisplayAdResponse", "(Landroid/view/View;)V", "GetGetDisplayAdResponse_Landroid_view_View_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetDisplayAdResponse (global::Android.Views.View p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyDisplayAdNotifier']/method[@name='getDisplayAdResponseFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getDisplayAdResponseFailed", "(Ljava/lang/String;)V", "GetGetDisplayAdResponseFailed_Ljava_lang_String_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyDisplayAdNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetDisplayAdResponseFailed (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyEarnedPointsNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyEarnedPointsNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyEarnedPointsNotifierInvoker")]
	public interface ITapjoyEarnedPointsNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyEarnedPointsNotifier']/method[@name='earnedTapPoints' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("earnedTapPoints", "(I)V", "GetEarnedTapPoints_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyEarnedPointsNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void EarnedTapPoints (int p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyFeaturedAppNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyFeaturedAppNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifierInvoker")]
	public interface ITapjoyFeaturedAppNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyFeaturedAppNotifier']/method[@name='getFeaturedAppResponse' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyFeaturedAppObject']]"
		[global::Android.Runtime.Register ("getFeaturedAppResponse", "(Lcom/tapjoy/TapjoyFeaturedAppObject;)V", "GetGetFeaturedAppResponse_Lcom_tapjoy_TapjoyFeaturedAppObject_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetFeaturedAppResponse (global::Eltadex.Xamarin.Android.Libs.Tapjoy.TapjoyFeaturedAppObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyFeaturedAppNotifier']/method[@name='getFeaturedAppResponseFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getFeaturedAppResponseFailed", "(Ljava/lang/String;)V", "GetGetFeaturedAppResponseFailed_Ljava_lang_String_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFeaturedAppNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetFeaturedAppResponseFailed (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyFullScreenAdNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyFullScreenAdNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifierInvoker")]
	public interface ITapjoyFullScreenAdNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyFullScreenAdNotifier']/method[@name='getFullScreenAdResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getFullScreenAdResponse", "()V", "GetGetFullScreenAdResponseHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetFullScreenAdResponse ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyFullScreenAdNotifier']/method[@name='getFullScreenAdResponseFailed' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getFullScreenAdResponseFailed", "(I)V", "GetGetFullScreenAdResponseFailed_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyFullScreenAdNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetFullScreenAdResponseFailed (int p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifierInvoker")]
	public interface ITapjoyNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyNotifier']/method[@name='getUpdatePoints' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getUpdatePoints", "(Ljava/lang/String;I)V", "GetGetUpdatePoints_Ljava_lang_String_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetUpdatePoints (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyNotifier']/method[@name='getUpdatePointsFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getUpdatePointsFailed", "(Ljava/lang/String;)V", "GetGetUpdatePointsFailed_Ljava_lang_String_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetUpdatePointsFailed (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyOffersNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyOffersNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyOffersNotifierInvoker")]
	public interface ITapjoyOffersNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyOffersNotifier']/method[@name='getOffersResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getOffersResponse", "()V", "GetGetOffersResponseHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyOffersNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetOffersResponse ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoyOffersNotifier']/method[@name='getOffersResponseFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getOffersResponseFailed", "(Ljava/lang/String;)V", "GetGetOffersResponseFailed_Ljava_lang_String_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyOffersNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetOffersResponseFailed (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoySpendPointsNotifier']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoySpendPointsNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoySpendPointsNotifierInvoker")]
	public interface ITapjoySpendPointsNotifier : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoySpendPointsNotifier']/method[@name='getSpendPointsResponse' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getSpendPointsResponse", "(Ljava/lang/String;I)V", "GetGetSpendPointsResponse_Ljava_lang_String_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoySpendPointsNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetSpendPointsResponse (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/interface[@name='TapjoySpendPointsNotifier']/method[@name='getSpendPointsResponseFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getSpendPointsResponseFailed", "(Ljava/lang/String;)V", "GetGetSpendPointsResponseFailed_Ljava_lang_String_Handler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoySpendPointsNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void GetSpendPointsResponseFailed (string p0);

	}

}
