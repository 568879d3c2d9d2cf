/*
 * Binds the Java abstract class PurchasingObserver so that C# subclasses can receive its five
 * callbacks. class_ref looks up and caches the Java class handle. The Context constructor either
 * creates a Java peer of the subclass's own registered type or calls the base Java constructor
 * through a cached method id. For each callback, a lazily built static delegate is returned by the
 * handler method that the Register attribute names. That delegate maps the JNI handles back to the
 * managed observer and argument, then calls the matching abstract method, which subclasses
 * implement.
 */
using System;

using Android.Runtime;

namespace Com.Amazon.Inapp.Purchasing {
	/// <summary>
	/// Maps this wrapper to the existing Java class; DoNotGenerateAcw means no Android callable
	/// wrapper is produced for this type itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/inapp/purchasing/PurchasingObserver", DoNotGenerateAcw=true)]
	public abstract class PurchasingObserver : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass on first use; `new` hides the base class's member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The ref argument lets FindClass store the handle, so later reads reuse it.
				return JNIEnv.FindClass ("com/amazon/inapp/purchasing/PurchasingObserver", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the binding runtime which Java class this wrapper stands for when it invokes
		/// members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PurchasingObserver); }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer states who owns the incoming
		/// reference.
		/// </summary>
		protected PurchasingObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI method id of the Java (Context) constructor, looked up once and reused.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public PurchasingObserver (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists, for example when the object was
			// created from Java, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// For a subclass, the subclass's own Java type is instantiated so that Java calls
				// to the callbacks reach its managed overrides.
				if (GetType () != typeof (PurchasingObserver)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
					return;
				}

				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				// StartCreateInstance returns a local reference that the wrapper takes over, and
				// FinishCreateInstance then runs the Java constructor with the context.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Cached native callback for onGetUserIdResponse, created once by the handler below.
		/// </summary>
		static Delegate cb_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnGetUserIdResponse; the runtime calls it to obtain
		/// the native entry point.
		/// </summary>
		static Delegate GetOnGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_Handler ()
		{
			if (cb_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_ == null)
				cb_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_);
			return cb_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_;
		}

		/// <summary>
		/// Entry point from Java: it resolves this and the response without taking ownership of
		/// either reference, then dispatches to the subclass override.
		/// </summary>
		static void  n_OnGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Inapp.Purchasing.PurchasingObserver __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.PurchasingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Amazon.Inapp.Purchasing.GetUserIdResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.GetUserIdResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGetUserIdResponse (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached native callback for onItemDataResponse; the same lazy pattern applies to each
		/// callback below.
		/// </summary>
		static Delegate cb_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_;
#pragma warning disable 0169
		static Delegate GetOnItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_Handler ()
		{
			if (cb_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_ == null)
				cb_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_);
			return cb_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_;
		}

		/// <summary>
		/// Resolves the observer and ItemDataResponse from their handles and forwards to
		/// OnItemDataResponse.
		/// </summary>
		static void  n_OnItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Inapp.Purchasing.PurchasingObserver __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.PurchasingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Amazon.Inapp.Purchasing.ItemDataResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.ItemDataResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnItemDataResponse (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_;
#pragma warning disable 0169
		static Delegate GetOnPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_Handler ()
		{
			if (cb_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_ == null)
				cb_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_);
			return cb_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_;
		}

		/// <summary>
		/// Resolves the observer and PurchaseResponse from their handles and forwards to
		/// OnPurchaseResponse.
		/// </summary>
		static void  n_OnPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Inapp.Purchasing.PurchasingObserver __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.PurchasingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Amazon.Inapp.Purchasing.PurchaseResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.PurchaseResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPurchaseResponse (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_;
#pragma warning disable 0169
		static Delegate GetOnPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_Handler ()
		{
			if (cb_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_ == null)
				cb_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_);
			return cb_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_;
		}

		/// <summary>
		/// Resolves the observer and PurchaseUpdatesResponse from their handles and forwards to
		/// OnPurchaseUpdatesResponse.
		/// </summary>
		static void  n_OnPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Inapp.Purchasing.PurchasingObserver __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.PurchasingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Amazon.Inapp.Purchasing.PurchaseUpdatesResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.PurchaseUpdatesResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPurchaseUpdatesResponse (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onSdkAvailable_Z;
#pragma warning disable 0169
		static Delegate GetOnSdkAvailable_ZHandler ()
		{
			if (cb_onSdkAvailable_Z == null)
				cb_onSdkAvailable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnSdkAvailable_Z);
			return cb_onSdkAvailable_Z;
		}

		/// <summary>
		/// Only the observer is looked up; the bool is passed straight through.
		/// </summary>
		static void  n_OnSdkAvailable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Amazon.Inapp.Purchasing.PurchasingObserver __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Inapp.Purchasing.PurchasingObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSdkAvailable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The attribute ties together the Java method name, its JNI signature and the handler that
		/// supplies the native callback.
		/// </summary>
		[Register ("onGetUserIdResponse", "(Lcom/amazon/inapp/purchasing/GetUserIdResponse;)V", "GetOnGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_Handler")]
		public abstract void OnGetUserIdResponse (global::Com.Amazon.Inapp.Purchasing.GetUserIdResponse p0);

		[Register ("onItemDataResponse", "(Lcom/amazon/inapp/purchasing/ItemDataResponse;)V", "GetOnItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_Handler")]
		public abstract void OnItemDataResponse (global::Com.Amazon.Inapp.Purchasing.ItemDataResponse p0);

		[Register ("onPurchaseResponse", "(Lcom/amazon/inapp/purchasing/PurchaseResponse;)V", "GetOnPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_Handler")]
		public abstract void OnPurchaseResponse (global::Com.Amazon.Inapp.Purchasing.PurchaseResponse p0);

		[Register ("onPurchaseUpdatesResponse", "(Lcom/amazon/inapp/purchasing/PurchaseUpdatesResponse;)V", "GetOnPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_Handler")]
		public abstract void OnPurchaseUpdatesResponse (global::Com.Amazon.Inapp.Purchasing.PurchaseUpdatesResponse p0);

		/// <summary>
		/// "(Z)V" is the JNI signature of a method that takes a boolean and returns void.
		/// </summary>
		[Register ("onSdkAvailable", "(Z)V", "GetOnSdkAvailable_ZHandler")]
		public abstract void OnSdkAvailable (bool p0);

	}
}
