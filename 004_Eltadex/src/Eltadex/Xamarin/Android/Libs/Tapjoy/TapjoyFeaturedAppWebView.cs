/*
 * Binds the Java featured-app web view class so managed code can create one or wrap an existing
 * instance, extending the TapjoyFullScreenAdWebView binding. It keeps its own cached class handle
 * and constructor ID. Its parameterless constructor follows the same three cases as its parent:
 * keep a handle that is already attached, build a managed subclass from its runtime type, or call
 * the cached no-argument Java constructor.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	//
	// Summary:
	//     Class that renders a full screen Tapjoy ad that contains a image for the featured
	//     app.
	[global::Android.Runtime.RegisterAttribute("com/tapjoy/TapjoyFeaturedAppWebView", DoNotGenerateAcw = true)]
	public class TapjoyFeaturedAppWebView : TapjoyFullScreenAdWebView
	{
		/// <summary>
		/// new hides the inherited class_ref, so this lookup resolves this Java class and caches it
		/// in this class's own java_class_handle rather than the parent's.
		/// </summary>
		internal new static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/tapjoy/TapjoyFeaturedAppWebView", ref java_class_handle);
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
				return typeof(TapjoyFeaturedAppWebView);
			}
		}

		protected TapjoyFeaturedAppWebView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		//
		// Summary:
		//     Creates a new TapjoyFeaturedAppWebView
		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public TapjoyFeaturedAppWebView()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (base.Handle != IntPtr.Zero)
			{
				return;
			}
			// The check compares against this exact type, so a plain TapjoyFeaturedAppWebView
			// takes the cached-ID path below.
			if (base.GetType() != typeof(TapjoyFeaturedAppWebView))
			{
				base.SetHandle(JNIEnv.StartCreateInstance(base.GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(base.Handle, "()V", new JValue[0]);
				return;
			}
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
