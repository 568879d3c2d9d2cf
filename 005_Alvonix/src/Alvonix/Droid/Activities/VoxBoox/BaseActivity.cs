/*
 * Serves as the shared base for the VoxBoox activities. It sets up the window and action bar,
 * reports activity start and stop to EasyTracker, sends the action-bar Home item to
 * ProjectsActivity, and manages ads. After creation, a smart banner tagged with BANNER_TAG is
 * appended to the root view for logged-in users without the DisableBanners feature, and OnDestroy
 * finds it again by that tag to tear it down. Subclasses call LoadInterstitial and later
 * DisplayInterstitial, and override the three virtual Interstitial hooks to learn whether an ad
 * arrived, failed or was closed. _isLoadingInterstitial is shared between the listener callbacks
 * and a timeout task.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Alvonix.Droid.Objects;
using Eltadex.Xamarin.Infrastructure;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
using Objects.Mobile;
using static Objects.Enums;

namespace Alvonix.Droid.Activities.VoxBoox
{
    [Activity]
    public class BaseActivity : ActionBarActivity
    {
        /// <summary>
        /// OnPostCreate attaches the banner under this tag and OnDestroy looks it up by the same
        /// value, so the two must stay equal.
        /// </summary>
        public const int BANNER_TAG = -1983;
        public const string ANALYTICS_EVENT_CATEGORY = "Voxboox";

        /// <summary>
        /// Holds the current interstitial, which each LoadInterstitial call replaces.
        /// </summary>
        InterstitialAd _interstitial;
        /// <summary>
        /// True from LoadAd until a load result arrives; the timeout task reads it to decide
        /// whether to report failure.
        /// </summary>
        bool _isLoadingInterstitial;

        public ActivityUI UI { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            // Window features must be requested before content is set, so this runs ahead of
            // base.OnCreate and of any SetContentView in subclasses.
            RequestWindowFeature(WindowFeatures.IndeterminateProgress);

            UI = new ActivityUI(this);

            base.OnCreate(bundle);

            SupportActionBar.SetDisplayShowTitleEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
        }

        protected override void OnStart()
        {
            EasyTracker.Instance.ActivityStart(this);
            base.OnStart();
        }

        protected override void OnStop()
        {
            EasyTracker.Instance.ActivityStop(this);
            base.OnStop();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Home does not pop the back stack; it restarts ProjectsActivity through
                    // StartAsNewTask.
                    ProjectsActivity.StartAsNewTask(this);
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        protected override void OnDestroy()
        {
            // The banner is found by tag rather than kept in a field, because the using block in
            // OnPostCreate disposes its AdView wrapper once the view is attached.
            using (var rootView = this.GetRootView())
            {
                if (rootView != null)
                {
                    using (var adView = rootView.FindViewWithTag(BANNER_TAG) as AdView)
                    {
                        if (adView != null)
                        {
                            // The view is removed from the hierarchy first, then its children are
                            // cleared and Destroy is called, and only then is the managed wrapper
                            // disposed.
                            rootView.RemoveView(adView);
                            adView.RemoveAllViews();
                            adView.Destroy();
                            adView.Dispose();
                        }
                    }
                }
            }

            UI.HideLoading();
            base.OnDestroy();
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);

            // No banner is shown to logged-out users or to users whose EnabledFeatures include
            // DisableBanners.
            if (!MobileUser.Get().IsLoggedIn || (MobileUser.Get().EnabledFeatures.HasFlag(UserSpecialFeatures.DisableBanners)))
            {
                return;
            }

            // These using blocks dispose only the managed wrappers; the ad view itself stays
            // attached to root.
            using (var root = this.GetRootView())
            using (var adView = new AdView(this))
            {
                adView.AdSize = AdSize.SmartBanner;
                adView.AdUnitId = @"YOUR_BANNER_AD_UNIT_ID";
                adView.Tag = BANNER_TAG;

                using (var lp = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent))
                    root.AddView(adView, lp);

                using (var adRequest = new AdRequest.Builder().Build())
                    adView.LoadAd(adRequest);
            }
        }

        void DisposeInterstitial()
        {
            if (_interstitial.IsObjectValid())
            {
                _interstitial.Dispose();
                _interstitial = null; 
            }
        }

        /// <summary>
        /// Both result hooks clear the loading flag, so the timeout task does nothing once a result
        /// has come in; overrides must call base.
        /// </summary>
        protected virtual void InterstitialReceiveAd(object sender, EventArgs e)
        {
            _isLoadingInterstitial = false;
        }

        protected virtual void InterstitialFailedToReceiveAd(object sender, EventArgs e)
        {
            _isLoadingInterstitial = false;
        }

        /// <summary>
        /// Runs when the ad closes, and also directly with null sender and args when no ad will be
        /// shown, so overrides must accept nulls.
        /// </summary>
        protected virtual void InterstitialDismissScreen(object sender, EventArgs e)
        {
        }

        protected void LoadInterstitial()
        {
            // Logged-out and lifetime users get no interstitial; the dismiss hook fires at once so
            // callers waiting on it carry on.
            if (!MobileUser.Get().IsLoggedIn || MobileUser.Get().IsLifetimeUser)
            {
                InterstitialDismissScreen(null, null);
                return;
            }

            DisposeInterstitial();

            var listener = new InterstitialAdListener();

            listener.OnAdLoadingFinished += (s, e) =>
            {
                // The listener reports the load outcome as a bool: true routes to
                // InterstitialReceiveAd and false to InterstitialFailedToReceiveAd.
                if (e)
                {
                    InterstitialReceiveAd(this, new EventArgs());
                }
                else
                {
                    InterstitialFailedToReceiveAd(this, new EventArgs());
                }
            };

            listener.OnAdDismissed += (s, e) =>
            {
                InterstitialDismissScreen(this, new EventArgs());
            };

            _interstitial = new InterstitialAd(this) { AdUnitId = @"YOUR_INTERSTITIAL_AD_UNIT_ID", AdListener = listener };
            // The flag is set before LoadAd, so a result callback that clears it cannot be
            // overwritten afterwards.
            _isLoadingInterstitial = true;

            using (var adRequest = new AdRequest.Builder().Build())
                _interstitial.LoadAd(adRequest);

            // This is the timeout. For example, with a 5000 ms setting, an ad that arrives after 3
            // s clears the flag and this task does nothing; if nothing has arrived by 5 s, loading
            // is hidden and failure is reported.
            Task.Factory.StartNew(() => 
            {
                Task.Delay(AppSettings.Get().InterstitialLoadTimeoutMS).Wait();

                if (_isLoadingInterstitial)
                {
                    // The UI and hook calls are marshalled back to the UI thread from the
                    // background task.
                    RunOnUiThread(() => 
                    {
                        UI.HideLoading();
                        InterstitialFailedToReceiveAd(this, new EventArgs());
                    });
                }
            });
        }

        protected void DisplayInterstitial()
        {
            // Only a loaded ad is shown; otherwise the dismiss hook runs right away, as if the ad
            // had been closed.
            if (_interstitial.IsObjectValid() && _interstitial.IsLoaded)
            {
                _interstitial.Show();
            }
            else
            {
                InterstitialDismissScreen(null, null);
            }
        }
    }
}
