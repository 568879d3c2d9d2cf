/*
 * Wraps the in-app purchasing API behind a connect task and caller callbacks. The constructor
 * builds a purchase-data store and an observer that shares it, points the observer's listener back
 * at this object, and registers the observer with PurchasingManager. Connect, GetProductDetails
 * and BuyItem each start a request, and the service's answer comes back through the listener
 * methods. Those methods complete the connect task, or turn responses into Item lists or
 * PurchaseResponse objects for the stored callback. Only one callback of each kind is held, so a
 * later call replaces the earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Util;

using Com.Amazon.Inapp.Purchasing;
using Com.Amazon.Payments;
using System.Threading.Tasks;

namespace Amazon.Billing.Eltadex
{
    /**
    * This class demonstrates interaction with Amazon Appstore's Android In-App Purchasing API
    * using the AppPurchasingObserver class. A listener solution is demonstrated.
    */
    public class InAppPurchase : Java.Lang.Object, IAppPurchasingObserverListener
    {
		/// <summary>
		/// Log tag for the purchase-request message written in BuyItem.
		/// </summary>
		private const string TAG = "AmazonIAP";
        
        /// <summary>
        /// Per-request purchase records, handed to the observer in the constructor and scanned for
        /// unfulfilled tokens in OnGetUserIdResponseSuccessful.
        /// </summary>
        private AppPurchasingObserver.PurchaseDataStorage _pds;
        private AppPurchasingObserver _obz;

        /// <summary>
        /// Set by BuyItem and invoked directly by the four purchase-response methods, so it must be
        /// set before any purchase response arrives.
        /// </summary>
        private Action<PurchaseResponse> _onPurchase;
        /// <summary>
        /// Set by GetProductDetails and invoked directly by both item-data response methods.
        /// </summary>
        private Action<List<Item>, List<string>> _onItemsResponse;
        /// <summary>
        /// Pending result of the latest Connect; TrySetResult means only the first user-id response
        /// completes it.
        /// </summary>
        private TaskCompletionSource<bool> _connectTask;
        public enum PurchaseStatus { Success, Failed, AlreadyEntiteled, InvalidSKU };

        /// <summary>
        /// Becomes true only on a successful user-id response and is never set back to false.
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// The store is created first because the observer takes it. The listener is set before
        /// registration so that callbacks arriving after registration reach this object.
        /// </summary>
        public InAppPurchase(Activity act)
        {
            _pds = new AppPurchasingObserver.PurchaseDataStorage(act);
            _obz = new AppPurchasingObserver(act, _pds);
            _obz.SetListener(this);
            /**
			 * Registers the observer so that the app receives callbacks from the Purchasing Service.
			 */
            PurchasingManager.RegisterObserver(_obz);
        }

        public Task<bool> Connect()
        {
            if (IsConnected)
                return Task<bool>.Factory.StartNew(delegate () { return true; });
            _connectTask = new TaskCompletionSource<bool>();
            PurchasingManager.InitiateGetUserIdRequest();
            return _connectTask.Task;
        }

        /// <summary>
        /// Releases the observer and store and drops the caller delegates before the base release.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _obz.Dispose();
            _pds.Dispose();
            _onItemsResponse = null;
            _onPurchase = null;
            base.Dispose(disposing);
        }

        public void GetProductDetails(List<string> skus, Action<List<Item>, List<string>> onItemsResponse)
        {
			/**
			 * Calls the Purchasing Service to retrieve metadata for your SKUs.
			 *
			 * @param skus skus to be retrieved from Amazon Appstore	
			 */
            _onItemsResponse = onItemsResponse;
            // The answer arrives in OnItemDataResponseSuccessful or OnItemDataResponseFailed.
            PurchasingManager.InitiateItemDataRequest(skus);
        }

        public void BuyItem(string sku, Action<PurchaseResponse> onPurchase)
        {
			/**
			 * To initiate a purchase, call PurchasingManager.initiatePurchaseRequest, passing
			 * in a SKU string. The Purchasing Service returns a requestId, which is
			 * stored so that the purchase request can be matched to the response.
			 */
            _onPurchase = onPurchase;
                // The returned request id keys a new purchase record in the store.
                var requestId = PurchasingManager.InitiatePurchaseRequest(sku);

                // The record handle is disposable, so it is released right after its state is
                // logged.
                using (var mutableCopy = _pds.NewPurchaseData(requestId))
                {
                    Log.Info(TAG, "onBuyOrangeClick: requestId (" + requestId
                        + ") requestState (" + mutableCopy.RequestState + ")");
                }
        }

		#region IAppPurchasingObserverListener
		public void OnGetUserIdResponseFailed(string requestId)
		{
            // The null-conditional lets a failure that arrives before any Connect pass without
            // effect; otherwise the connect task yields false.
            _connectTask?.TrySetResult(false);
		}

        public void OnGetUserIdResponseSuccessful(string p0, bool p1)
        {
            /**
            * Verifies that transactions that were initiated in the past are fulfilled.
            */
            foreach (var partialRequestId in _pds.AllRequestIds)
            {
                using (var purchaseData = _pds.GetPurchaseData(partialRequestId))
                {
                    // Only unfulfilled records are touched, and exceptions are swallowed so that
                    // one bad record neither stops the loop nor blocks the connect result.
                    if (!purchaseData.IsPurchaseTokenFulfilled)
                        try
                        {
                            _pds.SetPurchaseTokenFulfilled(purchaseData.PurchaseToken);
                            _pds.SetRequestStateFulfilled(partialRequestId);
                        }
                        catch { }
                }
            }

            // Set before the task completes, so continuations already see IsConnected as true.
            IsConnected = true;
            _connectTask.TrySetResult(true);
		}

		public void OnItemDataResponseFailed(string requestId)
		{
            // Failure is reported as two nulls, whereas success passes lists that may be empty.
            _onItemsResponse(null, null);
		}

		/// <summary>
		/// The dictionary values are copied into a list sized to their count; for example, 3 items
		/// give a 3-element list. A null input is passed on as null.
		/// </summary>
		public void OnItemDataResponseSuccessful(IDictionary<string, Item> items, ICollection<string> unabailableSkus)
		{
            List<Item> i = null;
		
			if(items != null){
                i = new List<Item>(items.Values.Count);
                foreach (Item j in items.Values)
                    i.Add(j);
			}
		
            _onItemsResponse(i, (unabailableSkus == null) ? null : unabailableSkus.ToList());
		}

		public void OnPurchaseResponseAlreadyEntitled(string userId, string sku)
		{
            // No request id or token is available on this path, so only the user and SKU are
            // reported.
            _onPurchase(new PurchaseResponse { UserId = userId, SKU = sku, Status = PurchaseStatus.AlreadyEntiteled });
		}

		public void OnPurchaseResponseFailed(string requestId, string sku)
		 {
            // The request id is not passed on, and UserId stays null.
            _onPurchase(new PurchaseResponse { UserId = null, SKU = sku, Status = PurchaseStatus.Failed });
        }

        public void OnPurchaseResponseInvalidSKU(string requestId, string sku)
        {
            _onPurchase(new PurchaseResponse { UserId = null, SKU = sku, Status = PurchaseStatus.InvalidSKU });
        }

        public void OnPurchaseResponseSuccess(string user, string sku, string token)
        {
            _onPurchase(new PurchaseResponse { UserId = user, SKU = sku, Status = PurchaseStatus.Success, Token = token });
        }

		/// <summary>
		/// Purchase-update results are received but ignored.
		/// </summary>
		public void OnPurchaseUpdatesResponseFailed(string requestId)
		{
		}

		public void OnPurchaseUpdatesResponseSuccess(string userId, string sku, string token)
		{
		}

		public void OnPurchaseUpdatesResponseSuccessRevokedSku(string userId, string sku)
		{
		}
		#endregion
	}

    /// <summary>
    /// Result handed to BuyItem's callback; Token is filled only on Success.
    /// </summary>
    public class PurchaseResponse
    {
        public string SKU { get; set; }
        public InAppPurchase.PurchaseStatus Status { get; set; }
        public string UserId { get; set; }
        public string Token { get; set; }
    }
}
