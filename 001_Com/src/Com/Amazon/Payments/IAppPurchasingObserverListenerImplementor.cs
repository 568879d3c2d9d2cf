/*
 * Receives purchasing callbacks from a Java peer object and re-raises each one as a managed
 * EventHandler call. The constructor creates the Java-side instance first and binds this object to
 * its handle, so calls from Java reach the methods below. Each callback wraps its arguments in a
 * matching EventArgs object and invokes the handler field with the stored sender. A callback with
 * no handler attached is dropped, and __IsEmpty reports whether every handler is cleared.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Amazon.Payments {

	/// <summary>
	/// The registered Java name is the same one passed to StartCreateInstance in the constructor,
	/// so both refer to one Java type.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/amazon/payments/AppPurchasingObserverListenerImplementor")]
	internal sealed class IAppPurchasingObserverListenerImplementor : Java.Lang.Object, IAppPurchasingObserverListener {
		/// <summary>
		/// Passed as the sender argument to every handler, so subscribers receive this object
		/// rather than the implementor.
		/// </summary>
		private object sender;

		/// <summary>
		/// StartCreateInstance starts creating the Java object for the no-argument "()V"
		/// constructor, and TransferLocalRef hands that local reference to this wrapper;
		/// FinishCreateInstance then needs Handle, which exists only after the base call has stored
		/// it.
		/// </summary>
		public IAppPurchasingObserverListenerImplementor(object sender) : base(
			Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/amazon/payments/AppPurchasingObserverListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Handlers are public delegate fields, so callers attach with += and can chain several
		/// handlers; a null field means nobody listens for that callback.
		/// </summary>
		public EventHandler<GetUserIdResponseFailedEventArgs> OnGetUserIdResponseFailedHandler;
		public void OnGetUserIdResponseFailed (string p0)
		{
			// Copying the field to a local first means a handler removed on another thread between
			// the null check and the call cannot cause a NullReferenceException.
			var __h = OnGetUserIdResponseFailedHandler;
			if (__h != null)
				__h (sender, new GetUserIdResponseFailedEventArgs (p0));
		}

		public EventHandler<GetUserIdResponseSuccessfulEventArgs> OnGetUserIdResponseSuccessfulHandler;
		public void OnGetUserIdResponseSuccessful (string p0, bool p1)
		{
			var __h = OnGetUserIdResponseSuccessfulHandler;
			if (__h != null)
				__h (sender, new GetUserIdResponseSuccessfulEventArgs (p0, p1));
		}

		public EventHandler<ItemDataResponseFailedEventArgs> OnItemDataResponseFailedHandler;
		public void OnItemDataResponseFailed (string p0)
		{
			var __h = OnItemDataResponseFailedHandler;
			if (__h != null)
				__h (sender, new ItemDataResponseFailedEventArgs (p0));
		}

		public EventHandler<ItemDataResponseSuccessfulEventArgs> OnItemDataResponseSuccessfulHandler;
		/// <summary>
		/// The dictionary and collection references go to the event args as received, so
		/// subscribers see the same objects.
		/// </summary>
		public void OnItemDataResponseSuccessful (IDictionary<string, global::Com.Amazon.Inapp.Purchasing.Item> p0, ICollection<string> p1)
		{
			var __h = OnItemDataResponseSuccessfulHandler;
			if (__h != null)
				__h (sender, new ItemDataResponseSuccessfulEventArgs (p0, p1));
		}

		public EventHandler<PurchaseResponseAlreadyEntitledEventArgs> OnPurchaseResponseAlreadyEntitledHandler;
		public void OnPurchaseResponseAlreadyEntitled (string p0, string p1)
		{
			var __h = OnPurchaseResponseAlreadyEntitledHandler;
			if (__h != null)
				__h (sender, new PurchaseResponseAlreadyEntitledEventArgs (p0, p1));
		}

		public EventHandler<PurchaseResponseFailedEventArgs> OnPurchaseResponseFailedHandler;
		public void OnPurchaseResponseFailed (string p0, string p1)
		{
			var __h = OnPurchaseResponseFailedHandler;
			if (__h != null)
				__h (sender, new PurchaseResponseFailedEventArgs (p0, p1));
		}

		public EventHandler<PurchaseResponseInvalidSKUEventArgs> OnPurchaseResponseInvalidSKUHandler;
		public void OnPurchaseResponseInvalidSKU (string p0, string p1)
		{
			var __h = OnPurchaseResponseInvalidSKUHandler;
			if (__h != null)
				__h (sender, new PurchaseResponseInvalidSKUEventArgs (p0, p1));
		}

		public EventHandler<PurchaseResponseSuccessEventArgs> OnPurchaseResponseSuccessHandler;
		public void OnPurchaseResponseSuccess (string p0, string p1, string p2)
		{
			var __h = OnPurchaseResponseSuccessHandler;
			if (__h != null)
				__h (sender, new PurchaseResponseSuccessEventArgs (p0, p1, p2));
		}

		public EventHandler<PurchaseUpdatesResponseFailedEventArgs> OnPurchaseUpdatesResponseFailedHandler;
		public void OnPurchaseUpdatesResponseFailed (string p0)
		{
			var __h = OnPurchaseUpdatesResponseFailedHandler;
			if (__h != null)
				__h (sender, new PurchaseUpdatesResponseFailedEventArgs (p0));
		}

		public EventHandler<PurchaseUpdatesResponseSuccessEventArgs> OnPurchaseUpdatesResponseSuccessHandler;
		public void OnPurchaseUpdatesResponseSuccess (string p0, string p1, string p2)
		{
			var __h = OnPurchaseUpdatesResponseSuccessHandler;
			if (__h != null)
				__h (sender, new PurchaseUpdatesResponseSuccessEventArgs (p0, p1, p2));
		}

		public EventHandler<PurchaseUpdatesResponseSuccessRevokedSkuEventArgs> OnPurchaseUpdatesResponseSuccessRevokedSkuHandler;
		public void OnPurchaseUpdatesResponseSuccessRevokedSku (string p0, string p1)
		{
			var __h = OnPurchaseUpdatesResponseSuccessRevokedSkuHandler;
			if (__h != null)
				__h (sender, new PurchaseUpdatesResponseSuccessRevokedSkuEventArgs (p0, p1));
		}

		/// <summary>
		/// Returns true only when all eleven handler fields are null; a null value throws
		/// NullReferenceException because its fields are read without a check.
		/// </summary>
		internal static bool __IsEmpty (IAppPurchasingObserverListenerImplementor value)
		{
			return value.OnGetUserIdResponseFailedHandler == null && value.OnGetUserIdResponseSuccessfulHandler == null && value.OnItemDataResponseFailedHandler == null && value.OnItemDataResponseSuccessfulHandler == null && value.OnPurchaseResponseAlreadyEntitledHandler == null && value.OnPurchaseResponseFailedHandler == null && value.OnPurchaseResponseInvalidSKUHandler == null && value.OnPurchaseResponseSuccessHandler == null && value.OnPurchaseUpdatesResponseFailedHandler == null && value.OnPurchaseUpdatesResponseSuccessHandler == null && value.OnPurchaseUpdatesResponseSuccessRevokedSkuHandler == null;
		}
	}
}
