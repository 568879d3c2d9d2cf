/*
 * Wraps com.tapjoy.TapjoyVideoObject for C# as an opaque object with no members of its own, built
 * only around a Java reference.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TapjoyVideoObject']"
	[global::Android.Runtime.Register ("com/tapjoy/TapjoyVideoObject", DoNotGenerateAcw=true)]
	public class TapjoyVideoObject : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TapjoyVideoObject", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TapjoyVideoObject); }
		}

		/// <summary>
		/// The transfer argument tells the base whether to take over, copy or leave the given JNI
		/// reference.
		/// </summary>
		protected TapjoyVideoObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
