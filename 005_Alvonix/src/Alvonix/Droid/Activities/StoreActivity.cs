/*
 * Runs the in-app store screen, where a list of products is shown and a tapped row is routed to a
 * purchase, a Facebook share, a market page, an offer wall or a coupon dialog by its product Id.
 * Google Play and Amazon purchases share one pattern: buy, show a loading overlay, verify with the
 * server while the project list loads in parallel, then queue the last project's failed files for
 * conversion on success. The store connection and the Tapjoy session are opened in OnStart and
 * closed in OnDestroy. Intent extras written by Start are read in OnCreate so that OnResume can
 * begin a purchase at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Eltadex.Xamarin.Android.Libs.AnalyticsV2;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
using Eltadex.Xamarin.Android.Libs.Tapjoy;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Controls.Listeners;
using Eltadex.Xamarin.Infrastructure;
using Objects.Mobile;
using Alvonix.Droid.Adapters;
using Alvonix.Objects;
using Alvonix.Objects.Converter;

using Android.Views;
using static Objects.Enums;

namespace Alvonix.Droid.Activities
{
    [Activity(Label = "@string/menu_shop", Icon = "@drawable/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StoreActivity : AlvonixActivity, ITapjoyEarnedPointsNotifier
    {
        /// <summary>
        /// Where the user opened the store from; it is sent as the analytics label after a verified
        /// Amazon purchase.
        /// </summary>
        public enum Referrer
        {
            Menu,
            NotEnoughCreditsDialog,
            SubscriptionPromotionDialog,
            NotAllowedItemClick,
            AdvancedEditingOptionsDialog,
            AudioBookCreation
        }

        /// <summary>
        /// Request code for the market page whose result must be Result.Ok before credits are
        /// granted.
        /// </summary>
        public const int PLUS_REQUEST_CODE = 91;
        /// <summary>
        /// Request code for the market page, under which OnActivityResult grants credits whatever
        /// the result code.
        /// </summary>
        public const int PLUS_REQUEST_CODE_NO_VERIFICATION = 92;

        const string PRODUCT_POSITION_EXTRA = "prodPos";
        /// <summary>
        /// Analytics category for the referrer event; the spelling is the exact string sent.
        /// </summary>
        const string STORE_REFERRER_ANALYTICS_CATEGORY = "PurcahseReferrer";
        const string REFERRER_EXTRA = "referrer";

        MobileStoreActions _store;
        ListView _lvProducts;
        /// <summary>
        /// A product index into AppSettings.Store.Products, or -1 when no purchase should start on
        /// resume.
        /// </summary>
        int _startupProductPosition = -1;
        Referrer _referrer;

        protected override int BannerViewId => BANNER_OFF;

        /// <summary>
        /// The intent is disposed once StartActivity returns, since its extras have already been
        /// handed over; a productPosition of -1 means that no purchase starts automatically.
        /// </summary>
        public static void Start(Activity act, Referrer referrer, int productPosition = -1)
        {
            using (var intent = new Intent(act, typeof(StoreActivity)))
            {
                intent.PutExtra(REFERRER_EXTRA, (int)referrer);
                intent.PutExtra(PRODUCT_POSITION_EXTRA, productPosition);
                act.StartActivity(intent);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _store = new MobileStoreActions(AppSettings.Store, this);

            SetContentView(Resource.Layout.StoreActivity);

            _lvProducts = FindViewById<ListView>(Resource.Id.lvProducts);
            _lvProducts.Adapter = new StoreProductListAdapter(this, GetListedProducts(), _store);
            // Negative product Ids are special rows rather than store items: -1 shares on
            // Facebook, -3 opens the market page, -2 opens Tapjoy offers and -4 redeems a coupon.
            // Any other Id is bought through Amazon on Kindle devices and through Google Play
            // elsewhere.
            _lvProducts.OnItemClickListener = new ItemClick(async (arg1, position) =>
            {
                // Positions are rows of the adapter's filtered list, not indexes into the store.
                var product = ((StoreProductListAdapter)_lvProducts.Adapter)[position];

                if (product.Id == -1)
                {
                    MobileUser.Get().ShareAppImageOnFacebook(this, res =>
                    {
                        // The share callback can arrive off the UI thread, so all list and toast
                        // work is marshalled back to it.
                        RunOnUiThread(() =>
                            {
                                if (res)
                                {
                                    // A successful share removes the row from the shared store
                                    // list, so it is not offered again while that list lives.
                                    AppSettings.Store.Products.Remove(product);
                                    // A zero handle means the managed wrapper no longer points to
                                    // a Java view, so the view is looked up again before its
                                    // adapter is swapped.
                                    if (_lvProducts.Handle == IntPtr.Zero)
                                        _lvProducts = FindViewById<ListView>(Resource.Id.lvProducts);
                                    // The old adapter is disposed before the new one is built from
                                    // the updated product list.
                                    _lvProducts.Adapter.Dispose();
                                    _lvProducts.Adapter = new StoreProductListAdapter(this, GetListedProducts(), _store);
                                    Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(EasyTracker.Tracker, "FacebookPost", "store-" + product.Data, "", 0L);
                                }
                                UI.HideLoading();

                                using (var toast = Toast.MakeText(this,
                                    res ? Resource.String.shop_fb_success : Resource.String.shop_fb_failure, ToastLength.Long))
                                {
                                    toast.Show();
                                }
                            });
                    });
                }
                else if (product.Id == -3)
                {
                    Alvonix.Objects.Utils.ShowAppOnMarket(this, PLUS_REQUEST_CODE_NO_VERIFICATION);
                }
                else if (product.Id == -2)
                {
                    Connect.TapjoyConnectInstance.ShowOffersWithCurrencyID("YOUR_TAPJOY_APP_ID", false);
                }
                else if (product.Id == -4)
                {
                    var txtCupon = new EditText(this) { LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent), Hint = "XXX-XXXXX", Text = string.Empty };
                    txtCupon.SetSingleLine(true);

                    // Declared before the builder so that the OK handler can dismiss the dialog;
                    // it is assigned at Create, before any button can be pressed.
                    AlertDialog dialogCupon = null;
                    using(var builder = new AlertDialog.Builder(this))
                    {
                        builder.SetTitle(Resource.String.redeem_cupon);
                        builder.SetView(txtCupon);

                        // Not cancelable, so only OK or Cancel closes the dialog.
                        builder.SetCancelable(false);
                        builder.SetPositiveButton(Resource.String.ok, (s, e) =>
                        {
                            // The text is read before the view is disposed on the next lines.
                            string cupon = txtCupon.Text;
                            txtCupon.HideKeyboard();
                            txtCupon.Dispose();
                            dialogCupon.Dismiss();

                            // The pattern is anchored only at the end, so any text ending in three
                            // word characters, a hyphen and five characters passes: "ABC-12345" is
                            // accepted, while "AB-12345" is rejected and a toast is shown.
                            if (string.IsNullOrEmpty(cupon) || !Regex.IsMatch(cupon, @"\w\w\w-.{5}\z", RegexOptions.IgnoreCase))
                            {
                                using (var t = Toast.MakeText(this, Resource.String.invalid_cupon, ToastLength.Long))
                                {
                                    t.Show();
                                }
                                return;
                            }

                            RedeemCupon(cupon);
                        });
                        builder.SetNegativeButton(Resource.String.cancel, (s, e) => { });

                        dialogCupon = builder.Create();
                    }
                    dialogCupon.Show();
                }
                else if (Eltadex.Xamarin.Infrastructure.Utils.IsKindle())
                {
                    await CompletePurchaseAmazon(product);
                }
                else
                {
                    await CompletePurchaseAndroid(product);
                }
            });

            // Runs after the list is set up and stores the intent extras for OnResume and for the
            // analytics label.
            SetStartupData();
        }

        /// <summary>
        /// The products the list shows: Android promotions are offered through their own dialog.
        /// </summary>
        List<MobileProduct> GetListedProducts()
        {
            // The filter runs on every call, so each rebuilt adapter reflects removals from
            // AppSettings.Store.Products.
            return AppSettings.Store.Products
                .Where(t => !t.Properties.HasFlag(ProductProperties.PromotionAndroid))
                .ToList();
        }

        void SetStartupData()
        {
            _startupProductPosition = Intent.GetIntExtra(PRODUCT_POSITION_EXTRA, -1);
            _referrer = (Referrer)Intent.GetIntExtra(REFERRER_EXTRA, (int)Referrer.Menu);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The saved index refers to AppSettings.Store.Products itself, not to the adapter's
            // filtered rows. It is reset to -1 so the purchase starts only on the first resume;
            // the returned task is not awaited.
            if (_startupProductPosition != -1)
            {
                CompletePurchaseAndroid(AppSettings.Store.Products[_startupProductPosition]);
                _startupProductPosition = -1;
            }
        }

        /// <summary>
        /// Loading stays on until the server replies, then one toast reports the outcome if the UI
        /// is still valid.
        /// </summary>
        public async void RedeemCupon(string cupon)
        {
            UI.ShowLoading("Loading", "Please wait...", false);
            var res = await MobileStoreActions.RedeemCupon(cupon);
            UI.HideLoading();

            // A reply counts as a failure when it is null, its status is not OK, or its message
            // contains the lowercase word "error".
            if (res == null || res.Status != PurchaseStatus.OK
                || (!string.IsNullOrEmpty(res.Message) && res.Message.Contains("error")))
            {
                if (UI.IsValid)
                    using (var failToast = Toast.MakeText(this, Resource.String.cupon_verification_fail, ToastLength.Long))
                        failToast.Show();
                return;
            }

            // The analytics label is the text before the first hyphen, upper-cased, so "abc-12345"
            // is logged as "ABC".
            Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(EasyTracker.Tracker, "CuponRedeemed", cupon.Split('-')[0].ToUpper(), "", 0L);
            if (UI.IsValid)
                using (var toast = Toast.MakeText(this, Resource.String.cupon_verification_success, ToastLength.Long))
                    toast.Show();
        }

        async Task CompletePurchaseAmazon(MobileProduct product)
        {
            // Only an Amazon result with status Success goes on to server verification; a null
            // result or any other status shows the failure toast.
            var playRes = await _store.BuyAmazon(product.StoreId);

            if (playRes != null && playRes.Status == Amazon.Billing.Eltadex.InAppPurchase.PurchaseStatus.Success)
            {
                UI.ShowLoading("Loading", "Please wait...", false);

                // Started before verification so that the project list loads while the server
                // checks the receipt; it is awaited only when the check succeeds.
                var projectsTask = MobileProject.GetAllProjects();

                var res = await _store.VerifyAndApplyPurchaseAmazon(playRes, product);

                if (res == null || res.Status != PurchaseStatus.OK)
                {
                    UI.HideLoading();
                    HandlePurchaseVerificationError(res);
                }
                else
                {
                    // The referrer is recorded only after the server accepts the purchase.
                    Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(EasyTracker.Tracker, STORE_REFERRER_ANALYTICS_CATEGORY, _referrer.ToString(), "", 0L);
                    ConvertNotAllowedOnLastProject(await projectsTask);
                    UI.HideLoading();

                    if (UI.IsValid)
                        using (var toast = Toast.MakeText(this, Resource.String.shop_success, ToastLength.Long))
                            toast.Show();
                }
            }
            else
            {
                using (var toast = Toast.MakeText(this, Resource.String.shop_failure, ToastLength.Long))
                    toast.Show();
            }
        }

        async Task CompletePurchaseAndroid(MobileProduct product)
        {
            // A store that is not connected gets one more connect attempt; if that fails, the user
            // is alerted, an error is logged and no purchase starts.
            if (_store.IsConnected == false)
            {
                var connected = await _store.Connect();
                if (connected == false)
                {
                    Alert.Message(this, int.MinValue, Resource.String.store_connection_fail);
                    AlvonixApp.LogExceptionOnServer(new Exception(""), "Store not connected on purchase click!");
                    return;
                }
            }

            // The second argument is true for every product that does not carry the Subscription
            // flag.
            var playRes = await _store.Service
                .Buy(product.StoreId, !product.Properties.HasFlag(ProductProperties.Subscription));

            if (playRes != null && playRes.Success)
            {
                UI.ShowLoading("Loading", "Please wait...", false);

                var projectsTask = MobileProject.GetAllProjects();

                // The purchased item and the product go to the server; only a non-null result with
                // status OK counts as success.
                var res = await MobileStoreActions.VerifyAndApplyPurchase(playRes.Item, product);

                if (res == null || res.Status != PurchaseStatus.OK)
                {
                    UI.HideLoading();
                    HandlePurchaseVerificationError(res);
                }
                else
                {
                    ConvertNotAllowedOnLastProject(await projectsTask);
                    UI.HideLoading();

                    if (UI.IsValid)
                        using (var toast = Toast.MakeText(this, Resource.String.shop_success, ToastLength.Long))
                            toast.Show();
                }
            }
            else
            {
                using(var toast = Toast.MakeText(this, Resource.String.shop_failure, ToastLength.Long))
                    toast.Show();
            }
        }

        /// <summary>
        /// Picks the project with the highest Id, loads its files from the local database, and
        /// queues those whose IsFailed is true with the converter. The work runs as a background
        /// task that no caller awaits, so it can finish after the toast appears.
        /// </summary>
        void ConvertNotAllowedOnLastProject(List<MobileProject> projects)
        {
            if (projects == null || projects.Count == 0)
                return;

            Task.Factory.StartNew(() =>
                {
                    var project = projects.OrderBy(t => t.Id).LastOrDefault();

                    if (project == null)
                        return;

                    project.GetAllFilesFromLocalDatabase().ContinueWith(p =>
                    {
                        // Stops quietly when the load faulted or returned no files.
                        if (p.IsFaulted || p.Result == null || p.Result.Files == null || p.Result.Files.Count == 0)
                            return;

                        Converter.Get().Add(p.Result.Files.Where(t =>
                        {
                            bool invalid = t.IsFailed();
                            return invalid;
                        }).ToList());
                    });
                }, TaskCreationOptions.AttachedToParent);
        }

        /// <summary>
        /// A null result shows the generic failure text. Otherwise the server message is shown,
        /// with ticket text added when TicketId is not zero: for example, Message "Invalid receipt"
        /// and TicketId 42 give "Invalid receipt " followed by the formatted ticket string.
        /// </summary>
        void HandlePurchaseVerificationError(PurchaseVerificationResults results)
        {
            var message = GetString(Resource.String.shop_failure);
            if (results != null)
            {
                message = results.Message + " ";
                if (results.TicketId != 0)
                {
                    message += string.Format(GetString(Resource.String.purchase_verification_failure_ticket), results.TicketId);
                }
            }

            Alert.Message(this, string.Empty, message);
        }

        /// <summary>
        /// Returns true without adding any items.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        protected override void OnDestroy()
        {
            // Releases the store connection opened in OnStart and ends the Tapjoy session before
            // the views are disposed.
            _store.Disconnect();

            Connect.TapjoyConnectInstance.SendShutDownEvent();

            if (_lvProducts != null)
            {
                _lvProducts.Adapter.Dispose();
                _lvProducts.Dispose();
            }

            base.OnDestroy();
        }

        protected override void OnStart()
        {
            // The connect call is not awaited; CompletePurchaseAndroid connects again if a
            // purchase is tapped before the connection is ready.
            _store.Connect();

            Connect.RequestTapjoyConnect(this, "YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY");
            Connect.TapjoyConnectInstance.UserID = MobileUser.Get(false).Id.ToString();
            // Registers this activity so that Tapjoy calls EarnedTapPoints.
            Connect.TapjoyConnectInstance.SetEarnedPointsNotifier(this);

            base.OnStart();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == PLUS_REQUEST_CODE || requestCode == PLUS_REQUEST_CODE_NO_VERIFICATION)
            {
                // Credits are given for code 92 whatever the result, and for code 91 only when the
                // result is Ok.
                if (requestCode == PLUS_REQUEST_CODE_NO_VERIFICATION || resultCode == Result.Ok)
                {
                    UI.ShowLoading("Loading", "Please wait...", false);
                    MobileUser.Get(false).GivePlusOneCredits().ContinueWith(ta =>
                    {
                        RunOnUiThread(() =>
                            {
                                UI.HideLoading();
                                using (var t = Toast.MakeText(this, Resource.String.voted_to_get_credits, ToastLength.Long))
                                    t.Show();
                            });
                        });

                    // Single requires exactly one product with Id -3 in the store list; after
                    // removal the list is rebuilt without that row.
                    AppSettings.Store.Products.Remove(AppSettings.Store.Products.Single(p => p.Id == -3));
                    _lvProducts.Adapter.Dispose();
                    _lvProducts.Adapter = new StoreProductListAdapter(this, GetListedProducts(), _store);
                }
                else
                {
                    using(var t = Toast.MakeText(this, Resource.String.cant_give_no_credits, ToastLength.Long))
                        t.Show();
                }
            }
            else if (_store.Service != null && !_store.Service.HandleServiceActivityResults(requestCode, (int)resultCode, data))
                base.OnActivityResult(requestCode, resultCode, data);
        }

        #region ITapjoyEarnedPointsNotifier implementation

        /// <summary>
        /// Tapjoy points are added directly to the user's PagesLeft.
        /// </summary>
        public void EarnedTapPoints(int p0)
        {
            MobileUser.Get().PagesLeft += p0;
        }

        #endregion
    }
}
