/*
 * Drives the Google Drive source screen end to end on the headless device. First it stores a
 * signed-in user, registers code-built views for the layouts the screens inflate, and points the
 * Drive root at a fresh temporary folder. A Caller activity then starts ProjectFileSourceActivity
 * with request code 4931 and records the result that comes back. The test accepts the first
 * sign-in notice, waits for the file picker, checks that only notes.txt is listed, and taps it. It
 * then checks that the answer is a GoogleDriveSource whose value is a copy held outside the Drive
 * folder. Device.Crashes is counted before and after, so a crash anywhere on the way fails the
 * test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Alvonix.Droid.Activities;
using Alvonix.Objects.ProjectFile;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Objects.Mobile;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;

namespace Alvonix.Tests
{
    /// <summary>
    /// A page from Google Drive: the user signs in, picks a file from the Drive's list, and the
    /// source screen hands back a Drive source holding a local copy of that file.
    /// </summary>
    [Collection("Device screens")]
    public class AppDriveSourceTests
    {
        /// <summary>The screen that asked for the source, as the projects screen does.</summary>
        public class Caller : Activity
        {
            /// <summary>
            /// Set by OnActivityResult; stays null when the result carries no Intent.
            /// </summary>
            public ProjectFileSource Picked;
            /// <summary>
            /// Nullable so that "no answer yet" can be told apart from any Result value; WaitFor
            /// polls it.
            /// </summary>
            public Result? Answer;

            protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
            {
                Answer = resultCode;
                Picked = data == null ? null : data.GetDataObject<ProjectFileSource>();
            }
        }

        /// <summary>
        /// Polls done up to 200 times, draining the main looper and sleeping 50 ms between tries,
        /// so about ten seconds of sleep at most. It returns without failing on timeout and leaves
        /// the next asserts to fail. The last WaitIdle runs whatever the final check queued.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Looper.MainLooper.WaitIdle();
                Thread.Sleep(50);
            }
            Looper.MainLooper.WaitIdle();
        }

        [Fact]
        public void SignedInUserPicksADriveFileAndGetsItsLocalCopy()
        {
            // Gives every app string id a value before any screen looks one up.
            AppStrings.Ensure();
            // Creates the user table, stores user 1 and calls MobileUser.Get(true), so the screens
            // below find that user.
            Eltadex.Xamarin.Instances.Database.Populate(typeof(MobileUser));
            Eltadex.Xamarin.Instances.Database.Run(c => c.InsertOrReplace(new MobileUser { Id = 1 }));
            MobileUser.Get(true);
            // The source screen's layout holds only what it looks up: the free-text box and
            // layout_main, where the picker fragment is placed.
            Android.Views.LayoutInflater.Layouts[R.Layout.activity_projectfile_source] = (ctx, parent) =>
            {
                var root = new LinearLayout(ctx);
                root.AddView(new EditText(ctx) { Id = R.Id.txt_free_text });
                root.AddView(new FrameLayout(ctx) { Id = R.Id.layout_main });
                return root;
            };
            // Each picker row needs both ids; the test reads the text view to list the file names.
            Android.Views.LayoutInflater.Layouts[Google.Apis.Resource.Layout.file_picker_list_item] = (ctx, parent) =>
            {
                var row = new LinearLayout(ctx);
                row.AddView(new ImageView(ctx) { Id = Google.Apis.Resource.Id.file_picker_image });
                row.AddView(new TextView(ctx) { Id = Google.Apis.Resource.Id.file_picker_text });
                return row;
            };
            // A folder unique to this run keeps files from earlier runs out of the listing.
            var drive = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drive-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(drive, "notes.txt"), "Chapter one.");
            File.WriteAllText(Path.Combine(drive, "archive.bin"), "not a document");
            Google.Apis.Drive.v2.DriveService.RootFolder = drive;
            // Counted here so that crashes from earlier tests are not held against this one.
            int crashes = Device.Crashes.Count;

            Device.StartActivity(Application.Context, new Intent(Application.Context, typeof(Caller)), -1);
            Caller caller = null;
            WaitFor(() => (caller = AppStrings.Screen<Caller>()) != null);
            // Caller is the starting activity, so the source screen's result comes back to its
            // OnActivityResult.
            ProjectFileSourceActivity.Start(caller, ProjectFileSource.Create(ProjectFileSource.SourceType.GoogleDrive), 4931);

            // First sign-in: the app explains it, the user goes on, and the test account signs in.
            AlertDialog notice = null;
            // The dialog list is searched under its own lock; the last showing dialog titled
            // Important is the first sign-in notice.
            WaitFor(() => { lock (Device.Dialogs) return (notice = Device.Dialogs.OfType<AlertDialog>().LastOrDefault(d => d.IsShowing && d.Title == "Important")) != null; });
            // The positive button carries on to sign-in; the picker appears in layout_main only
            // after that.
            notice.Click(DialogButtonType.Positive);
            Google.Apis.Drive.v2.UI.DriveFilePicker picker = null;
            WaitFor(() => (picker = AppStrings.Screen<ProjectFileSourceActivity>()?.SupportFragmentManager.FindFragmentById(R.Id.layout_main) as Google.Apis.Drive.v2.UI.DriveFilePicker) != null);

            var list = (ListView)picker.View;
            // Only notes.txt is listed, although archive.bin sits in the same folder.
            Assert.Equal(new[] { "notes.txt" }, list.Rows.Select(r => r.FindViewById<TextView>(Google.Apis.Resource.Id.file_picker_text).Text));
            // Tapping row 0 picks notes.txt and ends the source screen with a result for Caller.
            list.PerformItemClick(0);
            WaitFor(() => caller.Answer != null);

            Assert.Equal(crashes, Device.Crashes.Count);
            Assert.Equal(Result.Ok, caller.Answer);
            var source = Assert.IsType<GoogleDriveSource>(caller.Picked);
            Assert.Equal("Chapter one.", File.ReadAllText(source.Value));
            Assert.Equal("notes.txt", source.GenerateProjectName());
            // The value is a copy in another folder, not the file in the Drive root.
            Assert.NotEqual(drive, Path.GetDirectoryName(source.Value));
            // Finishes Caller and drains the looper so the screen does not stay on the back stack
            // the other screen tests share.
            caller.Finish();
            Looper.MainLooper.WaitIdle();
        }
    }
}
