/*
 * Defines the argument objects that carry purchasing callback values to managed handlers, and the
 * interface that binds those callbacks to a Java listener type. Each EventArgs class stores its
 * constructor arguments unchanged and exposes them through getter-only properties named by
 * position. The interface's Register attributes tell the Android runtime which Java method, JNI
 * signature and connector method match each C# member; the connector strings name an invoker type
 * that marshals the Java call before it reaches an implementation.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;

namespace Com.Amazon.Payments {
	/// <summary>
	/// Holds a dictionary of Item objects keyed by string and a collection of strings, passed
	/// through without copying, so changes one subscriber makes to their contents are visible to
	/// later subscribers.
	/// </summary>
	public class ItemDataResponseSuccessfulEventArgs : EventArgs
	{
		private IDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item> p0;
		/// <summary>
		/// No setter, and the field is assigned only in the constructor, so the reference stays
		/// fixed for the life of the object; null arguments are stored as null.
		/// </summary>
		public IDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item> P0 {
			get { return p0; }
		}
		private ICollection<string> p1;
		public ICollection<string> P1 {
			get { return p1; }
		}
		public ItemDataResponseSuccessfulEventArgs (IDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item> p0, ICollection<string> p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
	}

	/// <summary>
	/// Two positional string values; null strings are not rejected and come back unchanged from P0
	/// and P1.
	/// </summary>
	public class PurchaseResponseAlreadyEntitledEventArgs : EventArgs
	{
		private string p0;
		public string P0 {
			get { return p0; }
		}
		private string p1;
		public string P1 {
			get { return p1; }
		}
		public PurchaseResponseAlreadyEntitledEventArgs (string p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
	}

	public class PurchaseResponseFailedEventArgs : EventArgs
	{
		private string p0;
		public string P0 {
			get { return p0; }
		}
		private string p1;
		public string P1 {
			get { return p1; }
		}
		public PurchaseResponseFailedEventArgs (string p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
	}

	public class PurchaseResponseInvalidSKUEventArgs : EventArgs
	{
		private string p0;
		public string P0 {
			get { return p0; }
		}
		private string p1;
		public string P1 {
			get { return p1; }
		}
		public PurchaseResponseInvalidSKUEventArgs (string p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
	}

	/// <summary>
	/// The only purchase-response argument class with three values; P2 holds the third string in
	/// the order received.
	/// </summary>
	public class PurchaseResponseSuccessEventArgs : EventArgs
	{
		private string p0;
		public string P0 {
			get { return p0; }
		}
		private string p1;
		public string P1 {
			get { return p1; }
		}
		private string p2;
		public string P2 {
			get { return p2; }
		}
		public PurchaseResponseSuccessEventArgs (string p0, string p1, string p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
	}

	/// <summary>
	/// Single-value variant: only P0 exists, matching the one-string Java callback.
	/// </summary>
	public class PurchaseUpdatesResponseFailedEventArgs : EventArgs
	{
		private string p0;
		public string P0 {
			get { return p0; }
		}
		public PurchaseUpdatesResponseFailedEventArgs (string p0)
		{
			this.p0 = p0;
		}
	}

	public class PurchaseUpdatesResponseSuccessEventArgs : EventArgs
	{
		private string p0;
		public string P0 {
			get { return p0; }
		}
		private string p1;
		public string P1 {
			get { return p1; }
		}
		private string p2;
		public string P2 {
			get { return p2; }
		}
		public PurchaseUpdatesResponseSuccessEventArgs (string p0, string p1, string p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
	}

	public class PurchaseUpdatesResponseSuccessRevokedSkuEventArgs : EventArgs
	{
		private string p0;
		public string P0 {
			get { return p0; }
		}
		private string p1;
		public string P1 {
			get { return p1; }
		}
		public PurchaseUpdatesResponseSuccessRevokedSkuEventArgs (string p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
	}

	/// <summary>
	/// Binds this interface to the Java listener interface named in the first argument; the third
	/// argument names the invoker type used when a Java object implementing it is wrapped for
	/// managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/payments/AppPurchasingObserverListener", "", "Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker")]
	public interface IAppPurchasingObserverListener : IJavaObject {
		/// <summary>
		/// Each descriptor must agree with the Java declaration: (Ljava/lang/String;)V is one
		/// String returning void. Changing a C# parameter list without updating the descriptor
		/// breaks the lookup of the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("onGetUserIdResponseFailed", "(Ljava/lang/String;)V", "GetOnGetUserIdResponseFailed_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnGetUserIdResponseFailed (string p0);

		/// <summary>
		/// The trailing Z in the descriptor is a Java boolean, which arrives here as bool p1.
		/// </summary>
		[global::Android.Runtime.Register ("onGetUserIdResponseSuccessful", "(Ljava/lang/String;Z)V", "GetOnGetUserIdResponseSuccessful_Ljava_lang_String_ZHandler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnGetUserIdResponseSuccessful (string p0, bool p1);

		[global::Android.Runtime.Register ("onItemDataResponseFailed", "(Ljava/lang/String;)V", "GetOnItemDataResponseFailed_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnItemDataResponseFailed (string p0);

		/// <summary>
		/// Java Map and Set parameters surface as IDictionary and ICollection, with the Map values
		/// typed as Item.
		/// </summary>
		[global::Android.Runtime.Register ("onItemDataResponseSuccessful", "(Ljava/util/Map;Ljava/util/Set;)V", "GetOnItemDataResponseSuccessful_Ljava_util_Map_Ljava_util_Set_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnItemDataResponseSuccessful (IDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item> p0, ICollection<string> p1);

		[global::Android.Runtime.Register ("onPurchaseResponseAlreadyEntitled", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnPurchaseResponseAlreadyEntitled_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnPurchaseResponseAlreadyEntitled (string p0, string p1);

		[global::Android.Runtime.Register ("onPurchaseResponseFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnPurchaseResponseFailed_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnPurchaseResponseFailed (string p0, string p1);

		[global::Android.Runtime.Register ("onPurchaseResponseInvalidSKU", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnPurchaseResponseInvalidSKU_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnPurchaseResponseInvalidSKU (string p0, string p1);

		/// <summary>
		/// Three String parameters in the descriptor map to the three strings carried by
		/// PurchaseResponseSuccessEventArgs.
		/// </summary>
		[global::Android.Runtime.Register ("onPurchaseResponseSuccess", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPurchaseResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnPurchaseResponseSuccess (string p0, string p1, string p2);

		[global::Android.Runtime.Register ("onPurchaseUpdatesResponseFailed", "(Ljava/lang/String;)V", "GetOnPurchaseUpdatesResponseFailed_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnPurchaseUpdatesResponseFailed (string p0);

		[global::Android.Runtime.Register ("onPurchaseUpdatesResponseSuccess", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPurchaseUpdatesResponseSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnPurchaseUpdatesResponseSuccess (string p0, string p1, string p2);

		[global::Android.Runtime.Register ("onPurchaseUpdatesResponseSuccessRevokedSku", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnPurchaseUpdatesResponseSuccessRevokedSku_Ljava_lang_String_Ljava_lang_String_Handler:Com.Amazon.Payments.IAppPurchasingObserverListenerInvoker, Amazon.Billing")]
		void OnPurchaseUpdatesResponseSuccessRevokedSku (string p0, string p1);
	}
}
