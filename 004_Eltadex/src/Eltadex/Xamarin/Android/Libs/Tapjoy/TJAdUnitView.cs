/*
 * Binds the Java activity com.tapjoy.TJAdUnitView as an Activity subclass that adds nothing. With
 * DoNotGenerateAcw=true the Java class itself is used, and the handle constructor wraps the
 * instances Java passes in.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TJAdUnitView']"
	[global::Android.Runtime.Register ("com/tapjoy/TJAdUnitView", DoNotGenerateAcw=true)]
	public class TJAdUnitView : global::Android.App.Activity {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TJAdUnitView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TJAdUnitView); }
		}

		protected TJAdUnitView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
