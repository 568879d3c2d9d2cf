/*
 * Runs in-app purchasing against one of two store backends, Google Play billing (InAppBilling) or
 * the Amazon InAppPurchase wrapper, picked by Utils.IsKindle(). Static methods open a short-lived
 * connection to fill MobileStore products with store titles and prices, or to restore earlier
 * Google Play purchases, then close it and call onDone on the paths shown. A MobileStoreActions
 * instance holds one backend for its lifetime and is used through Connect, purchasing, and
 * Disconnect. Purchases are sent to server endpoints for verification, applied to MobileUser when
 * the status is OK, and reported to analytics as transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Eltadex.Xamarin.Objects;
using Eltadex.Xamarin.Infrastructure;
using System.Text.RegularExpressions;
using Alvonix.Droid.Views;
using Android.Views;
using Alvonix.Droid.Activities;
using Alvonix.Droid;
using System.Threading.Tasks;
using play.billing.v3;
using Objects.Mobile;

namespace Alvonix.Objects
{
    public class MobileStoreActions
    {
        /// <summary>
        /// Passed to every InAppBilling constructor in this class.
        /// </summary>
        public const string API_KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
        
        const string GOOGLE_PLAY_AFFILIATION = "In-App Store";
        const string AMAZON_STORE_AFFILIATION = "In-App Amazon";

        public InAppBilling Service { get; private set; }
        /// <summary>
        /// Only one of Service and _iap is set by the constructor, so every instance member
        /// branches on _isKindle before touching either.
        /// </summary>
        Amazon.Billing.Eltadex.InAppPurchase _iap;

        readonly Android.App.Activity _activity;
        string _template;
        bool _isKindle;

        public bool IsConnected
        {
            get
            {
                if (!_isKindle)
                    return Service.IsConnected;
                return _iap.IsConnected;
            }
        }

        /// <summary>
        /// Returns false when no promotion is due or no promotion product exists. It returns true
        /// once both exist, even if the UI is not valid and the dialog is disposed without being
        /// shown.
        /// </summary>
        public static bool ShowSubscriptionPromotion(AlvonixActivity act)
        {            
            // A result below 1 means no promotion is due; otherwise the count is reused in the
            // analytics event name, such as "SubscriptionPromotionDialog-50" for 50.
            int pages = global::Objects.Mobile.MobileUser.Get(false).ShowPromotionForPages(AlvonixActivity.AppSettings.SubscriptionPromotionPages);
            if (pages < 1)
                return false;
            int productIndex = AlvonixActivity.AppSettings.Store.GetPromotionSubscriptionIndex();
            if (productIndex < 0)
                return false;

            var product = AlvonixActivity.AppSettings.Store.Products[productIndex];

            AlvonixDialogView view = new AlvonixDialogView(act);
            view.SetTitle(Resource.String.store_promotion_subscription_title);
            // Line breaks in the store description become <br/> tags before the text is formatted
            // into the dialog body.
            view.SetContent(string.Format(act.GetString(Resource.String.store_promotion_subscription_body), global::Objects.Mobile.MobileUser.Get(false).PagesLeft.ToString(), GetProductName(product), product.PriceString, product.Destription.Replace(Environment.NewLine, "<br/>")), true);

            view.SetPositiveButton(Resource.String.yes, () => 
            {
                StoreActivity.Start(act, StoreActivity.Referrer.SubscriptionPromotionDialog, productIndex);
                Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.EasyTracker.Tracker, "SubscriptionPromotionDialog-" + pages, "yes", string.Empty, 0);
            });
            view.SetNegativeButton(Resource.String.no);

            // The promotion is recorded as shown only when the dialog is really displayed, so a
            // skipped dialog can be offered again later.
            if (act.UI.IsValid)
            {
                global::Objects.Mobile.MobileUser.Get(false).PromotionShownForPages(pages);
                view.ShowAsDialog(false);
                Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.EasyTracker.Tracker, "SubscriptionPromotionDialog-" + pages, "displayed", string.Empty, 0);
            }
            else
                view.Dispose();
            return true;
        }

        /// <summary>
        /// Amazon path of InitiateProducts; the InAppPurchase object is disposed before onDone on
        /// both the failed-connect and product-details paths.
        /// </summary>
        public static void InitiateProductsAmazon(Activity act, MobileStore store, Action onDone)
        {
            var iap = new Amazon.Billing.Eltadex.InAppPurchase(act);
            iap.Connect().ContinueWith(t =>
            {
                if (t.IsFaulted || !t.Result)
                {
                    iap.Dispose();
                    onDone();
                    return;
                }

                var skus = store.Products.Where(s => s.StoreId != null).Select(s => s.StoreId).ToList();
                iap.GetProductDetails(skus, (prods, unavailProds) =>
                {                    
                    // Products Amazon reports as unavailable are removed from the store list
                    // entirely; products with a null StoreId are never matched.
                    if (unavailProds != null)
                        store.Products.RemoveAll(p => unavailProds.Contains(p.StoreId));
                    
                    if (prods != null)
                    {
                        string symbol = string.Empty;
						try
                        {
                            // Java's Currency.GetInstance throws for a locale with no usable
                            // country, and the empty catch then leaves symbol empty.
                            using (var ccy = Java.Util.Currency.GetInstance(Java.Util.Locale.Default))
                                symbol = ccy.Symbol;
                        }
                        catch { }

                        foreach (var prod in store.Products.Where(s => s.StoreId != null))
                        {
                            var pp = prods.SingleOrDefault(pr => pr.Sku == prod.StoreId);
                            if (pp != null)
                            {
                                prod.Name = pp.Title;
                                prod.Destription = pp.Description;
                                // With symbol "$" and price "2.99" this gives "$ 2.99"; with an
                                // empty symbol, Trim leaves just "2.99".
                                prod.PriceString = (symbol + " " + pp.Price).Trim();
                                prod.Symbol = symbol;
                                prod.Price = Convert.ToDecimal(pp.Price);
                            }
                        }                        
                    }

                    iap.Dispose();
                    onDone();
                });
            });
        }

        /// <summary>
        /// Kindle devices skip restoring and get onDone at once. Restored purchases are verified
        /// without a product, so VerifyAndApplyPurchase applies them but sends no analytics
        /// transaction.
        /// </summary>
        public static void RestorePurcahses(Activity act, Action onDone)
        {
            if (Eltadex.Xamarin.Infrastructure.Utils.IsKindle())
            {
                onDone();
                return;
            }

            var inapp = new InAppBilling(act, API_KEY, true);

            inapp.Connect().ContinueWith(t =>
            {
                if (!t.IsFaulted && t.Result)
                {
                    inapp.GetPurchases().ContinueWith(p =>
                    {
                        if (!p.IsFaulted && p.Result != null && p.Result.PurchasedItems != null)
                        {
                            if (p.Result.PurchasedItems.Count > 0)
                            {
                                // Purchases are verified one at a time by blocking on each task. A
                                // failure is logged and the loop moves on to the next purchase.
                                foreach (var purchase in p.Result.PurchasedItems)
                                {
                                    try
                                    {
                                        VerifyAndApplyPurchase(purchase, null).Wait();
                                    }
                                    catch (Exception ex)
                                    {
                                        AlvonixApp.LogExceptionOnServer(ex, "Restore Purchase");
                                    }                                    
                                }
                            }                            
                        }

                        // The connection is closed before onDone whether or not any purchases were
                        // found.
                        inapp.Disconnect();
                        onDone(); 
                    });
                }
                else
                {
                    inapp.Disconnect();
                    onDone(); 
                }
            });
        }

        /// <summary>
        /// Fills product titles, descriptions and prices from Google Play, or hands off to
        /// InitiateProductsAmazon on Kindle. Products without a matching SKU in the returned
        /// details keep their earlier values.
        /// </summary>
        public static void InitiateProducts(Activity act, MobileStore store, Action onDone)
        {
            if (Eltadex.Xamarin.Infrastructure.Utils.IsKindle())
            {
                InitiateProductsAmazon(act, store, onDone);
                return;
            }

            var inapp = new InAppBilling(act, API_KEY, true);

            inapp.Connect().ContinueWith(t =>
            {
                if (!t.IsFaulted && t.Result)
                {
                    var skus = store.Products.Where(s => s.StoreId != null).Select(s => s.StoreId).ToList();
                    inapp.GetProductsDetails(skus, null).ContinueWith(p =>
                    {
                        // The short-circuit keeps p.Result from being read when the task faulted.
                        if (!p.IsFaulted && p.Result.Success)
                        {
                            foreach (var prod in store.Products.Where(s => s.StoreId != null))
                            {
                                var sku = p.Result.Details.SingleOrDefault(pd => pd.Sku == prod.StoreId);
                                if (sku != null)
                                {
                                    prod.Name = sku.Title;
                                    prod.Destription = sku.Description;
                                    prod.PriceString = sku.Price;
                                    prod.Price = sku.PriceDecimal;
                                    try
                                    {
                                        // The pattern removes everything from the first digit to
                                        // the last, so "$2.99" leaves "$" and "1,99 €" leaves "€".
                                        // The pattern needs at least two digits, so a price like
                                        // "$5" does not match and is kept whole.
                                        prod.Symbol = Regex.Replace(sku.Price, @"(?<price>\d{1,}.*\d{1,})", "").Trim(); 
                                    }
                                    catch
                                    {
                                        prod.Symbol = string.Empty; 
                                    } 
                                }
                            }                            
                        }
                        inapp.Disconnect();
                        onDone();
                    });
                }
                else
                {
                    inapp.Disconnect();
                    onDone();
                }
            });
        }

        /// <summary>
        /// The backend is chosen once here. The description template from the store is kept in
        /// _template.
        /// </summary>
        public MobileStoreActions(MobileStore store, Activity activity)
        {
            _isKindle = Eltadex.Xamarin.Infrastructure.Utils.IsKindle();
            if (_isKindle)
                _iap = new Amazon.Billing.Eltadex.InAppPurchase(activity);
            else
                Service = new InAppBilling(activity, API_KEY, true);
            _activity = activity;
            _template = store.ProductDescriptionHtmlTemplate;
        }

        /// <summary>
        /// Must complete with true before BuyAmazon or other store calls on this instance.
        /// </summary>
        public Task<bool> Connect()
        {
            if (_isKindle)
                return _iap.Connect();

            return Service.Connect();
        }

        /// <summary>
        /// On Kindle the Amazon object is disposed rather than disconnected.
        /// </summary>
        public void Disconnect()
        {
            if (_isKindle)
                _iap.Dispose();
            else
                Service.Disconnect();
        }

        /// <summary>
        /// The three known product IDs get localized names; any other product falls back to its
        /// store title.
        /// </summary>
        public static string GetProductName(MobileProduct product)
        {            
            string ret = string.Empty;
            switch (product.Id)
            {
                case MobileProduct.APP_SUBSCRIPITON_PRODUCT_ID:
                    ret = Application.Context.GetString(Resource.String.app_subscription);
                    break;
                case MobileProduct.TTS_SUBSCRIPITON_PRODUCT_ID:
                    ret = Application.Context.GetString(Resource.String.tts_subscription);
                    break;
                case MobileProduct.PAGES_BLOCK_PRODUCT_ID:
                    ret = Application.Context.GetString(Resource.String.pages_block);
                    break;
                default:
                    // Removes a parenthesised "(Alvonix...)" suffix from store titles; a null or
                    // empty name is returned as it is.
                    ret = string.IsNullOrEmpty(product.Name) ? product.Name : Regex.Replace(product.Name, @"\(Alvonix.*?\)", "", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline).Trim();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// App subscription and pages-block descriptions format product.Data into a localized
        /// template. The TTS description is used unformatted. Any other product uses its store
        /// description, or empty when null.
        /// </summary>
        public string GetProductDestription(MobileProduct product)
        {
            string ret;
            if (product.Id == MobileProduct.APP_SUBSCRIPITON_PRODUCT_ID)
                ret = string.Format(_activity.GetString(Resource.String.app_subscription_description), product.Data);
            else if (product.Id == MobileProduct.TTS_SUBSCRIPITON_PRODUCT_ID)
                ret = _activity.GetString(Resource.String.tts_subscription_description);
            else if (product.Id == MobileProduct.PAGES_BLOCK_PRODUCT_ID)
                ret = string.Format(_activity.GetString(Resource.String.pages_block_description), product.Data);
            else
                ret = product.Destription ?? string.Empty;
            return ret;
        }

        /// <summary>
        /// Wraps Amazon's callback-style BuyItem in a task. The purchase is started on the UI
        /// thread, and TrySetResult lets only the first callback result complete the task.
        /// </summary>
        public Task<Amazon.Billing.Eltadex.PurchaseResponse> BuyAmazon(string sku)
        {
            var ret = new TaskCompletionSource<Amazon.Billing.Eltadex.PurchaseResponse>();
            _activity.RunOnUiThread(() =>
            {
                _iap.BuyItem(sku, res => ret.TrySetResult(res));
            });
            return ret.Task;            
        }

        /// <summary>
        /// Sends the Amazon token, user ID and SKU to the server. The result is returned even when
        /// null or not OK, so the caller must check Status.
        /// </summary>
        public async Task<PurchaseVerificationResults> VerifyAndApplyPurchaseAmazon(Amazon.Billing.Eltadex.PurchaseResponse response, MobileProduct product)
        {
            var res = await Eltadex.Xamarin.Instances.Network.Post<PurchaseVerificationResults>("store/PurchaseAmazon", new { Token = response.Token, UserId = response.UserId, Sku = response.SKU });

            if (res != null && res.Status == global::Objects.Enums.PurchaseStatus.OK)
            {
                await global::Objects.Mobile.MobileUser.Get(false).ApplyPurchase(res);
                TrackPurchase(response.Token, AMAZON_STORE_AFFILIATION, product);
            }
            return res;
        }

        public static async Task<PurchaseVerificationResults> VerifyAndApplyPurchase(play.billing.v3.Purchase purchase, MobileProduct product)
        {
            // The Google Play receipt JSON and its signature are sent as the key and value of a
            // single pair.
            PurchaseVerificationResults res = await Eltadex.Xamarin.Instances.Network.Post<PurchaseVerificationResults>("store/PurchaseAndroid", new KeyValuePair<string, string> (purchase.OriginalJson, purchase.Signature));
            
            if (res != null && res.Status == global::Objects.Enums.PurchaseStatus.OK)
            {
                await global::Objects.Mobile.MobileUser.Get(false).ApplyPurchase(res);
                // Product is null on the restore path, which skips tracking.
                if (product != null)
                    TrackPurchase(purchase.OrderId, GOOGLE_PLAY_AFFILIATION, product);
            }
            return res;
        }

        /// <summary>
        /// Fire-and-forget: the transaction is built and sent on a background task, so the caller
        /// does not wait for analytics.
        /// </summary>
        static void TrackPurchase(string id, string affiliation, MobileProduct product)
        {
            Task.Factory.StartNew(() =>
            {
                // Analytics amounts are in millionths, so a price of 2.99 becomes 2990000 micros.
                // The same value is the transaction total and the single item price, with tax and
                // shipping set to zero.
                var priceMicros = (long)(product.Price * 1000000);
                var transaction = new Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.Transaction.Builder(id, priceMicros)
                    .SetAffiliation(affiliation)
                    .SetTotalTaxInMicros(0)
                    .SetShippingCostInMicros(0).Build();
                transaction.AddItem(new Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.Transaction.Item.Builder(product.StoreId, product.Name, priceMicros, 1)
                    .SetProductCategory(product.Type.ToString()).Build());
                Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.EasyTracker.Tracker.SendTransaction(transaction);
            });            
        }

        /// <summary>
        /// The coupon goes to the server as the value of a pair keyed 0.
        /// </summary>
        public static async Task<PurchaseVerificationResults> RedeemCupon(string cupon)
        {
            PurchaseVerificationResults res = await Eltadex.Xamarin.Instances.Network.Post<PurchaseVerificationResults>("store/RedeemCupon", new KeyValuePair<int, string>(0, cupon));

            // The purchase is applied only when the status is OK and the server message does not
            // contain the lowercase text "error". The result is returned either way.
            if (res != null && res.Status == global::Objects.Enums.PurchaseStatus.OK && !res.Message.Contains("error"))
                await global::Objects.Mobile.MobileUser.Get(false).ApplyPurchase(res);
            return res;
        }
    }
}
