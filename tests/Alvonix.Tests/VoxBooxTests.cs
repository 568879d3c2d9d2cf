using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Alvonix.Droid;
using Alvonix.Droid.Activities;
using Alvonix.Droid.Activities.VoxBoox;
using Android.App;
using Android.Content;
using Android.Widget;
using Objects.LibriVox;
using Stubs.Server;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;

namespace Alvonix.Tests
{
    /// <summary>
    /// VoxBoox as a user reaches it from the start (the launcher, menu → VoxBoox), on the device,
    /// against the server stand-in's LibriVox catalogue (stubs/Server/Data/catalogue.json).
    /// </summary>
    [Collection("Device screens")]
    public class VoxBooxTests
    {
        /// <summary>Starts the app when it is not on its projects screen (signing in as a guest when asked), then picks VoxBoox in the menu.</summary>
        static LibraryActivity OpenLibrary()
        {
            Assert.NotNull(Server.Shared);
            if (!(Device.CurrentActivity is ProjectsActivity))
            {
                // The app is booted once a process; later starts come from the launcher, as a tap on its icon.
                if (Device.App == null)
                    Device.Boot(typeof(AlvonixApp).Assembly);
                else
                    Device.StartActivity(Device.App, new Intent(Device.App, typeof(LaunchActivity)).AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask), -1);
                for (int i = 0; i < 150 && !(Device.CurrentActivity is ProjectsActivity); i++)
                {
                    var dialog = Device.OpenDialog as AlertDialog;
                    if (dialog != null && dialog.GetButtonText(DialogButtonType.Positive) != null)
                        Device.PressDialog("positive");
                    else if (dialog == null && Device.CurrentActivity is LaunchActivity launch && launch.FindViewById(R.Id.bLoginGuest) != null)
                        Device.Tap("bLoginGuest");
                    else
                        Device.Wait(200);
                }
            }
            CloseDialogs();
            Device.PickMenu("-3");
            LibraryActivity library = null;
            Assert.True(Device.WaitFor(() => (library = Device.CurrentActivity as LibraryActivity) != null && library.SupportActionBar.TabCount == 3, 20000));
            return library;
        }

        /// <summary>Backs out of the app (it asks first), which signs the user out, as the other device tests expect to find it.</summary>
        static void Quit()
        {
            for (int i = 0; i < 5 && !(Device.CurrentActivity is ProjectsActivity); i++)
                Device.Back();
            CloseDialogs();
            Device.Back();
            Device.PressDialog("positive");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity == null, 20000));
        }

        /// <summary>Closes what the projects screen may show over itself (its first-project help).</summary>
        static void CloseDialogs()
        {
            for (int i = 0; i < 5 && Device.OpenDialog != null; i++)
            {
                try { Device.PressDialog("BTN_VIEW_DIALOG_btn_negative"); }
                catch (InvalidOperationException) { Device.Back(); }
            }
        }

        /// <summary>Waits until the screen shows the text; the screen as it was then.</summary>
        static string Shown(string text, int timeoutMillis = 20000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            var screen = Device.Screen();
            while (!screen.Contains(text) && DateTime.UtcNow < end)
            {
                Thread.Sleep(100);
                screen = Device.Screen();
            }
            Assert.Contains(text, screen);
            return screen;
        }

        static int Rows(string screen) => Regex.Matches(screen, "#tvBookName").Count;

        /// <summary>The list row on the screen that shows the text.</summary>
        static int RowOf(string screen, string text)
        {
            var lines = screen.Split('\n');
            for (int i = Array.FindIndex(lines, l => l.Contains(text)); i >= 0; i--)
            {
                var row = Regex.Match(lines[i], @"^ *\[(\d+)\] ");
                if (row.Success)
                    return int.Parse(row.Groups[1].Value);
            }
            return -1;
        }

        /// <summary>Searches by title and opens the first book found.</summary>
        static BookActivity OpenBook(string title)
        {
            Device.Tab(1);
            Shown("#tvBookName");
            Device.Type("search", title);
            Shown("#tvBookName \"" + title + "\"");
            Device.Item("List", 0);
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is BookActivity book && book.SupportActionBar.TabCount == 4 && Device.OpenDialog == null, 20000));
            return (BookActivity)Device.CurrentActivity;
        }

        [Fact]
        public void TheLibraryOpensFromTheMenuWithItsThreeTabs()
        {
            var crashes = Device.Crashes.Count;
            var library = OpenLibrary();

            Assert.Equal(new[] { R.String.tab_saved, R.String.tab_search, R.String.tab_authors }.Select(id => library.GetString(id)), library.SupportActionBar.Tabs.Select(t => t.Text));
            Assert.True(Device.WaitFor(() => library.SupportFragmentManager.FindFragmentById(R.Id.FragmentHolder) is Alvonix.Droid.Fragments.VoxBoox.SavedBooksFargment));
            Assert.NotNull(library.ServiceBinder.Service);
            Assert.Equal(crashes, Device.Crashes.Count);
            Quit();
        }

        [Fact]
        public void SearchShowsTheLatestPageAfterPageFindsByTitleAndSaysWhenNothingMatches()
        {
            OpenLibrary();

            Device.Tab(1);
            // The latest books are more than a page (20): the second page follows the first.
            var latest = Shown("\"Moby Dick\"");
            Assert.True(Rows(latest) > 20);
            Device.Type("search", "Heart");
            Assert.Equal(1, Rows(Shown("\"Heart of Darkness\"")));
            Device.Type("search", "Zzz");
            Shown("TextView #Empty");

            Quit();
        }

        [Fact]
        public void ChoosingAnAuthorListsTheirBooks()
        {
            OpenLibrary();

            Device.Tab(2);
            Device.Item("List", RowOf(Shown("\"Verne, Jules\""), "\"Verne, Jules\""));
            var books = Shown("\"Journey to the Centre of the Earth\"");

            Assert.Contains("\"Twenty Thousand Leagues under the Sea\"", books);
            Assert.Equal(2, Rows(books));
            Quit();
        }

        [Fact]
        public void ABooksPageShowsItsDetailsCoverGenreAndAuthor()
        {
            OpenLibrary();
            var book = OpenBook("Treasure Island");

            Assert.Equal("Treasure Island", book.SupportActionBar.Title);
            Device.Tab(1);
            var details = Shown("(bitmap 240x320)");
            Assert.Contains("Stevenson, Robert Louis", details);
            Assert.Contains("Children's Fiction", details);
            Assert.Contains("Young Jim Hawkins finds a pirate's map", details);
            Device.Tab(2);
            Assert.Contains("\"Alice's Adventures in Wonderland\"", Shown("\"Ozma of Oz\""));
            Device.Tab(3);
            var byAuthor = Shown("\"Kidnapped\"");
            Assert.Equal(3, Rows(byAuthor));
            Quit();
        }

        [Fact]
        public void ListeningPlaysTheSectionsInTurnAndResumesWhereItStopped()
        {
            OpenLibrary();
            var book = OpenBook("Persuasion");
            var sections = book.ServiceBinder.Service.Book.Sections;

            Device.Tap("ImageView");
            Shown("control_blue30_pause");
            // The section plays through the app's player service, as a source of its own (no project page).
            var player = Device.GetService<Alvonix.Droid.Services.Player.MediaPlayerService>();
            Assert.True(player.IsPlaying);
            Assert.Null(player.Details);
            // The first section ends and the next one plays.
            Shown("TextView \"Chapter 2\"", 40000);
            Device.Wait(1500);
            Assert.True(player.IsPlaying && player.CurrentPosition >= 1000);
            Device.Tap("ImageView");
            Shown("control_blue30_play");
            Assert.False(player.IsPlaying);
            var kept = book.ServiceBinder.Service.Book.GetLastPosition();
            Assert.Equal(sections[1].Id, kept.SectionId);
            Assert.Equal(player.CurrentPosition / 1000, kept.Seconds);
            Assert.True(kept.Seconds >= 1);

            // Back on the search, the same query again lists the book again (from its first page).
            Device.Back();
            book = OpenBook("Persuasion");
            Device.Tap("ImageView");
            Shown("TextView \"Chapter 2\"");
            Assert.Contains("control_blue30_pause", Device.Screen());
            Assert.True(player.IsPlaying && player.CurrentPosition >= kept.Seconds * 1000);
            Quit();
        }

        [Fact]
        public void AStarredBookIsSavedKeptOverARestartAndGoesWhenUnstarred()
        {
            OpenLibrary();
            var book = OpenBook("Dracula");
            Device.PickMenu("1");
            Assert.True(Device.WaitFor(() => book.ServiceBinder.Service.Book.IsFromDB && Device.OpenDialog == null, 20000));
            Device.Back();
            Device.Tab(0);
            Assert.Contains("\"0% " + book.GetString(R.String.percentRead) + "\"", Shown("\"Dracula\""));

            // Restart: back out of the app, then start it again.
            Quit();
            OpenLibrary();
            Device.Item("List", RowOf(Shown("\"Dracula\""), "\"Dracula\""));
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is BookActivity shown && shown.SupportActionBar.TabCount == 4 && Device.OpenDialog == null, 20000));
            book = (BookActivity)Device.CurrentActivity;
            Assert.True(book.ServiceBinder.Service.Book.IsFromDB);
            Device.PickMenu("1");
            Assert.True(Device.WaitFor(() => !book.ServiceBinder.Service.Book.IsFromDB && Device.OpenDialog == null, 20000));
            Device.Back();

            Device.Wait(500);
            Assert.DoesNotContain("\"Dracula\"", Device.Screen());
            Assert.DoesNotContain(Library.LoadSavedBooks(), b => b.Title == "Dracula");
            Quit();
        }
    }
}
