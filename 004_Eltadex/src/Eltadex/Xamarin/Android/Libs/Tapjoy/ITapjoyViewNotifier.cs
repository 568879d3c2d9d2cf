/*
 * Binds a Java callback interface for view open and close events, so C# objects can implement it
 * and be called from Java through the handler getters named in each registration.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	#region TapjoyViewNotifier
	/// <summary>
	/// The third argument names the invoker type that wraps Java objects implementing this
	/// interface when they are handed to C#.
	/// </summary>
	[Register ("com/tapjoy/TapjoyViewNotifier", "", "Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyViewNotifierInvoker")]
	public interface ITapjoyViewNotifier : IJavaObject, IDisposable {
		[Register ("viewDidClose", "(I)V", "GetViewDidClose_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyViewNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void ViewDidClose (int p0);

		[Register ("viewDidOpen", "(I)V", "GetViewDidOpen_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyViewNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void ViewDidOpen (int p0);

		[Register ("viewWillClose", "(I)V", "GetViewWillClose_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyViewNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void ViewWillClose (int p0);

		[Register ("viewWillOpen", "(I)V", "GetViewWillOpen_IHandler:Eltadex.Xamarin.Android.Libs.Tapjoy.ITapjoyViewNotifierInvoker, Eltadex.Xamarin.Android.Libs.Tapjoy")]
		void ViewWillOpen (int p0);
	}
	#endregion
}
