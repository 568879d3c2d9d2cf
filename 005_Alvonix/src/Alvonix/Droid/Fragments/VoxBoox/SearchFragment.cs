/*
 * Shows books from a Library in a paged list and loads the next page on a background task whenever
 * the adapter reports that its last item was reached. The search mode and data come from the
 * fragment arguments. Submitting a query in the action-bar SearchView replaces the Library with a
 * title search and starts over. Results are posted to the UI thread only while the activity and
 * adapter are still valid, and OnDestroy cancels the latest load and detaches the adapter. Tapping
 * a row opens BookActivity for that row's id.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
using Objects.LibriVox;
using Alvonix.Droid.Activities.VoxBoox;
using Alvonix.Droid.Adapters.VoxBoox;
using Android.Widget;
using Android.Support.V4.App;
using Eltadex.Xamarin.Infrastructure;

namespace Alvonix.Droid.Fragments.VoxBoox
{
    public class SearchFragment : ListFragment, SearchView.IOnCloseListener, SearchView.IOnQueryTextListener
    {
        public const int ID_TAG_LATEST = 0;
        public const int ID_TAG_TITLE = 3;
        public const int ID_TAG_AUTHOR = 1;
        public const int ID_TAG_GENRE = 2;
        public const int ID_MY_BOOKS = 4;
        /// <summary>
        /// Bundle keys read in OnActivityCreated: the mode int is cast to Library.SearchMode and
        /// defaults to 0, and the data defaults to an empty string.
        /// </summary>
        public const string SEARCH_MODE_ARGUMENT = "searchMode";
        public const string SEARCH_DATA_ARGUMENT = "searchData";

        BooksListAdapter _adapter;
        Library _library;
        BaseActivity _activity;

        /// <summary>
        /// A new source is made on each GetNextPage call. The running task reads this field when
        /// its fetch returns, so it checks whichever source is current at that moment.
        /// </summary>
        CancellationTokenSource _searchCancelToken;

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Needed so that the framework calls OnCreateOptionsMenu and the SearchView gets
            // added.
            HasOptionsMenu = true;

            _activity = (BaseActivity)Activity;

            _adapter = new BooksListAdapter(Activity);
            // Each time this event fires, another page is fetched; OnDestroy unhooks it.
            _adapter.OnLastItemReached += _adapter_OnLastItemReached;
            ListAdapter = _adapter;
            // Shows the progress state until ShowBooks calls SetListShown(true) with the first
            // page.
            SetListShown(false);

            SetEmptyText(Activity.GetText(Resource.String.no_items));
            _library = new Library();

            // With no arguments the Library keeps the mode and data its constructor gives it.
            if (Arguments != null)
            {
                _library.Mode = (Library.SearchMode)Arguments.GetInt(SEARCH_MODE_ARGUMENT, 0);
                _library.Data = Arguments.GetString(SEARCH_DATA_ARGUMENT, "");
            }

            // Loads the first page; later pages come from _adapter_OnLastItemReached.
            GetNextPage();
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            ListView.SetBackgroundResource(Droid.Resource.Drawable.tableItem);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // The SearchView is built in code and set as the action view of an always-shown item,
            // with this fragment handling both query and close events.
            var mSearchView = new SearchView(Activity);
            mSearchView.SetOnQueryTextListener(this);
            mSearchView.SetOnCloseListener(this);

            menu.Add("search").SetActionView(mSearchView).SetShowAsAction(ShowAsAction.Always);
        }

        void _adapter_OnLastItemReached(object sender, EventArgs e)
        {
            GetNextPage();
        }

        /// <summary>
        /// Turns the activity's progress spinner on, then fetches synchronously on a worker thread.
        /// If cancellation was requested by the time the fetch returns, the books are dropped and
        /// ShowBooks is not called.
        /// </summary>
        void GetNextPage()
        {
            _activity.SetSupportProgressBarIndeterminateVisibility(true);

            _searchCancelToken = new CancellationTokenSource();
            // Passing the token to StartNew means a task that is cancelled before it starts never
            // runs.
            Task.Factory.StartNew(() =>
                {
                    List<Book> books = _library.GetNextPage();

                    if (_searchCancelToken.Token.IsCancellationRequested)
                        return;

                    ShowBooks(books);
                }, _searchCancelToken.Token);
        }

        void ShowBooks(List<Book> books)
        {
            // This runs on the worker thread. Both checks happen here before posting, and the
            // adapter is checked again on the UI thread because OnDestroy may null it in between.
            if (Utils.IsObjectValid(_activity) && _activity.UI.IsValid && Utils.IsObjectValid(_adapter))
            {
                Activity.RunOnUiThread(() =>
                 {
                     if (Utils.IsObjectValid(_adapter))
                     {
                         SetListShown(true);
                     
                         // A null page still shows the list and stops the spinner, but adds
                         // nothing.
                         if (books != null)
                         {
                             foreach (Book book in books)
                                 _adapter.Add(book);
                         }

                         _activity.SetSupportProgressBarIndeterminateVisibility(false);
                     }
                 });
            }
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            using (var intent = new Intent(Activity, typeof(BookActivity)))
            {
                intent.SetFlags(ActivityFlags.SingleTop);
                // The long row id is narrowed to int and passed as "bookId"; SingleTop avoids
                // stacking a second BookActivity on top of an existing one.
                intent.PutExtra("bookId", (int)id);
                Activity.StartActivity(intent);
            }
        }

        public override void OnDestroy()
        {
            // Cancel first so that a fetch still in flight discards its results instead of
            // touching the adapter being disposed.
            if (_searchCancelToken != null)
                _searchCancelToken.Cancel();

            if (Utils.IsObjectValid(_adapter))
            {
                _adapter.OnLastItemReached -= _adapter_OnLastItemReached;
                _adapter.Dispose();
                // ShowBooks checks this field before touching the list.
                _adapter = null;
            }

            base.OnDestroy();
        }

        #region SearchView.IOnCloseListener
        public bool OnClose()
        {
            Activity.HideKeyboard();
            // Returning true overrides the SearchView's default close behaviour; the handler only
            // hides the keyboard.
            return true;
        }
        #endregion

        #region SearchView.IOnQueryTextListener
        public bool OnQueryTextChange(string newText)
        {
            // Typing triggers no search; only a submitted query reloads the list.
            return true;
        }

        public bool OnQueryTextSubmit(string query)
        {
            Activity.HideKeyboard();

            // A new query clears earlier results and always searches by title from the first page,
            // whatever mode the fragment opened with (the same query again too).
            _adapter.Clear();
            SetListShown(false);
            _library = new Library(Library.SearchMode.Title, query);
            GetNextPage();

            // Records one analytics event for each submitted search, after the new load has
            // started.
            Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(EasyTracker.Tracker, "Voxboox", "Search performed", "", 0);
            return true;
        }
        #endregion
    }
}
