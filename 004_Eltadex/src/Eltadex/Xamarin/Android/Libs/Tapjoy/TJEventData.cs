/*
 * Gives C# an opaque handle type for com.tapjoy.TJEventData; it declares no members and wraps only
 * references that Java hands over.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TJEventData']"
	[global::Android.Runtime.Register ("com/tapjoy/TJEventData", DoNotGenerateAcw=true)]
	public class TJEventData : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/TJEventData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class this binding stands for, which the Java.Lang.Object base uses
		/// when it invokes bound members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TJEventData); }
		}

		protected TJEventData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
