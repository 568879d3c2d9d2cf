/*
 * Tests VoxBoox at three levels. The first is the DeSerializer, which unwraps feed answers into
 * model lists. The second is Library, which pages through and filters feed searches. The third is
 * LibrivoxService together with the BookActivity and LibraryActivity screens, which load, save and
 * delete books. The database tables are created once in the static constructor, and each test that
 * saves a book deletes it at the end so saved-book lists stay predictable. Service tests turn
 * OnBookSet and OnBookDatabaseOperation into awaited tasks with a twenty-second limit. Screen
 * tests poll the main looper until tabs or rows appear, and compare Device.Crashes before and
 * after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alvonix.Droid.Activities.VoxBoox;
using Alvonix.Droid.Services.LibriVox;
using Android.Content;
using Android.OS;
using Android.Widget;
using Objects.Mobile;
using Objects.LibriVox;
using RestSharp;
using Stubs.Server;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>
    /// VoxBoox: the LibriVox feed's answers as the app reads them, the feed queries it builds, and
    /// the service that loads, saves and deletes the current book. librivox.org and archive.org are
    /// the server stand-in's (Server.Shared, its Data/catalogue.json), through the host map.
    /// </summary>
    [Collection("Device screens")]
    public class AppLibriVoxTests
    {
        static readonly Server server = Server.Shared;

        /// <summary>
        /// Runs once before the first test of the class and creates every table the book tests
        /// touch.
        /// </summary>
        static AppLibriVoxTests()
        {
            Eltadex.Xamarin.Instances.Database.Populate(typeof(Book), typeof(Section), typeof(Bookmark), typeof(Genre), typeof(Author), typeof(MobileUser));
        }

        [Fact]
        public void FeedAnswersAreUnwrappedAndUnknownYearsReadAsZero()
        {
            // Years arrive as strings; the empty string, "c. 1500" and "unknown" are not numbers
            // and must come out as 0.
            var response = new RestResponse
            {
                Content = "{\"authors\":[{\"id\":\"4\",\"first_name\":\"Jane\",\"last_name\":\"Austen\",\"dob\":\"1775\",\"dod\":\"\"}," +
                          "{\"id\":\"5\",\"first_name\":\"Ann\",\"last_name\":\"Nonymous\",\"dob\":\"c. 1500\",\"dod\":\"unknown\"}]}"
            };

            // The top-level "authors" wrapper is removed, so the content deserializes straight
            // into a list.
            var authors = new DeSerializer().Deserialize<List<Author>>(response);

            // GetName joins the names as "Last, First".
            Assert.Equal(new[] { "Austen, Jane", "Nonymous, Ann" }, authors.Select(a => a.GetName()));
            Assert.Equal(1775, authors[0].YearOfBirth);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { authors[0].YearOfDeath, authors[1].YearOfBirth, authors[1].YearOfDeath });
        }

        [Fact]
        public void SearchPagesThroughTheFeedAndDropsBooksWithoutAudio()
        {
            // The catalogue's Dickens has A Christmas Carol and Great Expectations, still being recorded (no zip).
            var library = new Library(Library.SearchMode.Author, "Dickens");

            // Each call asks the feed for the next page of the current mode and text.
            var books = library.GetNextPage();
            var next = library.GetNextPage();
            library.Mode = Library.SearchMode.Title;
            var titled = library.GetNextPage("A");

            // Only book 107 is left once books without audio are dropped.
            Assert.Equal(new[] { 107 }, books.Select(b => b.Id));
            Assert.Equal("Dickens, Charles", books[0].GetAuthorName());
            // The second page starts at offset 20, past the catalogue; a new mode starts again at
            // the first page, with the titles that start with the text.
            Assert.Empty(next);
            Assert.Equal(new[] { "Alice's Adventures in Wonderland", "A Christmas Carol" }, titled.Select(b => b.Title));
        }

        [Fact]
        public async Task BookIsLoadedSavedWithItsSectionsAndDeleted()
        {
            var service = new LibrivoxService();
            var set = new TaskCompletionSource<Book>();
            // Subscribed before SetBook, so an answer raised quickly is not missed.
            service.OnBookSet += (s, b) => set.TrySetResult(b);
            // Book 104 loads asynchronously; the result arrives only through OnBookSet.
            service.SetBook(104);
            var book = await set.Task.WaitAsync(TimeSpan.FromSeconds(20));

            Assert.Equal("The Time Machine", book.Title);
            // A book just read from the feed is not marked IsFromDB until it is saved.
            Assert.False(book.IsFromDB);
            Assert.Same(book, service.Book);

            var saved = new TaskCompletionSource<Book>();
            // The save is awaited through the event, and the book the event passes must already be
            // marked as saved.
            service.OnBookDatabaseOperation += (s, b) => saved.TrySetResult(b);
            service.SaveBook();
            Assert.True((await saved.Task.WaitAsync(TimeSpan.FromSeconds(20))).IsFromDB);
            var stored = Book.Load(104);
            Assert.True(stored.IsFromDB);
            // Sections are stored with the book and read back numbered from 1, in order.
            Assert.Equal(new[] { 1, 2 }, stored.Sections.Select(s => s.Number));
            Assert.Equal("Wells, H. G.", stored.GetAuthorName());
            // A saved book keeps its position; the saved tab reads it as the share of sections reached.
            book.SetLastPosition(book.Sections[0].Id, 30);
            // The last position lies in the second of two sections, so the share reached is 2 of
            // 2, which reads as 100.
            book.SetLastPosition(book.Sections[1].Id, 5);
            Assert.Equal(100, Library.LoadSavedBooks().Single(b => b.Id == 104).GetPercentRead());

            var deleted = new TaskCompletionSource<Book>();
            // A second handler on the same event. The first handler's TaskCompletionSource is
            // already set, so its TrySetResult now does nothing.
            service.OnBookDatabaseOperation += (s, b) => deleted.TrySetResult(b);
            service.DeleteBook();
            await deleted.Task.WaitAsync(TimeSpan.FromSeconds(20));
            // After DeleteBook, book 104 no longer appears among the saved books.
            Assert.DoesNotContain(Library.LoadSavedBooks(), b => b.Id == 104);
        }

        [Fact]
        public void OpeningABookShowsItsSectionsAndTheStarSavesIt()
        {
            // The book screen's layout is a holder for the tab fragments; a signed-out user gets no ads.
            Android.Views.LayoutInflater.Layouts[Alvonix.Droid.Resource.Layout.BookLayout] = (ctx, parent) => new FrameLayout(ctx) { Id = Alvonix.Droid.Resource.Id.FragmentHolder };
            // The sections list inflates SimpleListItem1 rows, which are read back below as plain
            // TextViews.
            Android.Views.LayoutInflater.Layouts[Android.Resource.Layout.SimpleListItem1] = (ctx, parent) => new TextView(ctx) { Id = Android.Resource.Id.Text1 };
            // Tab and menu titles come from these string ids, and the asserts below compare them.
            Android.Content.Res.Resources.Values[Alvonix.Droid.Resource.String.tab_listen] = "Listen";
            Android.Content.Res.Resources.Values[Alvonix.Droid.Resource.String.tab_details] = "Details";
            Android.Content.Res.Resources.Values[Alvonix.Droid.Resource.String.tab_genre] = "Genre";
            Android.Content.Res.Resources.Values[Alvonix.Droid.Resource.String.tab_author] = "Author";
            Android.Content.Res.Resources.Values[Alvonix.Droid.Resource.String.menu_star] = "Star";
            // Stores user 1 and reloads it, so the screen finds a signed-in user.
            Eltadex.Xamarin.Instances.Database.Run(c => c.InsertOrReplace(new MobileUser { Id = 1 }));
            MobileUser.Get(true);

            // Counted before the screen starts, so only crashes on the way from here fail the
            // test.
            int crashes = Android.Headless.Device.Crashes.Count;
            var intent = new Intent(Android.App.Application.Context, typeof(BookActivity));
            // BOOK_ID_EXTRA tells the screen to open book 105.
            intent.PutExtra(BookActivity.BOOK_ID_EXTRA, 105);
            Android.Headless.Device.StartActivity(Android.App.Application.Context, intent, -1);
            BookActivity activity = null;
            // Polls up to 200 times, about ten seconds of sleep, until the screen is on the back
            // stack and has its tabs.
            for (int i = 0; i < 200 && (activity == null || activity.SupportActionBar.TabCount == 0); i++)
            {
                Looper.MainLooper.WaitIdle();
                activity = AppStrings.Screen<BookActivity>();
                System.Threading.Thread.Sleep(50);
            }
            Looper.MainLooper.WaitIdle();

            Assert.Equal(crashes, Android.Headless.Device.Crashes.Count);
            Assert.Equal("The War of the Worlds", activity.SupportActionBar.Title);
            Assert.Equal(new[] { "Listen", "Details", "Genre", "Author" }, activity.SupportActionBar.Tabs.Select(t => t.Text));
            var listen = activity.SupportFragmentManager.FindFragmentById(Alvonix.Droid.Resource.Id.FragmentHolder);
            Assert.IsType<Alvonix.Droid.Fragments.VoxBoox.ListenFragment>(listen);
            // The listen fragment's root is a LinearLayout whose second child is the sections
            // list.
            var sections = (ListView)((LinearLayout)listen.View).GetChildAt(1);
            // Rows read "number. title", in section order.
            Assert.Equal(new[] { "1. The Eve of the War", "2. The Falling Star" }, sections.Rows.Select(r => ((TextView)r).Text));

            // Selecting the second tab replaces the fragment in FragmentHolder; the looper is
            // drained before the replacement is checked.
            activity.SupportActionBar.SelectTab(activity.SupportActionBar.GetTabAt(1));
            Looper.MainLooper.WaitIdle();
            Assert.IsType<Alvonix.Droid.Fragments.VoxBoox.BookDetailsFragment>(activity.SupportFragmentManager.FindFragmentById(Alvonix.Droid.Resource.Id.FragmentHolder));

            // Saving is asynchronous, so the loop polls the service's book for IsFromDB for at
            // most about five seconds (100 × 50 ms).
            activity.SelectOptionsItem(1);
            for (int i = 0; i < 100 && !activity.ServiceBinder.Service.Book.IsFromDB; i++)
                System.Threading.Thread.Sleep(50);
            // Checked in the database, not only on the book held in memory.
            Assert.True(Book.Load(105).IsFromDB);
            // Deletes book 105 again so it does not show up in other tests' saved lists.
            activity.ServiceBinder.Service.DeleteBook();
            activity.Finish();
            Looper.MainLooper.WaitIdle();
        }

        [Fact]
        public async Task LibraryListsSavedBooksAndOpensTheTappedOne()
        {
            // The library and book layouts are only a fragment holder; saved rows need the cover,
            // name, author and percent views.
            Android.Views.LayoutInflater.Layouts[Alvonix.Droid.Resource.Layout.LibraryLayout] = (ctx, parent) => new FrameLayout(ctx) { Id = Alvonix.Droid.Resource.Id.FragmentHolder };
            Android.Views.LayoutInflater.Layouts[Alvonix.Droid.Resource.Layout.BookLayout] = (ctx, parent) => new FrameLayout(ctx) { Id = Alvonix.Droid.Resource.Id.FragmentHolder };
            Android.Views.LayoutInflater.Layouts[Alvonix.Droid.Resource.Layout.SavedBooksListItem] = (ctx, parent) =>
            {
                var row = new LinearLayout(ctx);
                row.AddView(new ImageView(ctx) { Id = Alvonix.Droid.Resource.Id.ivCover });
                row.AddView(new TextView(ctx) { Id = Alvonix.Droid.Resource.Id.tvBookName });
                row.AddView(new TextView(ctx) { Id = Alvonix.Droid.Resource.Id.tvAuthorName });
                row.AddView(new TextView(ctx) { Id = Alvonix.Droid.Resource.Id.tvPercent });
                return row;
            };
            // Each of these strings reads as its own name, found by reflection on Resource.String.
            foreach (var name in new[] { "tab_saved", "tab_search", "tab_authors", "no_items", "percentRead", "tab_listen", "tab_details", "tab_genre", "tab_author", "menu_star" })
                Android.Content.Res.Resources.Values[(int)typeof(Alvonix.Droid.Resource.String).GetField(name).GetValue(null)] = name;
            Eltadex.Xamarin.Instances.Database.Run(c => c.InsertOrReplace(new MobileUser { Id = 1 }));
            MobileUser.Get(true);
            // Book 106 is loaded and saved through the service before the library opens, so the
            // saved list has a row to tap.
            var service = new LibrivoxService();
            var saved = new TaskCompletionSource<Book>();
            service.OnBookDatabaseOperation += (s, b) => saved.TrySetResult(b);
            var set = new TaskCompletionSource<Book>();
            service.OnBookSet += (s, b) => set.TrySetResult(b);
            service.SetBook(106);
            await set.Task.WaitAsync(TimeSpan.FromSeconds(20));
            // SaveBook is called only after OnBookSet has fired, so there is a current book to
            // save.
            service.SaveBook();
            await saved.Task.WaitAsync(TimeSpan.FromSeconds(20));

            int crashes = Android.Headless.Device.Crashes.Count;
            Android.Headless.Device.StartActivity(Android.App.Application.Context, new Intent(Android.App.Application.Context, typeof(LibraryActivity)), -1);
            Android.Support.V4.App.ListFragment list = null;
            // Waits until FragmentHolder holds a list fragment with rows; the cast gives null
            // while it holds another fragment or none.
            for (int i = 0; i < 200 && (list == null || list.ListView.Rows.Count == 0); i++)
            {
                Looper.MainLooper.WaitIdle();
                list = AppStrings.Screen<LibraryActivity>()?.SupportFragmentManager.FindFragmentById(Alvonix.Droid.Resource.Id.FragmentHolder) as Android.Support.V4.App.ListFragment;
                System.Threading.Thread.Sleep(50);
            }

            Assert.Equal(crashes, Android.Headless.Device.Crashes.Count);
            Assert.IsType<Alvonix.Droid.Fragments.VoxBoox.SavedBooksFargment>(list);
            // The row is found by book name rather than by position.
            var row = list.ListView.Rows.Single(r => r.FindViewById<TextView>(Alvonix.Droid.Resource.Id.tvBookName).Text == "Alice's Adventures in Wonderland");
            // Clicking the row's index opens BookActivity for that book; the loop below waits
            // until its tabs appear.
            list.ListView.PerformItemClick(list.ListView.Rows.IndexOf(row));
            BookActivity book = null;
            for (int i = 0; i < 200 && (book == null || book.SupportActionBar.TabCount == 0); i++)
            {
                Looper.MainLooper.WaitIdle();
                book = AppStrings.Screen<BookActivity>();
                System.Threading.Thread.Sleep(50);
            }
            Looper.MainLooper.WaitIdle();
            Assert.Equal("Alice's Adventures in Wonderland", book.SupportActionBar.Title);

            // Deletes book 106 and finishes both screens, leaving the database and the back stack
            // clear for the next test.
            book.ServiceBinder.Service.DeleteBook();
            book.Finish();
            AppStrings.Screen<LibraryActivity>().Finish();
            Looper.MainLooper.WaitIdle();
        }
    }
}
