/*
 * Binds the Java class com/tapjoy/TapjoyFullScreenAdStatus, exposing its three status codes as C#
 * constants and letting a Java instance be created or wrapped.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	[global::Android.Runtime.RegisterAttribute ("com/tapjoy/TapjoyFullScreenAdStatus", DoNotGenerateAcw=true)]
	public class TapjoyFullScreenAdStatus : global::Java.Lang.Object
	{
		/// <summary>
		/// The values copy the Java fields named in the attributes; as C# consts they are compiled
		/// into calling code, so a change here reaches callers only once they are rebuilt.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("STATUS_NETWORK_ERROR")]
		public const int StatusNetworkError = (int) 2;

		[global::Android.Runtime.RegisterAttribute ("STATUS_NO_ADS_AVAILABLE")]
		public const int StatusNoAdsAvailable = (int) 1;

		[global::Android.Runtime.RegisterAttribute ("STATUS_SERVER_ERROR")]
		public const int StatusServerError = (int) 3;


		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TapjoyFullScreenAdStatus", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TapjoyFullScreenAdStatus); }
		}

		protected TapjoyFullScreenAdStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public TapjoyFullScreenAdStatus () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java object of its own type; otherwise the cached
			// no-argument constructor ID of this class is used.
			if (GetType () != typeof (TapjoyFullScreenAdStatus)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
	}
}
