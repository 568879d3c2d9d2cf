/*
 * Shows one LibriVox book, chosen by the int extra BOOK_ID_EXTRA, in four action-bar tabs: Listen,
 * Details, Genre and Authors. OnCreate binds to LibrivoxService. When the connection arrives, the
 * activity subscribes to the service's OnBookSet and OnBookDatabaseOperation events and asks it to
 * load the book; OnBookSet then sets the title, the star icon and the tabs. Because the activity
 * is SingleTop, a new book comes in through OnNewIntent and reloads by the same path. The star
 * menu item saves or deletes the book through the service, and an interstitial is preloaded per
 * book and shown only when DisplayInterstitialIfAvailable is called.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;

using Objects.LibriVox;

using Eltadex.Xamarin.Services;
using Eltadex.Xamarin.Android.Libs.AnalyticsV2;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
using Eltadex.Xamarin.Infrastructure;

using Alvonix.Droid.Fragments.VoxBoox;
using Alvonix.Droid.Services.LibriVox;
using ActionBar = Android.Support.V7.App.ActionBar;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using SearchModes = Objects.LibriVox.Library.SearchMode;

using Objects.Mobile;

namespace Alvonix.Droid.Activities.VoxBoox
{
    [Activity(Label = "VoxBoox", Icon = "@drawable/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class BookActivity : BaseActivity, IServiceConnection, ActionBar.ITabListener
    {
        /// <summary>
        /// Item id added in OnCreateOptionsMenu and matched in OnOptionsItemSelected.
        /// </summary>
        const int MENU_ITEM_STAR = 1;
        public const string BOOK_ID_EXTRA = "bookId";

        /// <summary>
        /// Mirrors whether the current book is saved (IsFromDB). OnCreateOptionsMenu reads it to
        /// pick the icon, and ChangeStarIconStatus updates it.
        /// </summary>
        bool _actionBarStarStatus;
        /// <summary>
        /// True only between a successful interstitial load and its display, dismissal or failure;
        /// SetBook resets it for each book.
        /// </summary>
        bool _isInterstitialAvailable;

        public Binder<LibrivoxService> ServiceBinder { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Tab navigation is switched on here, but the tabs themselves are added only after the
            // first book loads.
            SupportActionBar.NavigationMode = (int)ActionBarNavigationMode.Tabs;
            SetContentView(Resource.Layout.BookLayout);

            // Binding completes asynchronously; SetBook first runs from OnServiceConnected, and
            // ServiceBinder stays null until then.
            using (var intent = new Intent(this, typeof(LibrivoxService)))
                BindService(intent, this, Bind.AutoCreate);

            // This indicator stays up until Service_OnBookSet hides it.
            UI.ShowLoading("Loading", "Please wait...");
        }

        void AddTabs()
        {
            // Each tab's tag stores its TabTypes value as an int, which OnTabSelected casts back
            // to choose the fragment.
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag((int)TabTypes.Listen).SetText(GetString(Resource.String.tab_listen)).SetTabListener(this));
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag((int)TabTypes.Details).SetText(GetString(Resource.String.tab_details)).SetTabListener(this));
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag((int)TabTypes.Genre).SetText(GetString(Resource.String.tab_genre)).SetTabListener(this));
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag((int)TabTypes.Authors).SetText(GetString(Resource.String.tab_author)).SetTabListener(this));
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Replacing Intent makes SetBook read the new book id instead of the one that first
            // started the activity.
            this.Intent = intent;

            UI.ShowLoading("Loading", "Please wait...");

            SetBook();
        }

        void SetBook()
        {
            // -1 is the default returned when the extra is absent, and in that case the activity
            // closes.
            var bookId = Intent.GetIntExtra(BOOK_ID_EXTRA, -1);

            if (bookId == -1)
            {
                Finish();
                return;
            }

            // Cleared before the new load so that an ad preloaded for the previous book is not
            // shown.
            _isInterstitialAvailable = false;
            LoadInterstitial();
            // The result comes back asynchronously through Service_OnBookSet.
            ServiceBinder.Service.SetBook(bookId);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The icon resource id depends on _actionBarStarStatus; ChangeStarIconStatus rebuilds
            // the menu when that status changes.
            var icon = _actionBarStarStatus ? 17301620 : 17301621;
            menu.Add(1, MENU_ITEM_STAR, 1, Resource.String.menu_star).SetIcon(icon).SetShowAsAction(ShowAsAction.Always);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case MENU_ITEM_STAR:
                    {
                        // This indicator stays up until Service_OnBookDatabaseOperation hides it.
                        UI.ShowLoading("Loading", "Please wait...");

                        // The star toggles the state: a book already in the database is deleted,
                        // and any other book is saved and a "Book Saved" analytics event is sent.
                        if (ServiceBinder.Service.Book.IsFromDB)
                        {
                            ServiceBinder.Service.DeleteBook();
                        }
                        else
                        {
                            ServiceBinder.Service.SaveBook();
                            Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(EasyTracker.Tracker, ANALYTICS_EVENT_CATEGORY, "Book Saved");
                        }
                        return true;
                    }
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// These Android.App.ActionBar.Tab overloads are empty; the support-library overloads
        /// further down do the work.
        /// </summary>
        public void OnTabReselected(Android.App.ActionBar.Tab p0, FragmentTransaction p1)
        {
        }

        public void OnTabSelected(Android.App.ActionBar.Tab tab, FragmentTransaction tr)
        {
        }

        /// <summary>
        /// Shows the preloaded ad at most once, because the flag is cleared before display and a
        /// second call does nothing.
        /// </summary>
        public void DisplayInterstitialIfAvailable()
        {
            if (_isInterstitialAvailable)
            {
                _isInterstitialAvailable = false;
                DisplayInterstitial();
            }
        }

        protected override void InterstitialDismissScreen(object sender, System.EventArgs e)
        {
            base.InterstitialDismissScreen(sender, e);
            _isInterstitialAvailable = false;
        }

        protected override void InterstitialFailedToReceiveAd(object sender, System.EventArgs e)
        {
            base.InterstitialFailedToReceiveAd(sender, e);
            _isInterstitialAvailable = false;
        }

        protected override void InterstitialReceiveAd(object sender, System.EventArgs e)
        {
            base.InterstitialReceiveAd(sender, e);
            // Of the three hooks, only a received ad makes the interstitial available.
            _isInterstitialAvailable = true;
        }

        protected override void OnDestroy()
        {
            try
            {
                // Handlers are removed only when a binder was set; any exception from
                // unsubscribing or unbinding is ignored so that base.OnDestroy still runs.
                if (ServiceBinder.IsObjectValid())
                {
                    ServiceBinder.Service.OnBookSet -= Service_OnBookSet;
                    ServiceBinder.Service.OnBookDatabaseOperation -= Service_OnBookDatabaseOperation;
                }

                UnbindService(this);
            }
            catch { }

            base.OnDestroy();
        }

        /// <summary>
        /// Rebuilds the menu only when the saved state actually changes. For example, status false
        /// with book.IsFromDB true sets the status to true and invalidates the menu, while matching
        /// values do nothing.
        /// </summary>
        void ChangeStarIconStatus(Book book)
        {
            RunOnUiThread(() =>
            {
                if (!_actionBarStarStatus && book.IsFromDB)
                {
                    _actionBarStarStatus = true;
                    InvalidateOptionsMenu();
                }
                else if (_actionBarStarStatus && !book.IsFromDB)
                {
                    _actionBarStarStatus = false;
                    InvalidateOptionsMenu();
                }
            });
        }

        void Service_OnBookSet(object sender, Book e)
        {
            RunOnUiThread(() =>
            {
                // A null book closes the activity.
                if (e == null)
                {
                    Finish();
                }

                else
                {
                    ChangeStarIconStatus(e);
                    SupportActionBar.Title = e.Title;

                    // The first book loaded creates the tabs; later books, arriving through
                    // OnNewIntent, select the first tab instead.
                    if (SupportActionBar.TabCount == 0)
                    {
                        AddTabs();
                    }
                    else
                    {
                        SupportActionBar.SelectTab(SupportActionBar.GetTabAt(0));
                    }

                    UI.HideLoading();
                }
            });
        }

        /// <summary>
        /// Ends the loading started by the star item and refreshes the icon; ChangeStarIconStatus
        /// moves its own work to the UI thread.
        /// </summary>
        void Service_OnBookDatabaseOperation(object sender, Book e)
        {
            UI.HideLoading();
            ChangeStarIconStatus(e);
        }

        public void OnTabUnselected(Android.App.ActionBar.Tab p0, FragmentTransaction p1)
        {
        }

        #region IServiceConnection implementation

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The cast expects the service's binder to be a Binder<LibrivoxService>.
            ServiceBinder = (Binder<LibrivoxService>)service;
            ServiceBinder.Service.OnBookSet += Service_OnBookSet;
            ServiceBinder.Service.OnBookDatabaseOperation += Service_OnBookDatabaseOperation;
            // The first SetBook call happens here, once the service is available.
            SetBook();
        }

        public void OnServiceDisconnected(ComponentName name)
        {
        }

        #endregion

        #region ITabListener implementation

        public void OnTabReselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        public void OnTabSelected(ActionBar.Tab tab, FragmentTransaction tr)
        {
            // The tag is the int stored in AddTabs.
            var tabType = (TabTypes)(int)tab.Tag;

            switch (tabType)
            {
                case TabTypes.Listen:
                    tr.Replace(Resource.Id.FragmentHolder, new ListenFragment());
                    break;
                case TabTypes.Details:
                    tr.Replace(Resource.Id.FragmentHolder, new BookDetailsFragment());
                    tr.Replace(Resource.Id.FragmentHolder, new BookDetailsFragment());
                    break;
                case TabTypes.Genre:
                    {
                        var fragment = new SearchFragment() { Arguments = new Bundle() };
                        fragment.Arguments.PutInt("searchMode", (int)SearchModes.Genre);
                        // The Genre tab opens SearchFragment in genre mode, with the current
                        // book's genre name as the search text.
                        fragment.Arguments.PutString("searchData", ServiceBinder.Service.Book.GetGenreName());

                        tr.Replace(Resource.Id.FragmentHolder, fragment);
                        break;
                    }
                case TabTypes.Authors:
                    {
                        var fragment = new SearchFragment() { Arguments = new Bundle() };
                        fragment.Arguments.PutInt("searchMode", (int)SearchModes.Author);
                        // Only the first listed author is searched: "Author One, Author Two"
                        // becomes "Author One".
                        fragment.Arguments.PutString("searchData", ServiceBinder.Service.Book.GetAuthorName().Split(',')[0].Trim());

                        tr.Replace(Resource.Id.FragmentHolder, fragment);
                        break;
                    }
            }
        }

        public void OnTabUnselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        #endregion
    }
}
