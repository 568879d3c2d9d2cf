/*
 * Makes the Java type com.tapjoy.TJError usable from C# only as an opaque object. It exposes no
 * members, and its protected constructor wraps a Java reference under the given
 * JniHandleOwnership.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TJError']"
	[global::Android.Runtime.Register ("com/tapjoy/TJError", DoNotGenerateAcw=true)]
	public class TJError : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TJError", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TJError); }
		}

		protected TJError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
