/*
 * Presents com.tapjoy.TJEvent to C# as an opaque Java.Lang.Object with no members, creatable only
 * from an existing Java reference.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TJEvent']"
	[global::Android.Runtime.Register ("com/tapjoy/TJEvent", DoNotGenerateAcw=true)]
	public class TJEvent : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The class lookup runs on first read, and later reads reuse the handle cached in
				// java_class_handle.
				return JNIEnv.FindClass ("com/tapjoy/TJEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TJEvent); }
		}

		protected TJEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
