/*
 * Binds the Java full-screen ad web view class, extends the TJAdUnitView binding, and serves as
 * the parent of TapjoyFeaturedAppWebView. It caches its own Java class handle and no-argument
 * constructor ID in static fields. Its parameterless constructor either keeps a handle that is
 * already attached, builds a managed subclass from its runtime type, or calls the cached Java
 * constructor.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	//
	// Summary:
	//     Class that renders a full screen Tapjoy ad that contains a HTML resource.
	[global::Android.Runtime.RegisterAttribute("com/tapjoy/TapjoyFullScreenAdWebView", DoNotGenerateAcw = true)]
	public class TapjoyFullScreenAdWebView : TJAdUnitView
	{
		/// <summary>
		/// new hides the inherited class_ref, so FindClass fills this class's own java_class_handle
		/// instead of the parent's cache.
		/// </summary>
		internal new static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/tapjoy/TapjoyFullScreenAdWebView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass
		{
			get
			{
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof(TapjoyFullScreenAdWebView);
			}
		}

		protected TapjoyFullScreenAdWebView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		//
		// Summary:
		//     Creates a new TapjoyFullScreenAdWebView
		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public TapjoyFullScreenAdWebView()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (base.Handle != IntPtr.Zero)
			{
				return;
			}
			if (base.GetType() != typeof(TapjoyFullScreenAdWebView))
			{
				base.SetHandle(JNIEnv.StartCreateInstance(base.GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(base.Handle, "()V", new JValue[0]);
				return;
			}
			// This ID is used only when this exact type is constructed; TapjoyFeaturedAppWebView
			// keeps its own id_ctor.
			if (id_ctor == IntPtr.Zero)
			{
				id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
			}
			base.SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(base.Handle, class_ref, id_ctor, new JValue[0]);
		}

		internal new static IntPtr java_class_handle;

		private static IntPtr id_ctor;
	}
}
