using System;
using System.Linq;
using System.Reflection;
using Alvonix.Droid;
using Alvonix.Droid.Activities;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Headless;
using Android.Widget;
using Objects.Mobile;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;

namespace Alvonix.Tests
{
    /// <summary>The app as a new user starts it: from its icon, in as a guest, on the projects screen.</summary>
    static class AppStart
    {
        public static ProjectsActivity NewGuest()
        {
            var server = Stubs.Server.Server.Shared;
            NewInstall();
            if (Device.App == null)
                Device.Boot(typeof(AlvonixApp).Assembly);
            else
                Launch();

            Assert.True(Device.WaitFor(() => Device.CurrentActivity is LaunchActivity shown && shown.FindViewById(R.Id.bLoginGuest) != null), Device.Screen());
            Device.Tap("bLoginGuest");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity && Device.OpenDialog == null, 20000), Device.Screen());
            return (ProjectsActivity)Device.CurrentActivity;
        }

        /// <summary>
        /// The app as newly installed, in a new process: whatever was open is closed, no user is
        /// stored, nothing is in the app's memory (its settings, whether the projects screen started).
        /// </summary>
        public static void NewInstall()
        {
            CloseAll();
            var db = Eltadex.Xamarin.Instances.Database;
            db.Populate(typeof(MobileUser), typeof(MobileUserSettings));
            db.Run(c => c.DeleteAll<MobileUser>());
            db.Run(c => c.DeleteAll<MobileUserSettings>());
            MobileUser.Get(true);
            ForgetSettings();
            typeof(ProjectsActivity).GetField("_hasStarted", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        /// <summary>
        /// Whatever is open on the device is closed, and the work its screens started on the UI
        /// thread (a list's load from OnStart, a request from a touch) has finished, so none of it
        /// reaches what comes next (a removed or another user).
        /// </summary>
        public static void CloseAll()
        {
            // That work may open another screen meanwhile.
            for (int i = 0; i < 10; i++)
            {
                Activity[] open;
                lock (Device.BackStack)
                    open = Device.BackStack.ToArray();
                foreach (var activity in open.Reverse())
                    activity.Finish();
                Device.WaitFor(() => !Device.BackStack.Any());
                Device.WaitFor(() => AppWork.Pending == 0, 60000);
                if (Device.CurrentActivity == null)
                    break;
            }
        }

        /// <summary>Back on the projects screen, which then shows its help on creating a project: the user closes it.</summary>
        public static ProjectsActivity BackOnProjects()
        {
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity, 20000));
            if (Device.WaitFor(() => Device.OpenDialog != null, 2000))
                Device.PressDialog(Device.App.GetString(R.String.close));
            return (ProjectsActivity)Device.CurrentActivity;
        }

        /// <summary>The user taps the app's icon.</summary>
        public static void Launch()
        {
            Device.StartActivity(Device.App, new Intent(Device.App, Device.LauncherActivity).AddFlags(ActivityFlags.NewTask), -1);
        }

        /// <summary>The settings the app keeps in memory go, as when its process ends; the next start reads the stored ones.</summary>
        public static void ForgetSettings()
        {
            typeof(MobileUserSettings).GetField("_userSettings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>Whether a toast with that text was shown since the count of toasts was <paramref name="since"/>.</summary>
        public static bool Toasted(int since, int text)
        {
            lock (Device.Toasts)
                return Device.Toasts.Skip(since).Any(t => t.Text == Device.App.GetString(text));
        }
    }

    /// <summary>
    /// The shop, opened from the menu: purchases stay unpaid, coupons redeem only when the server
    /// knows them, free credits are given once, the offer wall earns nothing.
    /// </summary>
    [Collection("Device screens")]
    public class StoreTests : IDisposable
    {
        public void Dispose()
        {
            AppStart.NewInstall();
        }

        static StoreActivity OpenShop()
        {
            Device.PickMenu("Shop");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is StoreActivity));
            return (StoreActivity)Device.CurrentActivity;
        }

        /// <summary>The shop's row showing the product of that name.</summary>
        static int Row(string name)
        {
            var rows = ((ListView)Device.Find("lvProducts")).Rows.Select(r => r.FindViewById<TextView>(R.Id.tvProductName).Text).ToList();
            Assert.Contains(name, rows);
            return rows.IndexOf(name);
        }

        static string Price(int row)
        {
            return ((ListView)Device.Find("lvProducts")).Rows[row].FindViewById<TextView>(R.Id.tvPrice).Text;
        }

        [Fact]
        public void BuyingThroughGooglePlayEndsUnpaidWithNoCredit()
        {
            AppStart.NewGuest();
            var pages = MobileUser.Get().PagesLeft;
            OpenShop();
            int toasts = Device.Toasts.Count;

            // The product shows as the store's catalogue sells it.
            var onSale = play.billing.v3.Store.Products.Single(p => p.Sku == "pages_100");
            Assert.Equal(onSale.Price, Price(Row("100 pages")));
            Assert.Equal(onSale.Description, ((ListView)Device.Find("lvProducts")).Rows[Row("100 pages")].FindViewById<TextView>(R.Id.tvDescription).Text);
            Device.Item("lvProducts", Row("100 pages"));

            Assert.True(Device.WaitFor(() => AppStart.Toasted(toasts, R.String.shop_failure)));
            Assert.Equal(pages, MobileUser.Get().PagesLeft);
            lock (play.billing.v3.Store.Purchases)
                Assert.Empty(play.billing.v3.Store.Purchases);

            // Paid for (the test's own call), the purchase goes to the server, which cannot verify it.
            play.billing.v3.Store.PaymentSucceeds = true;
            try
            {
                Device.Item("lvProducts", Row("100 pages"));
                Assert.True(Device.WaitFor(() => Device.Screen().Contains("The purchase could not be verified.")));
            }
            finally
            {
                play.billing.v3.Store.PaymentSucceeds = false;
            }
            Assert.Equal(pages, MobileUser.Get().PagesLeft);
        }

        [Fact]
        public void OnAKindleTheAmazonPurchaseEndsUnpaid()
        {
            var model = Android.OS.Build.Model;
            Android.OS.Build.Model = "KFTT";
            try
            {
                AppStart.NewGuest();
                var pages = MobileUser.Get().PagesLeft;
                OpenShop();
                int toasts = Device.Toasts.Count;

                Assert.EndsWith("1.99", Price(Row("100 pages")));
                Device.Item("lvProducts", Row("100 pages"));

                Assert.True(Device.WaitFor(() => AppStart.Toasted(toasts, R.String.shop_failure)));
                Assert.Equal(pages, MobileUser.Get().PagesLeft);
            }
            finally
            {
                Android.OS.Build.Model = model;
            }
        }

        [Fact]
        public void AnUnknownCouponIsRefusedAndOneTheServerKnowsAddsItsPages()
        {
            Stubs.Server.Server.Shared.AddCoupon("GFT-07PGS", 7);
            AppStart.NewGuest();
            var pages = MobileUser.Get().PagesLeft;
            OpenShop();
            int toasts = Device.Toasts.Count;

            Device.Item("lvProducts", Row("Redeem a coupon"));
            Device.Type("EditText", "ABC-12345");
            Device.PressDialog("positive");
            Assert.True(Device.WaitFor(() => AppStart.Toasted(toasts, R.String.cupon_verification_fail)));
            Assert.Equal(pages, MobileUser.Get().PagesLeft);

            Device.Item("lvProducts", Row("Redeem a coupon"));
            Device.Type("EditText", "GFT-07PGS");
            Device.PressDialog("positive");
            Assert.True(Device.WaitFor(() => AppStart.Toasted(toasts, R.String.cupon_verification_success)));
            Assert.Equal(pages + 7, MobileUser.Get().PagesLeft);
        }

        [Fact]
        public void PostingToFacebookAndRatingTheAppGiveCreditsOnce()
        {
            AppStart.NewGuest();
            var pages = MobileUser.Get().PagesLeft;
            OpenShop();
            int toasts = Device.Toasts.Count;

            Device.Item("lvProducts", Row("Share on Facebook"));
            Assert.True(Device.WaitFor(() => AppStart.Toasted(toasts, R.String.shop_fb_success)));
            lock (Facebook.FacebookClient.Posted)
                Assert.Equal("http://app.example/getapp", Facebook.FacebookClient.Posted.Last().Value["link"]);
            Assert.True(MobileUser.Get().PagesLeft > pages);
            pages = MobileUser.Get().PagesLeft;

            Device.Item("lvProducts", Row("+1 the app"));
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is MarketActivity));
            Device.Back();
            Assert.True(Device.WaitFor(() => AppStart.Toasted(toasts, R.String.voted_to_get_credits)));
            Assert.True(Device.WaitFor(() => MobileUser.Get().PagesLeft > pages));

            var rows = ((ListView)Device.Find("lvProducts")).Rows.Select(r => r.FindViewById<TextView>(R.Id.tvProductName).Text);
            Assert.DoesNotContain("Share on Facebook", rows);
            Assert.DoesNotContain("+1 the app", rows);

            // Started again, the user signs in and the shop, from the server's settings, still leaves them out.
            AppStart.CloseAll();
            MobileUser.Get(true);
            AppStart.ForgetSettings();
            AppStart.Launch();
            AppStart.BackOnProjects();
            OpenShop();
            rows = ((ListView)Device.Find("lvProducts")).Rows.Select(r => r.FindViewById<TextView>(R.Id.tvProductName).Text);
            Assert.Contains("Redeem a coupon", rows);
            Assert.DoesNotContain("Share on Facebook", rows);
            Assert.DoesNotContain("+1 the app", rows);
        }

        [Fact]
        public void TheOfferWallEarnsNothingAndClosingTheShopSendsTheShutdownEvent()
        {
            AppStart.NewGuest();
            var pages = MobileUser.Get().PagesLeft;
            var shop = OpenShop();
            int walls = JavaSide.TapjoyConnect.OfferWallsShown.Count;
            int shutdowns = JavaSide.TapjoyConnect.ShutDownEvents;

            Device.Item("lvProducts", Row("Free pages from offers"));
            Assert.Equal(walls + 1, JavaSide.TapjoyConnect.OfferWallsShown.Count);
            Assert.Same(shop, Device.CurrentActivity);

            Device.Back();
            Assert.True(Device.WaitFor(() => shop.IsDestroyed));
            Assert.Equal(shutdowns + 1, JavaSide.TapjoyConnect.ShutDownEvents);
            Assert.Equal(pages, MobileUser.Get().PagesLeft);
        }
    }

    /// <summary>Ads: no ad is ever filled, and the app goes on as its ad callbacks say.</summary>
    [Collection("Device screens")]
    public class AdsTests : IDisposable
    {
        public void Dispose()
        {
            AppStart.NewInstall();
        }

        /// <summary>A new user's first start (no interstitial then), left through Quit, and the next start.</summary>
        static ProjectsActivity NextStart()
        {
            int before = AdNetwork.Requests.Count;
            AppStart.NewGuest();
            var settings = AlvonixActivity.AppSettings;
            Assert.Contains(settings.BottomBannerAdUnit, AdNetwork.Requests.Skip(before));
            Device.Back();
            Device.PressDialog("positive");
            Assert.True(Device.WaitFor(() => !Device.BackStack.Any()));
            Assert.DoesNotContain(settings.LoadInterstitialAdUnit, AdNetwork.Requests.Skip(before));
            Assert.DoesNotContain(settings.ExitInterstitialAdUnit, AdNetwork.Requests.Skip(before));
            AppStart.Launch();
            return AppStart.BackOnProjects();
        }

        [Fact]
        public void FirstUseShowsNoInterstitialAndTheUnfilledExitAdStillLetsTheAppClose()
        {
            var projects = NextStart();
            int before = AdNetwork.Requests.Count;

            Device.Back();
            Device.PressDialog("positive");

            Assert.True(Device.WaitFor(() => projects.IsDestroyed));
            Assert.Equal(new[] { AlvonixActivity.AppSettings.ExitInterstitialAdUnit }, AdNetwork.Requests.Skip(before));
            Assert.False(MobileUser.Get().IsLoggedIn);
        }

        [Fact]
        public void ALifetimeUserLeavesWithNoExitAd()
        {
            var projects = NextStart();
            MobileUser.Get().SubscriptionExpiration = DateTime.Now.AddYears(50);
            int before = AdNetwork.Requests.Count;

            Device.Back();
            Device.PressDialog("positive");

            Assert.True(Device.WaitFor(() => projects.IsDestroyed));
            Assert.Empty(AdNetwork.Requests.Skip(before));
        }
    }
}
