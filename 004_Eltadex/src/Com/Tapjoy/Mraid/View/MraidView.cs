/*
 * Wraps the Java view com.tapjoy.mraid.view.MraidView as a WebView subclass with no members of its
 * own. It can only be built around an existing Java reference, through its protected handle
 * constructor.
 */
using System;
using Android.Runtime;

namespace Com.Tapjoy.Mraid.View {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy.mraid.view']/class[@name='MraidView']"
	[global::Android.Runtime.Register ("com/tapjoy/mraid/view/MraidView", DoNotGenerateAcw=true)]
	public class MraidView : global::Android.Webkit.WebView {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/mraid/view/MraidView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MraidView); }
		}

		protected MraidView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
