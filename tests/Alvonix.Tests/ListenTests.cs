using System.Linq;
using Alvonix.Droid.Activities;
using Alvonix.Droid.Views;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;
using Status = Eltadex.Xamarin.Services.MediaPlayer.BasePlayerDetails.PlayerStatus;

namespace Alvonix.Tests
{
    /// <summary>The Listen tab: a project's ready pages played by the player service, as the user drives it.</summary>
    [Collection("Device screens")]
    public class ListenTests : System.IDisposable
    {
        /// <summary>
        /// After each test the user quits through the app (Back, then Yes), which stops its
        /// services and signs out; then the app is as newly installed.
        /// </summary>
        public void Dispose()
        {
            Leave();
            AppStart.NewInstall();
        }

        internal static void Leave()
        {
            for (int i = 0; i < 5 && Device.CurrentActivity is ProjectDetailsActivity; i++)
                Device.Back();
            if (Device.CurrentActivity is ProjectsActivity)
            {
                Device.Back();
                Device.PressDialog("positive");
                Device.WaitFor(() => Device.CurrentActivity == null);
            }
            // The signed-out guest's projects are no one's.
            Eltadex.Xamarin.Instances.Database.Run(c => c.DeleteAll<global::Objects.Mobile.MobileProject>());
            Eltadex.Xamarin.Instances.Database.Run(c => c.DeleteAll<global::Objects.Mobile.MobileProjectFile>());
        }

        /// <summary>
        /// From the start: signs in as a new guest, adds a free-text page as a new project (spoken
        /// by the device's engine when offline; translated from the language named) and waits
        /// until the server has made it ready.
        /// </summary>
        internal static ProjectDetailsActivity NewProject(string text, bool offline, string translateFrom = null)
        {
            AppStart.NewGuest();
            // A new account has no pages; the test credits a few, as a purchase would.
            Stubs.Server.Server.Shared.AddPages(global::Objects.Mobile.MobileUser.Get().Email, 5);
            // The user once declined to rate the app, so no rating dialog covers the new project.
            Eltadex.Xamarin.Instances.Database.Run(c => c.CreateTable<global::Objects.Mobile.Rating>());
            Eltadex.Xamarin.Instances.Database.Run(c => c.InsertOrReplace(new global::Objects.Mobile.Rating
                { Version = AlvonixActivity.AppSettings.InstalledVersion, Status = global::Objects.Enums.UserRatingStatus.WontRate }));
            Device.PickMenu("Free text");
            Device.Type("txt_free_text", text);
            Device.PickMenu("Done");
            if (offline)
            {
                Device.Tap("btnTTSEngine");
                Device.PressDialog("1");
            }
            if (translateFrom != null)
            {
                Device.Tap("btnTranslateFrom");
                Device.PressDialog(System.Array.IndexOf(((Android.App.AlertDialog)Device.OpenDialog).Items, translateFrom).ToString());
            }
            Device.PickMenu("Save");
            var project = (ProjectDetailsActivity)Device.CurrentActivity;
            Assert.True(Device.WaitFor(() => ReadyPages(project) == 1, 30000), Device.Screen());
            Assert.True(Device.WaitFor(() => Device.Tabs(project, out _).Contains("Listen")), Device.Screen());
            return project;
        }

        /// <summary>Adds a free-text page (the project's page number given) from the Pages tab and waits until it is ready.</summary>
        internal static void AddPage(ProjectDetailsActivity project, string text, int number)
        {
            Device.PickMenu("Free text");
            Device.Type("txt_free_text", text);
            Device.PickMenu("Done");
            Assert.True(Device.WaitFor(() => ReadyPages(project) == number, 30000), Device.Screen());
        }

        static int ReadyPages(ProjectDetailsActivity project)
        {
            return project.Project.Files == null ? 0 : project.Project.Files.Count(f => f.IsReady());
        }

        static string PageCounter(ProjectDetailsActivity project)
        {
            var nav = (ListenNavigationView)project.SupportActionBar.CustomView;
            return ((TextView)nav.GetChildAt(1)).Text;
        }

        [Fact]
        public void Mp3PagesPlayPauseSeekGoOnToTheNextPageAndEnd()
        {
            var project = NewProject("Hello there. This is the first page.", false);
            AddPage(project, "And this is the second page.", 2);

            Device.Tab(1);
            var player = project.MediaService;
            Assert.True(Device.WaitFor(() => player.Details?.Status == Status.Playing && player.Details.CurrentIndex == 0));
            Assert.Contains("Reading page 1", Device.Screen());

            Device.Tap("control_blue30_pause");
            Assert.False(player.IsPlaying);
            Assert.Equal(Status.Paused, player.Details.Status);
            Device.Type("SeekBar", "1500");
            Assert.Equal(1500, player.Details.CurrentPosition);

            // Played on, page 1 ends and page 2 plays by itself; after it, the project ends.
            Device.Tap("control_blue30_play");
            Assert.True(Device.WaitFor(() => player.Details.CurrentIndex == 1 && player.IsPlaying, 10000));
            Assert.True(Device.WaitFor(() => PageCounter(project) == "2 / 2"));
            Assert.True(Device.WaitFor(() => Device.LatestToast?.Text == "End of the document.", 10000));

            Device.Tap("navigation_prev");
            Assert.True(Device.WaitFor(() => player.Details.CurrentIndex == 0 && PageCounter(project) == "1 / 2"));
            Assert.False(player.IsPlaying);
        }

        [Fact]
        public void AnOfflinePageIsSpokenByTheDeviceEngine()
        {
            var project = NewProject("One sentence here. And a second one.", true);

            Device.Tab(1);
            var player = project.MediaService;
            Assert.True(Device.WaitFor(() => player.IsPlaying && player.TTS.IsSpeaking, 10000));
            Assert.True(player.Details.CurrentFile.IsOfflineTTS);
            // With the project's engine and language.
            Assert.Equal(project.Project.TTSEnginePackage, player.TTS.CurrentEngine.PackageName);
            var language = new Eltadex.Xamarin.Objects.TTS.Language(project.Project.LocaleString);
            Assert.Equal(language.Name + "-" + language.Country, player.TTS.GetCurrentLanguage().Name + "-" + player.TTS.GetCurrentLanguage().Country);
            Assert.True(Device.WaitFor(() => Device.LatestToast?.Text == "End of the document.", 20000));
            Assert.False(player.IsPlaying);
        }

        [Fact]
        public void TheNotificationsQuitStopsThePlayerAndClosesTheApp()
        {
            var project = NewProject("A page to listen to, then quit.", false);
            Device.Tab(1);
            Assert.True(Device.WaitFor(() => project.MediaService.IsPlaying));
            Assert.Same(project.MediaService, Device.GetService<Alvonix.Droid.Services.Player.MediaPlayerService>());

            Device.PressNotification("Quit");

            Assert.True(Device.WaitFor(() => Device.CurrentActivity == null));
            Assert.Null(Device.GetService<Alvonix.Droid.Services.Player.MediaPlayerService>());
            Assert.DoesNotContain("notification 827301", Device.Screen());
        }

        [Fact]
        public void ReadingOptionsChangeThePageText()
        {
            var project = NewProject("Some text to read on the page.", false);
            Device.Tab(1);
            Assert.True(Device.WaitFor(() => project.MediaService.IsPlaying));

            Device.Tap("settings48");
            Device.PickMenu("Bold");
            Device.PickMenu("Invert colours");
            Device.PickMenu("Font size");
            Device.PressDialog("4");

            var page = (TextView)((ViewGroup)project.FindViewById<ViewGroup>(R.Id.listenFragment_viewpager).GetChildAt(0)).GetChildAt(0);
            Assert.Equal("Some text to read on the page.", page.Text);
            Assert.Equal(TypefaceStyle.Bold, page.TypefaceStyle);
            Assert.Equal(Color.White, page.TextColor);
            Assert.Equal(24f, page.TextSize);
            Device.Back();
        }
    }
}
