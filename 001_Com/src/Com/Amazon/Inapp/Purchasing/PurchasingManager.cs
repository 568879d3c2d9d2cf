/*
 * Exposes static Java purchasing calls to managed code: registering an observer and starting
 * user-ID, item-data and purchase requests. Each call resolves the Java class through class_ref
 * and caches its static method ID on first use. Managed arguments become temporary JNI local
 * references, and the returned Java string is copied back into a .NET string.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Amazon.Inapp.Purchasing {
	[global::Android.Runtime.Register ("com/amazon/inapp/purchasing/PurchasingManager", DoNotGenerateAcw=true)]
	public sealed class PurchasingManager : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/inapp/purchasing/PurchasingManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PurchasingManager); }
		}

		/// <summary>
		/// Code outside this assembly cannot construct this class and uses only the static methods;
		/// the runtime can still wrap a Java instance through this constructor.
		/// </summary>
		internal PurchasingManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_initiateGetUserIdRequest;
		[Register ("initiateGetUserIdRequest", "()Ljava/lang/String;", "")]
		public static string InitiateGetUserIdRequest ()
		{
			if (id_initiateGetUserIdRequest == IntPtr.Zero)
				id_initiateGetUserIdRequest = JNIEnv.GetStaticMethodID (class_ref, "initiateGetUserIdRequest", "()Ljava/lang/String;");
			// This is a static call on the class itself, so no instance handle is involved;
			// GetString frees the returned local reference after copying it.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_initiateGetUserIdRequest), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_initiateItemDataRequest_Ljava_util_Set_;
		[Register ("initiateItemDataRequest", "(Ljava/util/Set;)Ljava/lang/String;", "")]
		public static string InitiateItemDataRequest (global::System.Collections.Generic.ICollection<string> p0)
		{
			if (id_initiateItemDataRequest_Ljava_util_Set_ == IntPtr.Zero)
				id_initiateItemDataRequest_Ljava_util_Set_ = JNIEnv.GetStaticMethodID (class_ref, "initiateItemDataRequest", "(Ljava/util/Set;)Ljava/lang/String;");
			// The collection is converted into a java.util.Set local reference to match the
			// (Ljava/util/Set;) signature; because it is a set, each string appears in it at most
			// once.
			IntPtr native_p0 = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_initiateItemDataRequest_Ljava_util_Set_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The argument reference is deleted only after GetString has copied the result. This
			// keeps it alive for the whole Java call and stops local references from piling up
			// when the method is called in a loop.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_initiatePurchaseRequest_Ljava_lang_String_;
		[Register ("initiatePurchaseRequest", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static string InitiatePurchaseRequest (string p0)
		{
			if (id_initiatePurchaseRequest_Ljava_lang_String_ == IntPtr.Zero)
				id_initiatePurchaseRequest_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "initiatePurchaseRequest", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_initiatePurchaseRequest_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_registerObserver_Lcom_amazon_inapp_purchasing_PurchasingObserver_;
		[Register ("registerObserver", "(Lcom/amazon/inapp/purchasing/PurchasingObserver;)V", "")]
		public static void RegisterObserver (global::Com.Amazon.Inapp.Purchasing.PurchasingObserver p0)
		{
			if (id_registerObserver_Lcom_amazon_inapp_purchasing_PurchasingObserver_ == IntPtr.Zero)
				id_registerObserver_Lcom_amazon_inapp_purchasing_PurchasingObserver_ = JNIEnv.GetStaticMethodID (class_ref, "registerObserver", "(Lcom/amazon/inapp/purchasing/PurchasingObserver;)V");
			// The observer is passed by its Java handle; the Java method returns void, so nothing
			// comes back to convert or release.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_registerObserver_Lcom_amazon_inapp_purchasing_PurchasingObserver_, new JValue (p0));
		}
	}
}
