/*
 * Binds the Java ItemDataResponse class with no members beyond the wrapper plumbing: its class
 * reference is looked up once and cached, and the protected constructor lets the runtime wrap Java
 * instances such as the argument to OnItemDataResponse.
 */
using System;

using Android.Runtime;

namespace Com.Amazon.Inapp.Purchasing {
	[global::Android.Runtime.Register ("com/amazon/inapp/purchasing/ItemDataResponse", DoNotGenerateAcw=true)]
	public class ItemDataResponse : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/inapp/purchasing/ItemDataResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ItemDataResponse); }
		}

		protected ItemDataResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
