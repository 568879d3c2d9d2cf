using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using SQLite;
using play.billing.v3;

namespace Eltadex.Xamarin.Objects
{
    /// <summary>
    /// A Xamarin.Android implementation for the play billing v3
    /// </summary>
    public class InAppBilling
    {
        /// <summary>
        /// The activity to which this billing class is bound to
        /// </summary>
        private readonly Activity _act;

        /// <summary>
        /// An instance of the billing service
        /// </summary>
        private BillingService _service;

        /// <summary>
        /// The application's license key
        /// </summary>
        private readonly string _licenseKey;

        /// <summary>
        /// Gets a value indicating whether this service is connected to the service
        /// </summary>
        public bool IsConnected
        {
            // False both before the first Connect and after Disconnect, since either leaves the
            // service null.
            get { return _service != null && _service.Connected; }
        }

        /// <summary>
        /// The request id for all kind of requests sent to the service
        /// </summary>
        private int _requestId = 1;

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="InAppBilling"/> class.
        /// </summary>
        /// <param name="act">The activity to which this billing class is bound to.</param>
        /// <param name="licenseKey">The application's license key.</param>
        /// <param name="expectSignature">The value to assign to <see cref="Security.ExpectSignature"/>.</param>
        public InAppBilling(Activity act, string licenseKey, bool expectSignature = true)
        {
            // The key is kept so that every later Connect can build a fresh service with it.
            _licenseKey = licenseKey;
            _act = act;

            // This is a static setting, so the last instance constructed decides it for every
            // billing request in the process.
            Security.ExpectSignature = expectSignature;
        }

        #endregion

        #region Connection

        /// <summary>
        /// Connects to the service
        /// </summary>
        /// <returns><see cref="Task"/> which in its return to return whether it was connected successfully.</returns>
        public async Task<bool> Connect()
        {
            // Any earlier service is disposed first, so calling Connect twice never leaves two
            // live services bound to the activity.
            Disconnect();
            _service = new BillingService(_act, null, _licenseKey);
            return await _service.Connect();
        }

        /// <summary>
        /// Disconnects from the service and distories it
        /// </summary>
        public void Disconnect()
        {
            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }
        }

        #endregion

        #region Get data

        /// <summary>
        /// Returns the details of the requested products.
        /// </summary>
        /// <returns><see cref="Task"/> which in its return to return the products details.</returns>
        public async Task<GetSkuDetailsResponse> GetProductsDetails(List<string> inappSkus, List<string> subsSkus = null)
        {
            // Get all different skus (products ids)
            var inappDetails = _service.SendRequest<GetSkuDetailsResponse>(
                new GetSkuDetails("inapp", ++_requestId, inappSkus));
            // Stays null when no subscription SKUs are given, which is what the merge step below
            // checks for.
            Task<GetSkuDetailsResponse> subsDetails = null;
            
            // A null or empty subscription list skips the second request, so only in-app details
            // are fetched.
            if (subsSkus != null && subsSkus.Count > 0)
            {
                subsDetails = _service.SendRequest<GetSkuDetailsResponse>(
                    new GetSkuDetails("subs", ++_requestId, subsSkus));

                // Wait for all to complete
                await subsDetails;
            }

            // The in-app request was started before the subscription one, so both run at the same
            // time and only their completion is awaited here.
            await inappDetails;

            // Retrieve result
            var ret = inappDetails.Result;

            // The in-app response is the base of the result; subscription data is merged into it,
            // or its error is copied over.
            if (subsDetails != null)
            {
                // Overload the result with subs result if the requested was successful
                if (subsDetails.Result.Success)
                    ret.Details.AddRange(subsDetails.Result.Details);
                else if (inappDetails.Result.Success)
                {
                    // If there was response with an error for the subs, update all the Response resulted attributes only
                    ret.Exception = subsDetails.Exception;
                    // The subscription error only replaces a successful in-app status, so an
                    // in-app failure is never hidden by it.
                    ret.Message = subsDetails.Result.Message;
                    ret.ResponseCode = subsDetails.Result.ResponseCode;
                }
            }

            // The details list belongs to the in-app response object, so subscription details
            // appear only when that request succeeded.
            return ret;
        }

        /// <summary>
        /// Returns all the purchases.
        /// </summary>
        /// <returns><see cref="Task"/> which in its return to return the purchases.</returns>
        public async Task<GetPurchasesResponse> GetPurchases()
        {
            // Both queries are started before either is awaited, so they run at the same time;
            // each takes its own request id.
            var inappPurchasesTask = _service.SendRequest<GetPurchasesResponse>(new GetPurchases("inapp", ++_requestId));
            var subsPurchasesTask = _service.SendRequest<GetPurchasesResponse>(new GetPurchases("subs", ++_requestId));

            await inappPurchasesTask;
            await subsPurchasesTask;

            // Failed items from both queries are always merged, even when one of the queries
            // failed.
            var ret = inappPurchasesTask.Result;
            ret.FailedItems.AddRange(subsPurchasesTask.Result.FailedItems);

            if (subsPurchasesTask.Result.Success)
                ret.PurchasedItems.AddRange(subsPurchasesTask.Result.PurchasedItems);
            else if (inappPurchasesTask.Result.Success)
            {
                // Same rule as for product details: the subscription error is reported only if the
                // in-app query succeeded.
                ret.Exception = subsPurchasesTask.Exception;
                ret.Message = subsPurchasesTask.Result.Message;
                ret.ResponseCode = subsPurchasesTask.Result.ResponseCode;
            }

            return ret;
        }

        /// <summary>
        /// Consumes a purchase, storing it in the database when the consumption did not succeed
        /// </summary>
        /// <param name="purchase">The purchase to consume.</param>
        public async Task ConsumePurchase(Purchase purchase)
        {
            // Each request takes a new id from the shared counter, so ids stay unique across all
            // request kinds.
            var request = new ConsumePurchase(purchase, ++_requestId);
            var resp = await request.Execute(_service);
            // A null or failed response leaves the purchase in the database, keyed for
            // InsertOrReplace, so repeated failures keep a single row.
            if (resp == null || !resp.Success)
                await Instances.Database.RunAsync((SQLiteConnection c) => c.InsertOrReplace(purchase));
        }

        /// <summary>
        /// Buys an item
        /// </summary>
        /// <param name="sku">The product item id to buy.</param>
        /// <param name="isConsumeable">Whether the item to buy is consumeable and should be consumed immediately after purchase.</param>
        /// <returns><see cref="Task"/> which in its return to return the purchase response.</returns>
        public async Task<PurchaseResponse> Buy(string sku, bool isConsumeable = true)
        {
            // Purchases go out with the in-app type and an empty developer payload, so this path
            // never buys subscriptions.
            var resp = await _service.SendRequest<PurchaseResponse>(new Buy(sku, ++_requestId, "inapp", ""));

            // The consumption is not awaited, so Buy returns before it finishes, and a failure
            // there is only recorded in the database.
            if (isConsumeable && resp != null && resp.Success)
                ConsumePurchase(resp.Item);

            return resp;
        }

        #endregion

        #region Service activity

        /// <summary>
        /// Handles the service activity results
        /// </summary>
        /// <param name="requestCode">The request code as it returns from the activity.</param>
        /// <param name="resultCode">The result code as it returns from the activity.</param>
        /// <param name="data">Data as it returns from the activity.</param>
        /// <returns>True if the request code and the result code were handled</returns>
        public bool HandleServiceActivityResults(int requestCode, int resultCode, Intent data)
        {
            // Must be forwarded from the activity's OnActivityResult, or the purchase flow never
            // completes; throws if the service is not connected.
            return _service.HandleActivityResult(requestCode, resultCode, data);
        }

        #endregion
    }
}
