// Stand-in for play.billing.v3 (Google Play in-app billing v3: BillingService, its requests and
// responses, Security). The device's store answers unpaid: it sells the products of its catalogue
// (Data/store.json, beside the server stand-in's settings), but it has no purchases and a buy
// fails at payment. Only a test's own call changes that (Store.Products, Store.Purchases,
// Store.PaymentSucceeds).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace play.billing.v3
{
    public static class Security
    {
        /// <summary>Whether purchases must carry a signature to be accepted.</summary>
        public static bool ExpectSignature { get; set; } = true;
    }

    /// <summary>The store the device's billing service talks to.</summary>
    public static class Store
    {
        /// <summary>The products on sale: the store's catalogue, priced in US dollars (a test may add more).</summary>
        public static readonly List<SkuDetail> Products = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "store.json")))["Products"].AsArray()
            .Select(p => new SkuDetail
            {
                Sku = (string)p["Sku"], Type = "inapp", Title = (string)p["Title"], Description = (string)p["Description"],
                Price = "$" + (string)p["Price"], PriceDecimal = decimal.Parse((string)p["Price"], CultureInfo.InvariantCulture),
            }).ToList();

        /// <summary>What the user owns (nothing unless a test adds it).</summary>
        public static readonly List<Purchase> Purchases = new List<Purchase>();

        /// <summary>Whether the user's payment goes through (false: every buy fails).</summary>
        public static bool PaymentSucceeds;
    }

    public static class ResponseCodes
    {
        public const int Ok = 0;
        public const int UserCanceled = 1;
        public const int BillingUnavailable = 3;
        public const int ItemUnavailable = 4;
        public const int Error = 6;
        public const int ItemAlreadyOwned = 7;
        public const int ItemNotOwned = 8;
    }

    public class BillingService : Java.Lang.Object
    {
        readonly Activity _activity;
        readonly string _publicKey;

        public BillingService(Activity activity, object observer, string publicKey)
        {
            _activity = activity;
            _publicKey = publicKey;
        }

        public bool Connected { get; private set; }

        public Task<bool> Connect()
        {
            Connected = true;
            return Task.FromResult(true);
        }

        public Task<T> SendRequest<T>(BillingRequest<T> request) where T : Response
        {
            return request.Execute(this);
        }

        /// <summary>Purchases here complete without a store screen, so no activity result is the billing's.</summary>
        public bool HandleActivityResult(int requestCode, int resultCode, Intent data)
        {
            if (!Connected)
                throw new InvalidOperationException("The billing service is not connected");
            return false;
        }

        internal void RequireConnected()
        {
            if (!Connected)
                throw new InvalidOperationException("The billing service is not connected");
        }

        protected override void Dispose(bool disposing)
        {
            Connected = false;
            base.Dispose(disposing);
        }
    }

    public class Response
    {
        public bool Success
        {
            get { return ResponseCode == ResponseCodes.Ok && Exception == null; }
        }

        public int ResponseCode { get; set; }

        public string Message { get; set; }

        public Exception Exception { get; set; }
    }

    public class GetSkuDetailsResponse : Response
    {
        public List<SkuDetail> Details { get; set; } = new List<SkuDetail>();
    }

    public class GetPurchasesResponse : Response
    {
        public List<Purchase> PurchasedItems { get; set; } = new List<Purchase>();

        /// <summary>Purchases whose signature did not verify.</summary>
        public List<Purchase> FailedItems { get; set; } = new List<Purchase>();
    }

    public class PurchaseResponse : Response
    {
        public Purchase Item { get; set; }
    }

    public class SkuDetail
    {
        public string Sku { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
        public decimal PriceDecimal { get; set; }
    }

    public class Purchase
    {
        public string OrderId { get; set; }
        public string PackageName { get; set; }
        public string Sku { get; set; }
        public string ItemType { get; set; }
        public long PurchaseTime { get; set; }
        public int PurchaseState { get; set; }
        public string DeveloperPayload { get; set; }
        public string Token { get; set; }
        public string OriginalJson { get; set; }
        public string Signature { get; set; }
    }

    public abstract class BillingRequest<T> where T : Response
    {
        protected BillingRequest(int requestId)
        {
            RequestId = requestId;
        }

        public int RequestId { get; private set; }

        public abstract Task<T> Execute(BillingService service);
    }

    public class GetSkuDetails : BillingRequest<GetSkuDetailsResponse>
    {
        readonly string _type;
        readonly List<string> _skus;

        public GetSkuDetails(string type, int requestId, List<string> skus)
            : base(requestId)
        {
            _type = type;
            _skus = skus ?? new List<string>();
        }

        public override Task<GetSkuDetailsResponse> Execute(BillingService service)
        {
            service.RequireConnected();
            lock (Store.Products)
                return Task.FromResult(new GetSkuDetailsResponse
                {
                    Details = Store.Products.Where(p => (p.Type ?? "inapp") == _type && _skus.Contains(p.Sku)).ToList(),
                });
        }
    }

    public class GetPurchases : BillingRequest<GetPurchasesResponse>
    {
        readonly string _type;

        public GetPurchases(string type, int requestId)
            : base(requestId)
        {
            _type = type;
        }

        public override Task<GetPurchasesResponse> Execute(BillingService service)
        {
            service.RequireConnected();
            var response = new GetPurchasesResponse();
            lock (Store.Purchases)
                foreach (var p in Store.Purchases.Where(p => (p.ItemType ?? "inapp") == _type))
                    (Security.ExpectSignature && string.IsNullOrEmpty(p.Signature) ? response.FailedItems : response.PurchasedItems).Add(p);
            return Task.FromResult(response);
        }
    }

    public class ConsumePurchase : BillingRequest<Response>
    {
        readonly Purchase _purchase;

        public ConsumePurchase(Purchase purchase, int requestId)
            : base(requestId)
        {
            _purchase = purchase;
        }

        /// <summary>An owned item is used up; one not owned cannot be.</summary>
        public override Task<Response> Execute(BillingService service)
        {
            service.RequireConnected();
            lock (Store.Purchases)
            {
                var owned = Store.Purchases.FirstOrDefault(p => p.Token == _purchase?.Token);
                if (owned == null)
                    return Task.FromResult(new Response { ResponseCode = ResponseCodes.ItemNotOwned, Message = "Item not owned" });
                Store.Purchases.Remove(owned);
            }
            return Task.FromResult(new Response());
        }
    }

    public class Buy : BillingRequest<PurchaseResponse>
    {
        readonly string _sku;
        readonly string _type;
        readonly string _payload;

        public Buy(string sku, int requestId, string type, string developerPayload)
            : base(requestId)
        {
            _sku = sku;
            _type = type;
            _payload = developerPayload;
        }

        /// <summary>Fails unless the store sells the item and the payment goes through.</summary>
        public override Task<PurchaseResponse> Execute(BillingService service)
        {
            service.RequireConnected();
            SkuDetail product;
            lock (Store.Products)
                product = Store.Products.FirstOrDefault(p => p.Sku == _sku && (p.Type ?? "inapp") == _type);
            if (product == null)
                return Task.FromResult(new PurchaseResponse { ResponseCode = ResponseCodes.ItemUnavailable, Message = "Item unavailable" });
            if (!Store.PaymentSucceeds)
                return Task.FromResult(new PurchaseResponse { ResponseCode = ResponseCodes.UserCanceled, Message = "Payment declined" });
            // An item the user already owns is sold again here and gets a second purchase; Google
            // Play in-app billing v3 answers ITEM_ALREADY_OWNED (7) for an item bought and not yet
            // consumed.
            var token = Guid.NewGuid().ToString("N");
            var purchase = new Purchase
            {
                OrderId = "local." + token.Substring(0, 16),
                PackageName = Android.Headless.Device.PackageName,
                Sku = _sku,
                ItemType = _type,
                PurchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                DeveloperPayload = _payload,
                Token = token,
            };
            // No Signature is set, while Google Play signs each purchase's JSON. As long as
            // Security.ExpectSignature is true, GetPurchases lists purchases made here under
            // FailedItems, not PurchasedItems.
            purchase.OriginalJson = "{\"orderId\":\"" + purchase.OrderId + "\",\"packageName\":\"" + purchase.PackageName + "\",\"productId\":\"" + _sku +
                "\",\"purchaseTime\":" + purchase.PurchaseTime + ",\"purchaseState\":0,\"developerPayload\":\"" + _payload + "\",\"purchaseToken\":\"" + token + "\"}";
            lock (Store.Purchases)
                Store.Purchases.Add(purchase);
            return Task.FromResult(new PurchaseResponse { Item = purchase });
        }
    }
}
