  /*
   * Base activity for the app's screens, plus a tabbed help screen built on it. On creation it
   * requests the action-bar progress feature, builds the shared ActivityUI, keeps the screen on
   * and sets request headers for the current user. While started, every screen except
   * LaunchActivity listens for connectivity changes and offers to restart or sign out. After a
   * subclass has built its layout, a bottom banner ad goes into the container named by
   * BannerViewId, and it is found again by its tag and torn down in OnDestroy. The overflow menu
   * and the restart helper send the user to the other screens, always through LaunchActivity when
   * restarting.
   */
  using Android.App;
  using Android.Content;
  using Android.Content.PM;
  using Android.Content.Res;
  using Android.Gms.Ads;
  using Android.OS;
  using Android.Support.V7.App;
  using Android.Views;
  using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
  using Eltadex.Xamarin.Controls;
  using Eltadex.Xamarin.Infrastructure;
  using static Objects.Enums;
  using Objects.Mobile;
  using System;
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using Alvonix.Droid.Activities.VoxBoox;
  using Alvonix.Droid.Objects;
  using Alvonix.Objects;
  using ActionBar = Android.Support.V7.App.ActionBar;

  namespace Alvonix.Droid.Activities {

    [Activity]
    public abstract class AlvonixActivity : ActionBarActivity {

      /// <summary>
      /// Tag set on the banner AdView so OnDestroy can find it with FindViewWithTag.
      /// </summary>
      public const int BANNER_TAG = -1982;
      /// <summary>
      /// Sentinel returned from BannerViewId to suppress the banner entirely.
      /// </summary>
      public const int BANNER_OFF = int.MinValue;
      /// <summary>
      /// Sentinel returned from BannerViewId meaning the banner is appended to GetRootView()
      /// instead of a ViewGroup looked up by id.
      /// </summary>
      public const int BANNER_IN_ROOT_VIEW = int.MaxValue;
      /// <summary>
      /// Used both as the group id and as the order of the overflow submenu in OnCreateOptionsMenu.
      /// </summary>
      public const int OVERFLOW_MENU_GROUP_ID = 99;

      /// <summary>
      /// Item ids are negative, and OnOptionsItemSelected switches on them; the submenu itself uses
      /// -99.
      /// </summary>
      private const int MENU_PROJECTS_ID = -5;
      private const int MENU_SHOP_ID = -1;
      private const int MENU_SETTINGS_ID = -2;
      private const int MENU_VOXBOOX_ID = -3;
      private const int MENU_HELP_ID = -4;
      private const int MENU_GO_ONLINE_ID = -6;

      private Eltadex.Xamarin.Objects.NetworkStateReceiver _connectivityReceiver;

      /// <summary>
      /// Id of the ViewGroup that receives the banner, or BANNER_OFF or BANNER_IN_ROOT_VIEW; read
      /// in both OnPostCreate and OnDestroy, so it must return the same value each time.
      /// </summary>
      protected abstract int BannerViewId { get; }

      public static AppSettings AppSettings { get { return AppSettings.Get(); } }

      /// <summary>
      /// With no argument it loads settings via MobileUserSettings.Get(true); if there are no
      /// settings or Locale is empty, the app's resources keep their current configuration.
      /// </summary>
      public static void SetNonDefaultLocale(MobileUserSettings userSettings = null) {
        userSettings = userSettings ?? MobileUserSettings.Get(true);

        if (userSettings != null && !string.IsNullOrEmpty(userSettings.Locale)) {
          using (var config = new Configuration()) {
            using (var locale = new Java.Util.Locale(userSettings.Locale)) {
              config.Locale = locale;
            }

            // Applies the locale to the application context's resources, not just this activity's.
            Android.App.Application.Context.Resources.UpdateConfiguration(config, null);
          }
        }
      }

      /// <summary>
      /// Write-only; marshals onto the UI thread so background code can toggle it, and relies on
      /// the IndeterminateProgress feature requested in OnCreate.
      /// </summary>
      public bool ShowActionBarLoading {
        set { RunOnUiThread(() => SetSupportProgressBarIndeterminateVisibility(value)); }
      }

      public ActivityUI UI { get; private set; }

      protected override void OnCreate(Bundle bundle) {
        // Window features must be requested before any content is set, so this precedes
        // base.OnCreate and the subclass's SetContentView.
        RequestWindowFeature(WindowFeatures.IndeterminateProgress);

        // Created before base.OnCreate so subclasses, ShowInterstitial and OnDestroy can all use
        // UI.
        UI = new ActivityUI(this);

        base.OnCreate(bundle);

        Window.AddFlags(WindowManagerFlags.KeepScreenOn);

        global::Alvonix.Objects.Utils.SetRequestHeaders(MobileUser.Get(false), global::Objects.Enums.Platform.Android, false);
      }

      protected override void OnStart() {
        // LaunchActivity gets no receiver, so OnStop finds the field null there and skips
        // unregistering.
        if (GetType() != typeof(LaunchActivity)) {
          // The receiver is seeded with the network availability at start time.
          _connectivityReceiver = new Eltadex.Xamarin.Objects.NetworkStateReceiver(Eltadex.Xamarin.Infrastructure.Network.IsNetworkAvailable(this));

          if (_connectivityReceiver != null) {
            // Network back and signed in hides the waiting spinner; back and signed out offers a
            // restart; lost while signed in offers sign-out plus restart or waiting; lost while
            // signed out does nothing.
            _connectivityReceiver.OnNetworkStateChanged = (Context c, bool isNetowrkAvailable) => {
              var isLoggedIn = MobileUser.Get().IsLoggedIn;

              Android.App.AlertDialog dialog = null;

              if (isNetowrkAvailable) {
                  if (isLoggedIn) {
                    UI.HideLoading();
                  } else {
                    // The button handlers capture dialog and read it only when clicked, by which
                    // time Alert.Dialog has returned and assigned it.
                    dialog = Alert.Dialog(this, Resource.String.alert, Resource.String.alert_msgRestartApp, dialogButtonsYesNo: new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(GetString(Resource.String.ok), (_, __) => {
                      dialog.Dismiss();

                      RestartApp();
                    } ), dialogButtonNo: new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(GetString(Resource.String.cancel), (_, __) => dialog.Dismiss()));
                }
              } else {
                if (isLoggedIn) {
                  dialog = Alert.Dialog(this, Resource.String.alert, Resource.String.alert_msgSignOutOnMobileError, dialogButtonsYesNo: new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(GetString(Resource.String.ok), (_, __) => {
                    MobileUser.Get().IsLoggedIn = false;
                    dialog.Dismiss();

                    RestartApp();
                  }), dialogButtonNo: new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(GetString(Resource.String.alert_btnWaitForNetwork), (_, __) => {
                    if (!Eltadex.Xamarin.Infrastructure.Network.IsNetworkAvailable(this)) {
                      // Only shows the waiting spinner if the network is still down when the user
                      // chooses to wait, with the banner turned off.
                      UI.ShowLoading(Resource.String.loading_waitingForNetwork, AlvonixActivity.BANNER_OFF);
                    }

                    dialog.Dismiss();
                  }));
                }
              }
            };

            using (var filter = new IntentFilter(Android.Net.ConnectivityManager.ConnectivityAction)) {
              // Only the returned intent wrapper is disposed; the receiver stays registered until
              // OnStop.
              using (var act = RegisterReceiver(_connectivityReceiver, filter)) { }
            }
          }
        }

        EasyTracker.Instance.ActivityStart(this);

        base.OnStart();
      }

      protected override void OnStop() {
        if (_connectivityReceiver != null) {
          UnregisterReceiver(_connectivityReceiver);
          _connectivityReceiver.Dispose();
        }

        EasyTracker.Instance.ActivityStop(this);

        base.OnStop();
      }

      protected override void OnResume() {
        // Clears any action-bar spinner left visible each time the activity returns to the
        // foreground.
        ShowActionBarLoading = false;

        base.OnResume();
      }

      /// <summary>
      /// Signed-out, lifetime and first-use users skip the ad and onDismissScreen runs at once.
      /// Otherwise a spinner shows while the ad loads, and onDismissScreen runs once, from
      /// whichever comes first: the ad being dismissed, a failed load, or the timeout.
      /// </summary>
      public void ShowInterstitial(string adUnit, Action onDismissScreen = null) {
        if (!MobileUser.Get().IsLoggedIn || MobileUser.Get().IsLifetimeUser || AppSettings.IsFirstUse) {
          if (onDismissScreen != null) {
            onDismissScreen();
          }

          return;
        }

        // Initialize interstitial ad
        bool isLoading = true;
        // isLoading is cleared under this lock by whichever of the load callback and the watchdog
        // runs first; the later one sees false and does nothing.
        var loadLock = new object();

        this.UI.ShowLoading("Loading", "Please wait...", false);

        var interstitial = new InterstitialAd(this) { AdUnitId = adUnit };
        var handler = new InterstitialAdListener();

        handler.OnAdDismissed += (s, e) => {
          if (onDismissScreen != null) {
            onDismissScreen();
          }
        };

        handler.OnAdLoadingFinished += (s, res) => {
          lock (loadLock) {
            if (!isLoading) {
              return;
            }

            isLoading = false;
          }
          // A zero Handle means the Java ad object is gone, so the ad counts as not loaded even if
          // res is true.
          bool isLoaded = res && interstitial.Handle != IntPtr.Zero;

          if (isLoaded) {
            interstitial.Show();
            interstitial.Dispose();
          }

          UI.HideLoading();

          // On a failed load the caller resumes immediately, since no dismissal event will come.
          if (!isLoaded && onDismissScreen != null) {
            onDismissScreen();
          }
        };

        interstitial.AdListener = handler;

        using (var builder = new AdRequest.Builder()) {
          using (var adRequest = builder.Build()) {
            interstitial.LoadAd(adRequest);
          }
        }

        // Timeout watchdog: if loading has not finished after InterstitialLoadTimeoutMS, the
        // spinner is hidden and the caller resumes. isLoading is shared with the load callback
        // under loadLock.
        Task.Factory.StartNew(delegate {
          // Blocks a pool thread for the timeout. With a 5000 ms timeout and an ad loaded at 3000
          // ms, the callback has already cleared isLoading, so isTimedOut is false and nothing
          // runs here.
          Task.Delay(AppSettings.InterstitialLoadTimeoutMS).Wait();

          bool isTimedOut;

          lock (loadLock) {
            isTimedOut = isLoading;
            isLoading = false;
          }

          if (isTimedOut) {
            // The watchdog runs off the UI thread, so UI work and the caller's continuation are
            // posted back to it.
            RunOnUiThread(() => {
              UI.HideLoading();

              if (onDismissScreen != null) {
                onDismissScreen();
              }
            });
          }
        });
      }

      /// <summary>
      /// Runs after the subclass's OnCreate has set its content view, so FindViewById can find the
      /// banner container.
      /// </summary>
      protected override void OnPostCreate(Bundle savedInstanceState) {
        base.OnPostCreate(savedInstanceState);

        if (BannerViewId == BANNER_OFF || !MobileUser.Get().IsLoggedIn || MobileUser.Get().EnabledFeatures.HasFlag(UserSpecialFeatures.DisableBanners)) {
          return;
        }

        // Disposing these wrappers releases only the managed references; the added AdView stays in
        // the view hierarchy.
        using (var rootView = BannerViewId == BANNER_IN_ROOT_VIEW ? this.GetRootView() : this.FindViewById<ViewGroup>(BannerViewId)) {
          using (var adView = new AdView(this)) {
            adView.AdUnitId = AppSettings.BottomBannerAdUnit;
            adView.AdSize = AdSize.SmartBanner;
            adView.Tag = BANNER_TAG;

            using (var lp = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)) {
              rootView.AddView(adView, lp);
            }

            using (var builder = new AdRequest.Builder()) {
              adView.LoadAd(builder.Build());
            }
          }
        }
      }

      protected override void OnDestroy() {
        // For BANNER_OFF no view has that id, so rootView is null and teardown is skipped.
        using (var rootView = BannerViewId == BANNER_IN_ROOT_VIEW ? this.GetRootView() : this.FindViewById<ViewGroup>(BannerViewId)) {
          if (rootView != null) {
            using (var adView = rootView.FindViewWithTag(BANNER_TAG) as AdView) {
              if (adView != null) {
                rootView.RemoveView(adView);
                // The AdView is detached, emptied and destroyed so the ad stops loading before the
                // activity is destroyed.
                adView.RemoveAllViews();
                adView.Destroy();
                adView.Dispose();
              }
            }
          }
        }

        // Dismisses any spinner left by ShowLoading before the activity goes away.
        this.UI.HideLoading();

        base.OnDestroy();
      }

      public override bool OnCreateOptionsMenu(IMenu menu) {
        // All entries except Go online sit in this one overflow submenu, whose icon is forced into
        // the action bar by the final SetShowAsAction call.
        using (var subMenu = menu.AddSubMenu(OVERFLOW_MENU_GROUP_ID, -99, OVERFLOW_MENU_GROUP_ID, Resource.String.menu_options).SetIcon(Resource.Drawable.ic_action_overflow)) {
          using (var item = subMenu.Add(0, MENU_PROJECTS_ID, 1, Resource.String.menu_goToProjects).SetIcon(Resource.Drawable.ic_action_view_as_list)) { }

          if (MobileUser.Get().IsLoggedIn) {
            using (var item = subMenu.Add(0, MENU_SHOP_ID, 1, Resource.String.menu_shop).SetIcon(Resource.Drawable.ic_action_shopping_cart)) { }
          } else {
            // Signed-out users get Go online as a top-level always-visible action; choosing it
            // restarts through LaunchActivity.
            menu.Add(0, MENU_GO_ONLINE_ID, 1, Resource.String.menu_goOnline).SetIcon(Resource.Drawable.ic_action_cloud).SetShowAsAction(ShowAsAction.Always);
          }

          using (var item = subMenu.Add(0, MENU_SETTINGS_ID, 2, Resource.String.menu_settings).SetIcon(Android.Resource.Drawable.IcMenuPreferences)) { }
          
          // The audio library entry appears only on SDK levels above 10.
          if ((int)Build.VERSION.SdkInt > 10) {
            using (var item = subMenu.Add(0, MENU_VOXBOOX_ID, 4, Resource.String.menu_voxBoox).SetIcon(Resource.Drawable.ic_action_headphones)) { }
          }
          
          using (var item = subMenu.Add(0, MENU_HELP_ID, 5, Resource.String.menu_help).SetIcon(Android.Resource.Drawable.IcMenuInfoDetails)) { }

          subMenu.Item.SetShowAsAction(ShowAsAction.Always);
        }

        return base.OnCreateOptionsMenu(menu);
      }

      public override bool OnOptionsItemSelected(IMenuItem item) {
        bool isHandled = true;

        switch (item.ItemId) {
          case MENU_SETTINGS_ID:
            using (var act = new Intent(this, typeof(SettingsActivity))) {
              this.StartActivity(act);
            }
            break;
          case MENU_SHOP_ID:
            using (var act = new Intent(this, typeof(StoreActivity))) {
              this.StartActivity(act);
            }
            break;
          case MENU_HELP_ID:
            HelpActivity.Start(this);
            break;
          case MENU_GO_ONLINE_ID:
            RestartApp();

            break;
          case MENU_VOXBOOX_ID:
            using (var act = new Intent(this, typeof(global::Alvonix.Droid.Activities.VoxBoox.LibraryActivity))) {
              this.StartActivity(act);
            }
            break;
          // The Up button and the Projects entry both open ProjectsActivity as a new task.
          case Android.Resource.Id.Home:
          case MENU_PROJECTS_ID:
            ProjectsActivity.StartAsNewTask(this);
            break;
          default:
            isHandled = false; break;
        }

        // The base handler is consulted only for ids not matched above.
        return !isHandled && base.OnOptionsItemSelected(item);
      }

      private void RestartApp() {
        using (var act = new Intent(this, typeof(LaunchActivity))) {
          // NewTask with ClearTask makes LaunchActivity the only activity left on the new task.
          act.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop | ActivityFlags.ClearTask);

          this.Finish();
          this.StartActivity(act);
        }
      }
    }
    
    /// <summary>
    /// Help screen with up to three tabs; Instructions and Request support exist only for signed-in
    /// users, and About always does. Each tab's integer tag chooses the fragment swapped into
    /// vHelpContainer, and the banner goes in the root view.
    /// </summary>
    [Activity(Label = "@string/menu_help", Icon = "@drawable/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HelpActivity : AlvonixActivity, ActionBar.ITabListener {
      private const string EXTA_START_FOR_TICKET = "ticket";

      /// <summary>
      /// isStartForTicket adds an extra that makes OnCreate open the support tab, but only for
      /// signed-in users.
      /// </summary>
      public static void Start(Activity act, bool isStartForTicket = false) {
        using(var newAct = new Intent(act, typeof(HelpActivity))) {
          if(isStartForTicket) {
            newAct.PutExtra(EXTA_START_FOR_TICKET, true);
          }

          act.StartActivity(newAct);
        }
      }

      protected override int BannerViewId { get { return AlvonixActivity.BANNER_IN_ROOT_VIEW; } }

      protected override void OnCreate(Bundle bundle) {
        base.OnCreate(bundle);

        SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        SupportActionBar.SetDisplayShowTitleEnabled(true);

        this.SetContentView(Resource.Layout.HelpContainer);

        // Signed in users only see these tabs

        if (MobileUser.Get().IsLoggedIn) {
          SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag(new Java.Lang.Integer(0)).SetText(Resource.String.help_instructions).SetTabListener(this));
          SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag(new Java.Lang.Integer(1)).SetText(Resource.String.help_requestSupport).SetTabListener(this));
        }

        SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag(new Java.Lang.Integer(2)).SetText(Resource.String.help_about).SetTabListener(this));

        SupportActionBar.NavigationMode = (int)ActionBarNavigationMode.Tabs;

        if (MobileUser.Get().IsLoggedIn && Intent.GetBooleanExtra(EXTA_START_FOR_TICKET, false)) {
          // Index 1 is the support tab only when the two signed-in tabs were added, which the
          // IsLoggedIn check guarantees.
          SupportActionBar.SelectTab(SupportActionBar.GetTabAt(1));
        }
      }

      public void OnTabReselected(ActionBar.Tab tab, Android.Support.V4.App.FragmentTransaction ft) {
      }

      public void OnTabSelected(ActionBar.Tab tab, Android.Support.V4.App.FragmentTransaction ft) {
        // Tags are the Java integers 0–2 set in OnCreate; any other value leaves the container
        // unchanged.
        switch ((int)tab.Tag) {
          case 0:
            ft.Replace(Resource.Id.vHelpContainer, new global::Alvonix.Droid.Fragments.HelpInstructionsFragment());
            break;
          case 1:
            ft.Replace(Resource.Id.vHelpContainer, new global::Alvonix.Droid.Fragments.HelpContactFragment());
            break;
          case 2:
            ft.Replace(Resource.Id.vHelpContainer, new global::Alvonix.Droid.Fragments.HelpAboutFragment());
            break;
        }
      }

      public void OnTabUnselected(ActionBar.Tab tab, Android.Support.V4.App.FragmentTransaction ft) {
      }
    }
  }
