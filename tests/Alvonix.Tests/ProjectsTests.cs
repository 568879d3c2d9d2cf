/*
 * Walks a guest through the life of a project on a headless Device: creating pages from free text,
 * web pages, device files and gallery photos, then conversion by the stub server, page credits and
 * subscription offers, offline speech, retries and deletions. SignInAsGuest starts each test from
 * an empty database, signs in a new guest and credits five pages. NewFreeTextProject,
 * SaveNewProject and WaitForFirstPage are shared steps that wait on screen text rather than on
 * time. Dispose resets the app, the user and a static flag read through reflection, so that the
 * next screen test sees a fresh process state.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Alvonix.Droid.Activities;
using Alvonix.Objects;
using Android.App;
using Android.Content;
using Android.Widget;
using Objects.Mobile;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;

namespace Alvonix.Tests
{
    /// <summary>
    /// Projects and their pages, as a new user goes through them from the start: a guest signs in,
    /// makes a project from a page, the server converts it, and the user deletes it.
    /// </summary>
    [Collection("Device screens")]
    public class ProjectsTests : IDisposable
    {
        /// <summary>The device is left as the other screens' tests expect it: no screen open, no user, the credits dialog not shown yet (as in a new process).</summary>
        public void Dispose()
        {
            AppStart.CloseAll();
            Eltadex.Xamarin.Instances.Database.Run(c => c.DeleteAll<MobileUser>());
            MobileUser.Get(true);
            // The field is static, so SetValue takes null as its instance. If the field were not
            // found, CreditsDialogShown would be null and this line would throw.
            CreditsDialogShown.SetValue(null, false);
        }

        /// <summary>Whether the page list's credits dialog has shown in this process (it shows once).</summary>
        static readonly FieldInfo CreditsDialogShown = typeof(Alvonix.Droid.Fragments.ProjectFilesFragment).GetField("_hasShownNotEnoughCreditsDialog", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>A new guest signs in on a phone with no projects from the login screen and lands on the projects screen.</summary>
        internal static ProjectsActivity SignInAsGuest()
        {
            var server = Stubs.Server.Server.Shared;
            if (Device.App == null)
                Device.Boot(typeof(Alvonix.Droid.AlvonixApp).Assembly);
            // A phone with no user and no projects kept from earlier tests.
            AppStart.CloseAll();
            // Projects and their pages are deleted along with users, so the projects list starts
            // empty and the empty-state image shows.
            Eltadex.Xamarin.Instances.Database.Run(c => { c.DeleteAll<MobileUser>(); c.DeleteAll<MobileProject>(); c.DeleteAll<MobileProjectFile>(); });
            MobileUser.Get(true);
            var launch = new Intent(Device.App, typeof(LaunchActivity));
            launch.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            Device.StartActivity(Device.App, launch, -1);
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is LaunchActivity shown && shown.FindViewById(R.Id.bLoginGuest) != null));
            Device.Tap("bLoginGuest");
            // Allows 20 seconds for the guest sign-in round trip.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity, 20000));
            CloseHelp();
            // A new account has no pages; the test credits a few, as a purchase would.
            server.AddPages(MobileUser.Get().Email, 5);
            return (ProjectsActivity)Device.CurrentActivity;
        }

        /// <summary>The projects screen shown again offers its help popup while the user has no projects.</summary>
        static void CloseHelp()
        {
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity));
            // The help popup may appear a little after the screen does, so the test waits briefly
            // before checking for it.
            Device.Settle(500);
            if (Device.OpenDialog != null)
                Device.PressDialog("Close");
        }

        /// <summary>The user adds a free-text page from the projects screen and saves the new project.</summary>
        internal static ProjectDetailsActivity NewFreeTextProject(string name, string text)
        {
            Device.PickMenu("Free text");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectFileSourceActivity));
            // The source screen accepts text of at least 20 characters, as the first test shows.
            Device.Type("txt_free_text", text);
            Device.PickMenu("Done");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity));
            Device.Type("txtProjectName", name);
            Device.PickMenu("Save");
            // The save is complete once the details screen shows a Pages tab.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity shown && Device.Tabs(shown, out _).Contains("Pages")));
            return (ProjectDetailsActivity)Device.CurrentActivity;
        }

        [Fact]
        public void GuestMakesAProjectFromFreeTextAndTheServerConvertsItsPage()
        {
            var projects = SignInAsGuest();
            // With no projects, the projects screen shows its empty-state image.
            Assert.Equal(Android.Views.ViewStates.Visible, projects.FindViewById(R.Id.projects_no_images_imageview).Visibility);
            // A baseline crash count, so the final check catches only crashes from this test.
            int crashes = Device.Crashes.Count;

            Device.PickMenu("Free text");
            // "Too short" is 9 characters, below the 20 required, so a toast shows and the source
            // screen stays open. Back then returns to projects, where the help popup must be
            // closed again.
            Device.Type("txt_free_text", "Too short");
            Device.PickMenu("Done");
            Assert.Equal("Please enter at least 20 characters.", Device.LatestToast.Text);
            Device.Back();
            CloseHelp();
            var details = NewFreeTextProject("Fox story", "The quick brown fox jumps over the lazy dog.");

            // Allows 30 seconds for the server to convert the page and for its status to read
            // Ready.
            Assert.True(Device.WaitFor(() => details.FindViewById<TextView>(R.Id.project_file_tv)?.Text == "Page 1: Ready", 30000));
            // The newest mp3 by write time is taken as this page's audio. More than 1000 bytes
            // shows it holds real sound rather than an empty file.
            var mp3 = Directory.GetFiles(Utils.GetMp3Path(), "*.mp3").Select(f => new FileInfo(f)).OrderBy(f => f.LastWriteTimeUtc).Last();
            Assert.True(mp3.Length > 1000);
            Assert.Equal(crashes, Device.Crashes.Count);
        }

        [Fact]
        public void UserRunningLowOnPagesIsOfferedTheSubscriptionOnce()
        {
            var server = Stubs.Server.Server.Shared;
            // Sets the promotion threshold to 5 pages. The guest starts with 5 credits and one
            // converted page leaves 4, matching "You have 4 pages left" below.
            server.SetAppSetting("SubscriptionPromotionPages", new[] { 5 });
            try
            {
                SignInAsGuest();
                NewFreeTextProject("Fox story", "The quick brown fox jumps over the lazy dog.");
                WaitForFirstPage("Ready");
                // The page list may offer it at once; else the projects screen does.
                Device.Settle(1000);
                // If the page list did not offer the subscription within a second, going back lets
                // the projects screen offer it.
                if (!Device.Screen().Contains("Running low on pages"))
                    Device.Back();
                Assert.True(Device.WaitFor(() => Device.Screen().Contains("Running low on pages")), Device.Screen());
                Assert.Contains("You have 4 pages left", Device.Screen());
                Device.PressDialog("Yes");
                // The shop buys the promoted subscription at once; Google Play sells nothing here.
                Assert.True(Device.WaitFor(() => Device.CurrentActivity is StoreActivity && Device.LatestToast?.Text == "The purchase could not be completed.", 20000), Device.Screen());
                // "5," records that the offer for the 5-page threshold has been shown, which keeps
                // it from showing again.
                Assert.Equal("5,", MobileUser.Get().PromotionsShownForPagesLeft);
            }
            finally
            {
                // Restores the threshold to 2 even if the test fails, since the server is shared
                // with later tests.
                server.SetAppSetting("SubscriptionPromotionPages", new[] { 2 });
            }
        }

        /// <summary>The new project screen after the source screen, with the page's own name.</summary>
        static void SaveNewProject(string name)
        {
            // Waits until the name field holds the name the source screen filled in, so Save
            // stores that name.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity && ((TextView)Device.Find("txtProjectName")).Text == name));
            Device.PickMenu("Save");
        }

        static void WaitForFirstPage(string status)
        {
            // Allows up to 60 seconds for the first page's status line to read "Page 1: " followed
            // by the expected status.
            Assert.True(Device.WaitFor(() => (Device.CurrentActivity as ProjectDetailsActivity)?.FindViewById<TextView>(R.Id.project_file_tv)?.Text == "Page 1: " + status, 60000));
        }

        [Fact]
        public void WebPageIsRefusedWhenInvalidAndConvertedWhenValid()
        {
            SignInAsGuest();
            Device.PickMenu("Web page");
            // A bare "localhost" is refused with a toast, and the projects screen's help popup
            // then returns.
            Device.Type("EditText", "localhost");
            Device.PressDialog("positive");
            Assert.Equal("Please enter a valid web address.", Device.LatestToast.Text);
            CloseHelp();

            Device.PickMenu("Web page");
            Device.Type("EditText", "www.reader-help.example/instructions.html");
            Device.PressDialog("positive");
            SaveNewProject("http://www.reader-help.example/instructions.html");
            WaitForFirstPage("Ready");
        }

        [Fact]
        public void FileFromTheDeviceIsRefusedWhenTooLargeAndAPdfAsksItsPassword()
        {
            // Builds a one-page PDF in a Papers folder on external storage. The folder is created,
            // or reused if it already exists.
            var folder = Directory.CreateDirectory(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Papers")).FullName;
            var content = "BT /F1 14 Tf 20 100 Td (A page from a PDF document.) Tj ET";
            var objects = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 200] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var pdf = new System.Text.StringBuilder("%PDF-1.4\n");
            // Objects are numbered from 1, and each offset is the builder length taken before the
            // object is written. The text is plain ASCII, so character offsets equal byte offsets.
            var offsets = objects.Select((o, i) => { var at = pdf.Length; pdf.Append(i + 1).Append(" 0 obj\n").Append(o).Append("\nendobj\n"); return at; }).ToList();
            var xref = pdf.Length;
            // The xref table lists 6 entries: the free entry 0 plus five objects. Each offset is
            // padded to 10 digits, as the fixed-width entries need.
            pdf.Append("xref\n0 6\n0000000000 65535 f \n").Append(string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")));
            // startxref points to where the xref table begins, which was recorded before it was
            // written.
            pdf.Append("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllText(Path.Combine(folder, "paper.pdf"), pdf.ToString());
            // 5242881 bytes is 5120 × 1024 + 1, one byte over the 5120 KB limit named in the
            // toast.
            File.WriteAllText(Path.Combine(folder, "large.txt"), new string('a', 5242881));
            SignInAsGuest();

            Device.PickMenu("File");
            Device.Settle();
            // Any dialog opened by the File action is accepted with Yes before the file list is
            // used.
            if (Device.OpenDialog != null)
                Device.PressDialog("Yes");
            // Finds a row's index by its shown text. The result is -1 if the name is not listed.
            int Row(string name) => ((ListView)Device.Find("List")).Rows.Select(r => r.FindViewById<TextView>(R.Id.file_picker_text).Text).ToList().IndexOf(name);
            // Enters the Papers folder first, so its two files are listed.
            Device.Item("List", Row("Papers"));
            Device.Item("List", Row("large.txt"));
            Assert.Equal("The file is too large. The largest file allowed is 5120 KB.", Device.LatestToast.Text);
            Device.Item("List", Row("paper.pdf"));
            Assert.Equal("PDF password", ((AlertDialog)Device.OpenDialog).Title);
            // The password dialog is accepted with no password typed.
            Device.PressDialog("positive");
            // The project name is the file name without its extension.
            SaveNewProject("paper");
            WaitForFirstPage("Ready");
        }

        [Fact]
        public void GalleryPhotoIsReadOnTheServerAndTheCameraIsNotAvailable()
        {
            var pictures = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath;
            Directory.CreateDirectory(pictures);
            // A photo of the words "HELLO WORLD" in block letters (PNG), drawn twice as large on a
            // 2400 px wide page, beyond the app's 1600 px limit.
            var small = SkiaSharp.SKBitmap.Decode(Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAbwAAABaCAAAAADmsbwoAAABDklEQVR42u3YQQqEMAxA0d7/0gpuxZC0FWx9fzUMmSnxrWw7tGzNI4AneIIHT/AET/DgCZ7gwRM8wRM8eIIneIIHT/AED562wGtX8fctLP6fzFlPk/dTCgsn9sqcFW9d3b1vL3jw4MGDBw8evD/gjcOMzFQJR/aaNTNrL3jw4MGDBw8ePHjw4MGDBw8ePHjw4OUvTDMX06vgZT7Hv31vd3jw4MGDBw8evD/g7f2qMI43AQAePHjw4MGDBw8evMSMVwV48ODBgwcPHrw38Pour6szT5NHV3mq6qXzrN1TW8CDBw8ePHjw4C2Lp+8HD57gCR48wRM8wYMneIIHT/AET/DgCZ7gCR48wRM8eFqqEx6dFUcfcn64AAAAAElFTkSuQmCC"));
            // A 2400 × 600 white page holds the small image scaled to 888 × 180.
            using (var photo = new SkiaSharp.SKBitmap(2400, 600))
            using (var canvas = new SkiaSharp.SKCanvas(photo))
            using (var file = File.Create(Path.Combine(pictures, "photo.png")))
            {
                canvas.Clear(SkiaSharp.SKColors.White);
                // The image is centred: (2400 − 888) / 2 = 756 across and (600 − 180) / 2 = 210
                // down.
                canvas.DrawBitmap(small, SkiaSharp.SKRect.Create(756, 210, 888, 180));
                SkiaSharp.SKImage.FromBitmap(photo).Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).SaveTo(file);
            }
            SignInAsGuest();

            Device.PickMenu("Camera");
            // The Camera action shows a toast instead of opening the camera, and the projects
            // screen's popup then returns.
            Assert.Equal("No camera is available.", Device.LatestToast.Text);
            CloseHelp();

            Device.PickMenu("Gallery");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity));
            var name = ((TextView)Device.Find("txtProjectName")).Text;
            Assert.StartsWith("Image: ", name);
            // Removing the 7-character "Image: " prefix gives the stem of the single JPEG copy in
            // the documents folder.
            var copy = Android.Graphics.BitmapFactory.DecodeFile(Assert.Single(Directory.GetFiles(Utils.GetDocsPath(), name.Substring(7) + "*.jpg")));
            Assert.Equal(1200, copy.Width); // 2400 px halved: within PictureSource.MAX_IMAGE_SIZE
            Device.PickMenu("Save");
            WaitForFirstPage("Ready");
            // The database was emptied at sign-in, so the last stored page is this test's page.
            var page = Eltadex.Xamarin.Instances.Database.Run(c => c.Table<MobileProjectFile>().ToList()).Last();
            Assert.Contains("HELLO WORLD", page.TextOriginal);
        }

        [Fact]
        public void OwnProjectIsDeletedFromTheProjectsScreen()
        {
            SignInAsGuest();
            NewFreeTextProject("To delete", "A page that the user will delete again.");
            Device.Back();
            ListView list = null;
            // The list is assigned inside the wait condition, so it holds the projects list that
            // was found once the wait ends.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity && (list = (ListView)Device.Find("projects_listView")).Adapter?.Count > 0));
            Assert.Equal(new[] { "To delete" }, list.Rows.Select(r => r.FindViewById<TextView>(R.Id.tvProjectName).Text));

            Device.LongItem("projects_listView", 0);
            // Picks the "2" entry of the row's long-press menu, then confirms with the positive
            // button.
            Device.PressDialog("2");
            Device.PressDialog("positive");

            Assert.True(Device.WaitFor(() => Device.LatestToast?.Text == "The project was deleted."));
            // The same list's adapter is empty after the delete, so the row is removed in place.
            Assert.Equal(0, list.Adapter.Count);
        }

        static MobileProject Stored(string name)
        {
            // Loads every project and picks the one with this name. Single throws if there is none
            // or more than one.
            return Eltadex.Xamarin.Instances.Database.Run(c => c.Table<MobileProject>().ToList()).Single(p => p.Name == name);
        }

        [Fact]
        public void OfflineProjectDetailsAreChangedAndItIsConvertedToTheAlvonixVoice()
        {
            SignInAsGuest();
            Device.PickMenu("Free text");
            Device.Type("txt_free_text", "A page the phone reads with its own engine.");
            Device.PickMenu("Done");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity));
            Device.Tap("btnTTSEngine");
            // The engine choice "1" makes the project use offline speech, as IsOfflineTTS confirms
            // after saving.
            Device.PressDialog("1");
            Device.Type("txtProjectName", "Offline");
            Device.PickMenu("Save");
            WaitForFirstPage("Ready");
            Assert.True(Stored("Offline").IsOfflineTTS);

            Device.Tab(2);
            Assert.Equal("eSpeak NG", ((TextView)Device.Find("projectDetailsButtonTTSEngine")).Text);
            Device.Tap("projectDetailsButtonReadingSpeed");
            Device.PressDialog("4");
            Device.Tap("projectDetailsButtonTTSLanguage");
            Device.PressDialog("4");
            // Choice "4" of the speed list shows as "Fast" and is stored as ReadingSpeed 1. Choice
            // "4" of the language list is stored with a locale starting with "fr".
            Assert.Equal("Fast", ((TextView)Device.Find("projectDetailsButtonReadingSpeed")).Text);
            // The settings are saved in the background, so the stored project is polled until both
            // values appear.
            Assert.True(Device.WaitFor(() => Stored("Offline").ReadingSpeed == 1 && Stored("Offline").LocaleString.StartsWith("fr")));

            // Opened again from the projects list, it keeps its language and creation time, and
            // its page is spoken in French.
            Device.Back();
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity && ((ListView)Device.Find("projects_listView")).Adapter?.Count > 0));
            Device.Item("projects_listView", 0);
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity shown && Device.Tabs(shown, out _).Contains("Listen")));
            Device.Tab(2);
            Assert.Equal("French (France)", ((TextView)Device.Find("projectDetailsButtonTTSLanguage")).Text);
            // The shown creation time must equal the stored one in the "g" format, so reopening
            // the project must not change it.
            Assert.Equal(Stored("Offline").CreationTime.ToString("g"), ((TextView)Device.Find("projectDetailsTextCreationTime")).Text);
            var player = ((ProjectDetailsActivity)Device.CurrentActivity).MediaService;
            Device.Tab(1);
            // Opening tab 1 starts playback. Within 10 seconds the player and its speech engine
            // must both be speaking.
            Assert.True(Device.WaitFor(() => player.IsPlaying && player.TTS.IsSpeaking, 10000));
            Assert.Equal("fr", player.TTS.GetCurrentLanguage().Code);
            Device.Tab(2);

            // Converting back with choice "1" clears IsOfflineTTS, and the page is made again by
            // the server until it reads Ready.
            Device.Tap("projectDetailsButtonConvertAlvonix");
            Device.PressDialog("1");
            Assert.True(Device.WaitFor(() => Device.LatestToast?.Text == "The project now uses the Alvonix voice."));
            Assert.False(Stored("Offline").IsOfflineTTS);
            WaitForFirstPage("Ready");
        }

        [Fact]
        public void PagesBeyondTheCreditsAreNotAllowedAndGoOfflineInstead()
        {
            SignInAsGuest();
            // The user has already seen the subscription offer, so it does not cover the upgrade.
            MobileUser.Get().PromotionsShownForPagesLeft = "2,";
            // 320 sentences make a text long enough to split into more than 5 pages, which is more
            // than the guest's 5 credits.
            var text = string.Join(" ", Enumerable.Range(0, 320).Select(i => "Sentence number " + i + " tells a little more of the story."));
            NewFreeTextProject("Long story", text);
            // Pages reloads this project's pages from the database on each call, so every check
            // sees their current status.
            List<MobileProjectFile> Pages() => Eltadex.Xamarin.Instances.Database.Run(c => c.Table<MobileProjectFile>().ToList()).Where(f => f.ProjectId == Stored("Long story").Id).ToList();
            // Waits until every page is either ready or not allowed, and at least one page is not
            // allowed for lack of credits.
            Assert.True(Device.WaitFor(() => Pages().Count > 5 && Pages().All(f => f.IsReady() || f.IsNotAllowed()) && Pages().Any(f => f.IsNotAllowed()), 60000));
            // The page list may offer the upgrade at once; else the user opens the project again.
            Device.Settle(1000);
            if (!Device.Screen().Contains("Not enough credits"))
            {
                Device.Back();
                Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity));
                Device.Item("projects_listView", 0);
            }

            Assert.True(Device.WaitFor(() => Device.Screen().Contains("Not enough credits")));
            // Choosing offline speech turns the not-allowed pages into ready pages, so at least
            // one page ends up offline.
            Device.PressDialog("Use offline speech");
            Assert.True(Device.WaitFor(() => Pages().All(f => f.IsReady())));
            Assert.Contains(Pages(), f => f.IsOfflineTTS);
        }

        [Fact]
        public void PageRefusedForWantOfPagesIsConvertedOnRetryOnceTheUserHasPages()
        {
            SignInAsGuest();
            // The user has already seen the credits dialog (it shows once a process).
            CreditsDialogShown.SetValue(null, true);
            var email = MobileUser.Get().Email;
            // Removing 5 pages takes the guest's credits from 5 to 0, so the new page is not
            // allowed.
            Stubs.Server.Server.Shared.AddPages(email, -5);
            NewFreeTextProject("Waiting", "A page that waits until the user has pages.");
            WaitForFirstPage("Not allowed");

            // One page is credited back. The retry spends it, which leaves 0 pages, as checked at
            // the end.
            Stubs.Server.Server.Shared.AddPages(email, 1);
            // The user opens the project again, whose page list then holds the page, and retries it.
            Device.Back();
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity));
            Device.Item("projects_listView", 0);
            // The screen dump lists the view id followed by its quoted text.
            Assert.True(Device.WaitFor(() => Device.Screen().Contains("#tvProjectStatus \"Not allowed\"")));
            Device.Tap("project_file_current_project_file_layout");
            // The page's options: get more pages, convert to offline speech, retry, ...
            Assert.True(Device.WaitFor(() => Device.OpenDialog != null));
            // "2" is the retry entry, third in the option order noted above.
            Device.PressDialog("2");
            WaitForFirstPage("Ready");
            Assert.Equal(0, MobileUser.Get().PagesLeft);
        }

        [Fact]
        public void FailedPageIsRetriedAndAPageIsDeleted()
        {
            SignInAsGuest();
            Device.PickMenu("Web page");
            Device.Type("EditText", "www.reader-help.example/missing.html");
            Device.PressDialog("positive");
            SaveNewProject("http://www.reader-help.example/missing.html");
            // The missing address makes the server's conversion fail.
            WaitForFirstPage("Processing failed");

            Device.Tap("project_file_current_project_file_layout");
            // The retry's loading overlay outlasts the page's second failure, so the page is
            // watched while the touch settles.
            var retried = Task.Run(() => Device.WaitFor(() => Device.Screen().Contains("Page 1: Processing\"")));
            // "0" is the retry entry in this page's options.
            Device.PressDialog("0");
            // Result blocks until the watcher started above sees the page back in Processing.
            Assert.True(retried.Result);
            WaitForFirstPage("Processing failed");
            Assert.True(Device.WaitFor(() => Device.OpenDialog == null));
            // With the audiobook feature but no page ready, there is nothing to join.
            MobileUser.Get().EnabledFeatures |= global::Objects.Enums.UserSpecialFeatures.AllowEditing;
            Device.PickMenu("Audiobook");
            Assert.Equal("No page is ready yet.", Device.LatestToast.Text);

            // The page's row, under its status, opens the same options.
            Device.Item("project_files_fragment_lv", 0);
            // The second row opens the options, and "2" in those options deletes the page.
            Device.Item("project_files_fragment_lv", 1);
            Device.PressDialog("2");
            Assert.True(Device.WaitFor(() => ((ExpandableListView)Device.Find("project_files_fragment_lv")).Rows.Count == 0));
            // The page must be gone from the database as well as from the list.
            Assert.True(Device.WaitFor(() => Eltadex.Xamarin.Instances.Database.Run(c => c.Table<MobileProjectFile>().Count()) == 0));
        }

        [Fact]
        public void TextOptionsWithoutTheEditingFeatureLeadToTheShop()
        {
            SignInAsGuest();
            Device.PickMenu("Free text");
            Device.Type("txt_free_text", "A page whose text options the user wants to change.");
            Device.PickMenu("Done");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity));
            Device.Tap("btnProjectOptions");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectTextEditingOptionsActivity));

            // Without the editing feature, the links option explains that text options need the
            // subscription. Pressing OK then opens the shop.
            Device.Tap("projectTextEditingOptions_option_links");
            Assert.Contains("Text options are part of the subscription.", Device.Screen());
            Device.PressDialog("OK");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is StoreActivity));
        }
    }
}
