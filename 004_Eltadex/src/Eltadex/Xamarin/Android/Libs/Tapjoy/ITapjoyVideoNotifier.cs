/*
 * Binds a Java callback interface so C# code can implement it and receive video start, completion
 * and error notifications, with Java calling in through the handler getters named in each
 * registration.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	#region TapjoyVideoNotifier
	[Register ("com/tapjoy/TapjoyVideoNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifierInvoker")]
	public interface ITapjoyVideoNotifier : IJavaObject, IDisposable {
		[Register ("videoComplete", "()V", "GetVideoCompleteHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void VideoComplete ();

		/// <summary>
		/// The JNI signature (I)V means one Java int argument and a void return, unlike the ()V
		/// callbacks.
		/// </summary>
		[Register ("videoError", "(I)V", "GetVideoError_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void VideoError (int p0);

		[Register ("videoStart", "()V", "GetVideoStartHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyVideoNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void VideoStart ();
	}
	#endregion
}
