/*
 * Exposes the Java class com.tapjoy.mraid.controller.Abstract to C# as an abstract wrapper.
 * DoNotGenerateAcw=true maps it onto the existing Java class, and instances exist only around Java
 * references passed to the protected handle constructor.
 */
using System;
using Android.Runtime;

namespace Com.Tapjoy.Mraid.Controller {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Abstract']"
	[global::Android.Runtime.Register ("com/tapjoy/mraid/controller/Abstract", DoNotGenerateAcw=true)]
	public abstract class Abstract : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass looks the class up on first use and caches the handle in
				// java_class_handle for later reads.
				return JNIEnv.FindClass ("com/tapjoy/mraid/controller/Abstract", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Abstract); }
		}

		protected Abstract (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Abstract']/method[@name='stopAllListeners' and count(parameter)=0]"
		[Register ("stopAllListeners", "()V", "GetStopAllListenersHandler")]
		public abstract void StopAllListeners ();

	}
}
