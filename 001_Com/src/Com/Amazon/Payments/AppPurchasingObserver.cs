/*
 * Binds a Java observer class derived from PurchasingObserver, together with two nested Java
 * classes. PurchaseData exposes a purchase token, a fulfilled flag and a request state.
 * PurchaseDataStorage is built from an Activity, hands out PurchaseData by string key, and marks
 * tokens and request states fulfilled. The observer is built from an Activity and a storage, and
 * its response callbacks and SetListener forward into the Java implementation; string arguments
 * become JNI local references that are deleted after each call.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Amazon.Payments {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver']"
	[global::Android.Runtime.Register ("com/amazon/payments/AppPurchasingObserver", DoNotGenerateAcw=true)]
	public class AppPurchasingObserver : global::Com.Amazon.Inapp.Purchasing.PurchasingObserver {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseData']"
		[global::Android.Runtime.Register ("com/amazon/payments/AppPurchasingObserver$PurchaseData", DoNotGenerateAcw=true)]
		public class PurchaseData : global::Java.Lang.Object {

			/// <summary>
			/// FindClass receives the nested-class name with a $, which is how JNI names a nested
			/// class; the handle is cached after the first lookup.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/amazon/payments/AppPurchasingObserver$PurchaseData", ref java_class_handle);
				}
			}

			/// <summary>
			/// The base wrapper uses ThresholdClass as the class whose implementation nonvirtual
			/// calls run, and here that is PurchaseData's own Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PurchaseData); }
			}

			/// <summary>
			/// GetObject in GetPurchaseData and NewPurchaseData uses this constructor to wrap a
			/// returned Java PurchaseData; with no public constructor, managed code outside a
			/// subclass cannot create one directly.
			/// </summary>
			protected PurchaseData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_isPurchaseTokenFulfilled;
			public virtual bool IsPurchaseTokenFulfilled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseData']/method[@name='isPurchaseTokenFulfilled' and count(parameter)=0]"
				[Register ("isPurchaseTokenFulfilled", "()Z", "GetIsPurchaseTokenFulfilledHandler")]
				get {
					// "()Z" is the JNI signature for a method with no arguments that returns a
					// Java boolean; the ID lookup runs only on the first read.
					if (id_isPurchaseTokenFulfilled == IntPtr.Zero)
						id_isPurchaseTokenFulfilled = JNIEnv.GetMethodID (class_ref, "isPurchaseTokenFulfilled", "()Z");
					// A boolean comes back as a primitive, so unlike the string getters there is
					// no local reference to release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isPurchaseTokenFulfilled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_isPurchaseTokenFulfilled);
				}
			}

			static IntPtr id_getPurchaseToken;
			public virtual string PurchaseToken {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseData']/method[@name='getPurchaseToken' and count(parameter)=0]"
				[Register ("getPurchaseToken", "()Ljava/lang/String;", "GetGetPurchaseTokenHandler")]
				get {
					// Each read calls into Java again because nothing is cached on the managed
					// side; GetString copies the token and frees its local reference.
					if (id_getPurchaseToken == IntPtr.Zero)
						id_getPurchaseToken = JNIEnv.GetMethodID (class_ref, "getPurchaseToken", "()Ljava/lang/String;");
					// A managed subclass that overrides PurchaseToken and calls base reaches here
					// with GetType() differing from ThresholdType, and the nonvirtual call then
					// runs the Java getter instead of re-entering the override.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPurchaseToken), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getPurchaseToken), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getRequestState;
			public virtual string RequestState {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseData']/method[@name='getRequestState' and count(parameter)=0]"
				[Register ("getRequestState", "()Ljava/lang/String;", "GetGetRequestStateHandler")]
				get {
					// RequestState is returned as a plain string, and its possible values are
					// whatever the Java getRequestState returns.
					if (id_getRequestState == IntPtr.Zero)
						id_getRequestState = JNIEnv.GetMethodID (class_ref, "getRequestState", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRequestState), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getRequestState), JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseDataStorage']"
		[global::Android.Runtime.Register ("com/amazon/payments/AppPurchasingObserver$PurchaseDataStorage", DoNotGenerateAcw=true)]
		public class PurchaseDataStorage : global::Java.Lang.Object {

			/// <summary>
			/// The cached handle for the nested storage class is shared by all instances and filled
			/// on the first class_ref read.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/amazon/payments/AppPurchasingObserver$PurchaseDataStorage", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PurchaseDataStorage); }
			}

			/// <summary>
			/// Wraps an existing Java storage object, such as one returned from Java; the Activity
			/// constructor below is the path that creates a new one.
			/// </summary>
			protected PurchaseDataStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the Java &lt;init&gt; that takes an Activity; only the exact-type
			/// branch of the constructor uses it.
			/// </summary>
			static IntPtr id_ctor_Landroid_app_Activity_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseDataStorage']/constructor[@name='AppPurchasingObserver.PurchaseDataStorage' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
			[Register (".ctor", "(Landroid/app/Activity;)V", "")]
			public PurchaseDataStorage (global::Android.App.Activity p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is already set when the Java side created the object first and the
				// runtime is now building its managed peer, so no second Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				// A managed subclass needs an instance of its own generated Java class so that
				// Java calls reach its overrides, so StartCreateInstance is given GetType() and
				// the signature string instead of class_ref.
				if (GetType () != typeof (PurchaseDataStorage)) {
					// Creation happens in two steps. StartCreateInstance allocates the Java
					// object, and SetHandle attaches it to this peer and takes over the local
					// reference. FinishCreateInstance then runs the Java constructor, so any
					// callback made from that constructor finds the peer.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;)V", new JValue (p0)),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;)V", new JValue (p0));
					return;
				}

				// On the exact-type path the bound class is instantiated directly with the cached
				// <init> ID, using the same start-then-finish steps.
				if (id_ctor_Landroid_app_Activity_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_, new JValue (p0));
			}

			static IntPtr id_getAllRequestIds;
			public virtual global::System.Collections.Generic.ICollection<string> AllRequestIds {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseDataStorage']/method[@name='getAllRequestIds' and count(parameter)=0]"
				[Register ("getAllRequestIds", "()Ljava/util/Set;", "GetGetAllRequestIdsHandler")]
				get {
					// "()Ljava/util/Set;" returns a java.util.Set, which is wrapped as a
					// JavaSet<string> that takes over the returned local reference.
					if (id_getAllRequestIds == IntPtr.Zero)
						id_getAllRequestIds = JNIEnv.GetMethodID (class_ref, "getAllRequestIds", "()Ljava/util/Set;");
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAllRequestIds), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getAllRequestIds), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getPurchaseData_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseDataStorage']/method[@name='getPurchaseData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getPurchaseData", "(Ljava/lang/String;)Lcom/amazon/payments/AppPurchasingObserver$PurchaseData;", "GetGetPurchaseData_Ljava_lang_String_Handler")]
			public virtual global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseData GetPurchaseData (string p0)
			{
				// The signature includes the full return type, PurchaseData with its $ nested
				// name, because JNI matches methods on the whole signature.
				if (id_getPurchaseData_Ljava_lang_String_ == IntPtr.Zero)
					id_getPurchaseData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPurchaseData", "(Ljava/lang/String;)Lcom/amazon/payments/AppPurchasingObserver$PurchaseData;");
				// The key becomes a Java string local reference that must outlive the call, so it
				// is deleted only after the result has been wrapped.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseData __ret;
				// GetObject turns the returned reference into a PurchaseData, either reusing a
				// managed peer already registered for that Java object or wrapping it through the
				// protected IntPtr constructor.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseData> (JNIEnv.CallObjectMethod  (Handle, id_getPurchaseData_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getPurchaseData_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_newPurchaseData_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseDataStorage']/method[@name='newPurchaseData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("newPurchaseData", "(Ljava/lang/String;)Lcom/amazon/payments/AppPurchasingObserver$PurchaseData;", "GetNewPurchaseData_Ljava_lang_String_Handler")]
			public virtual global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseData NewPurchaseData (string p0)
			{
				// Same steps as GetPurchaseData but calls newPurchaseData; whatever happens to an
				// existing entry for the key is decided in Java, and the wrapper returns what Java
				// gives back.
				if (id_newPurchaseData_Ljava_lang_String_ == IntPtr.Zero)
					id_newPurchaseData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "newPurchaseData", "(Ljava/lang/String;)Lcom/amazon/payments/AppPurchasingObserver$PurchaseData;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseData __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseData> (JNIEnv.CallObjectMethod  (Handle, id_newPurchaseData_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_newPurchaseData_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				// Only the argument reference is freed here, because GetObject has already taken
				// over the separate result reference.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_setPurchaseTokenFulfilled_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseDataStorage']/method[@name='setPurchaseTokenFulfilled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPurchaseTokenFulfilled", "(Ljava/lang/String;)V", "GetSetPurchaseTokenFulfilled_Ljava_lang_String_Handler")]
			public virtual void SetPurchaseTokenFulfilled (string p0)
			{
				// "(Ljava/lang/String;)V" means one string argument and no return value, so the
				// only cleanup afterwards is the argument reference.
				if (id_setPurchaseTokenFulfilled_Ljava_lang_String_ == IntPtr.Zero)
					id_setPurchaseTokenFulfilled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPurchaseTokenFulfilled", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// For subclasses the nonvirtual call keeps an override of
				// SetPurchaseTokenFulfilled that calls base from recursing into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPurchaseTokenFulfilled_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setPurchaseTokenFulfilled_Ljava_lang_String_, new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static IntPtr id_setRequestStateFulfilled_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver.PurchaseDataStorage']/method[@name='setRequestStateFulfilled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setRequestStateFulfilled", "(Ljava/lang/String;)V", "GetSetRequestStateFulfilled_Ljava_lang_String_Handler")]
			public virtual void SetRequestStateFulfilled (string p0)
			{
				// Works like SetPurchaseTokenFulfilled but calls a different Java method; the two
				// are independent calls, and the wrapper imposes no order between them.
				if (id_setRequestStateFulfilled_Ljava_lang_String_ == IntPtr.Zero)
					id_setRequestStateFulfilled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRequestStateFulfilled", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRequestStateFulfilled_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setRequestStateFulfilled_Ljava_lang_String_, new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The new modifier hides the same-named members inherited from PurchasingObserver, so this
		/// class resolves its own Java class rather than the base's; the nested classes keep
		/// separate handles.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/payments/AppPurchasingObserver", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every method below compares this against GetType(). If they are equal, the object is a
		/// plain AppPurchasingObserver and gets virtual dispatch; otherwise it is a managed
		/// subclass and gets nonvirtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AppPurchasingObserver); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java observer reference, for example one
		/// returned from Java.
		/// </summary>
		protected AppPurchasingObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the ID of the two-argument Java constructor; the long field name spells out its
		/// JNI parameter types.
		/// </summary>
		static IntPtr id_ctor_Landroid_app_Activity_Lcom_amazon_payments_AppPurchasingObserver_PurchaseDataStorage_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver']/constructor[@name='AppPurchasingObserver' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.amazon.payments.AppPurchasingObserver.PurchaseDataStorage']]"
		[Register (".ctor", "(Landroid/app/Activity;Lcom/amazon/payments/AppPurchasingObserver$PurchaseDataStorage;)V", "")]
		public AppPurchasingObserver (global::Android.App.Activity p0, global::Com.Amazon.Payments.AppPurchasingObserver.PurchaseDataStorage p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object came first and this managed object is being
			// attached to it, so the method returns without creating anything.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are created as instances of their own Java class so that overridden
			// callbacks such as OnPurchaseResponse are reachable from Java; both arguments are
			// passed by their Java handles.
			if (GetType () != typeof (AppPurchasingObserver)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;Lcom/amazon/payments/AppPurchasingObserver$PurchaseDataStorage;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;Lcom/amazon/payments/AppPurchasingObserver$PurchaseDataStorage;)V", new JValue (p0), new JValue (p1));
				// Returning here keeps the exact-type path below from creating a second Java
				// object.
				return;
			}

			if (id_ctor_Landroid_app_Activity_Lcom_amazon_payments_AppPurchasingObserver_PurchaseDataStorage_ == IntPtr.Zero)
				id_ctor_Landroid_app_Activity_Lcom_amazon_payments_AppPurchasingObserver_PurchaseDataStorage_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;Lcom/amazon/payments/AppPurchasingObserver$PurchaseDataStorage;)V");
			// SetHandle takes ownership of the new reference before FinishCreateInstance runs the
			// Java constructor, which receives the Activity and the storage.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Lcom_amazon_payments_AppPurchasingObserver_PurchaseDataStorage_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Lcom_amazon_payments_AppPurchasingObserver_PurchaseDataStorage_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver']/method[@name='onGetUserIdResponse' and count(parameter)=1 and parameter[1][@type='com.amazon.inapp.purchasing.GetUserIdResponse']]"
		[Register ("onGetUserIdResponse", "(Lcom/amazon/inapp/purchasing/GetUserIdResponse;)V", "GetOnGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_Handler")]
		public override void OnGetUserIdResponse (global::Com.Amazon.Inapp.Purchasing.GetUserIdResponse p0)
		{
			// Overrides the PurchasingObserver callback by forwarding to this class's Java
			// onGetUserIdResponse, with the response passed as its Java handle.
			if (id_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_ == IntPtr.Zero)
				id_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_ = JNIEnv.GetMethodID (class_ref, "onGetUserIdResponse", "(Lcom/amazon/inapp/purchasing/GetUserIdResponse;)V");
			// A managed subclass that overrides OnGetUserIdResponse and calls base arrives here
			// with a different runtime type; the nonvirtual call runs this class's Java method
			// instead of dispatching back into the subclass, which would recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onGetUserIdResponse_Lcom_amazon_inapp_purchasing_GetUserIdResponse_, new JValue (p0));
		}

		static IntPtr id_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver']/method[@name='onItemDataResponse' and count(parameter)=1 and parameter[1][@type='com.amazon.inapp.purchasing.ItemDataResponse']]"
		[Register ("onItemDataResponse", "(Lcom/amazon/inapp/purchasing/ItemDataResponse;)V", "GetOnItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_Handler")]
		public override void OnItemDataResponse (global::Com.Amazon.Inapp.Purchasing.ItemDataResponse p0)
		{
			// The method ID is looked up against this class rather than PurchasingObserver,
			// because class_ref here is the hidden redeclaration.
			if (id_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_ == IntPtr.Zero)
				id_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_ = JNIEnv.GetMethodID (class_ref, "onItemDataResponse", "(Lcom/amazon/inapp/purchasing/ItemDataResponse;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onItemDataResponse_Lcom_amazon_inapp_purchasing_ItemDataResponse_, new JValue (p0));
		}

		static IntPtr id_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver']/method[@name='onPurchaseResponse' and count(parameter)=1 and parameter[1][@type='com.amazon.inapp.purchasing.PurchaseResponse']]"
		[Register ("onPurchaseResponse", "(Lcom/amazon/inapp/purchasing/PurchaseResponse;)V", "GetOnPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_Handler")]
		public override void OnPurchaseResponse (global::Com.Amazon.Inapp.Purchasing.PurchaseResponse p0)
		{
			// The PurchaseResponse wrapper's handle is passed straight through; no local reference
			// is created here, so none is deleted.
			if (id_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_ == IntPtr.Zero)
				id_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_ = JNIEnv.GetMethodID (class_ref, "onPurchaseResponse", "(Lcom/amazon/inapp/purchasing/PurchaseResponse;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onPurchaseResponse_Lcom_amazon_inapp_purchasing_PurchaseResponse_, new JValue (p0));
		}

		static IntPtr id_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver']/method[@name='onPurchaseUpdatesResponse' and count(parameter)=1 and parameter[1][@type='com.amazon.inapp.purchasing.PurchaseUpdatesResponse']]"
		[Register ("onPurchaseUpdatesResponse", "(Lcom/amazon/inapp/purchasing/PurchaseUpdatesResponse;)V", "GetOnPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_Handler")]
		public override void OnPurchaseUpdatesResponse (global::Com.Amazon.Inapp.Purchasing.PurchaseUpdatesResponse p0)
		{
			// The response object stays owned by its managed wrapper, and the call only borrows
			// its handle for the duration of the Java method.
			if (id_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_ == IntPtr.Zero)
				id_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_ = JNIEnv.GetMethodID (class_ref, "onPurchaseUpdatesResponse", "(Lcom/amazon/inapp/purchasing/PurchaseUpdatesResponse;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onPurchaseUpdatesResponse_Lcom_amazon_inapp_purchasing_PurchaseUpdatesResponse_, new JValue (p0));
		}

		static IntPtr id_onSdkAvailable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver']/method[@name='onSdkAvailable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onSdkAvailable", "(Z)V", "GetOnSdkAvailable_ZHandler")]
		public override void OnSdkAvailable (bool p0)
		{
			// "(Z)V" takes one Java boolean and returns nothing; the bool travels by value inside
			// a JValue, so there is no reference to manage.
			if (id_onSdkAvailable_Z == IntPtr.Zero)
				id_onSdkAvailable_Z = JNIEnv.GetMethodID (class_ref, "onSdkAvailable", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onSdkAvailable_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onSdkAvailable_Z, new JValue (p0));
		}

		static IntPtr id_setListener_Lcom_amazon_payments_AppPurchasingObserverListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.payments']/class[@name='AppPurchasingObserver']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.amazon.payments.AppPurchasingObserverListener']]"
		[Register ("setListener", "(Lcom/amazon/payments/AppPurchasingObserverListener;)V", "GetSetListener_Lcom_amazon_payments_AppPurchasingObserverListener_Handler")]
		public virtual void SetListener (global::Com.Amazon.Payments.IAppPurchasingObserverListener p0)
		{
			// The managed parameter type is the interface IAppPurchasingObserverListener, while
			// the Java signature names AppPurchasingObserverListener; the JValue carries the
			// listener's Java handle.
			if (id_setListener_Lcom_amazon_payments_AppPurchasingObserverListener_ == IntPtr.Zero)
				id_setListener_Lcom_amazon_payments_AppPurchasingObserverListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/amazon/payments/AppPurchasingObserverListener;)V");
			// The nonvirtual call for subclasses makes an override of SetListener that calls base
			// run the Java setListener instead of looping.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_amazon_payments_AppPurchasingObserverListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setListener_Lcom_amazon_payments_AppPurchasingObserverListener_, new JValue (p0));
		}
	}
}
