using System;
using System.IO;
using System.Linq;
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
        /// <summary>The device is left as the other screens' tests expect it: no screen open, no user.</summary>
        public void Dispose()
        {
            Device.Settle();
            foreach (var activity in Device.BackStack.ToList())
                Device.FinishActivity(activity);
            Device.Settle();
            Eltadex.Xamarin.Instances.Database.Run(c => c.DeleteAll<MobileUser>());
            MobileUser.Get(true);
        }

        /// <summary>A new guest signs in on a phone with no projects from the login screen and lands on the projects screen.</summary>
        internal static ProjectsActivity SignInAsGuest()
        {
            var server = Stubs.Server.Server.Shared;
            if (Device.App == null)
                Device.Boot(typeof(Alvonix.Droid.AlvonixApp).Assembly);
            // A phone with no user and no projects kept from earlier tests.
            Eltadex.Xamarin.Instances.Database.Run(c => { c.DeleteAll<MobileUser>(); c.DeleteAll<MobileProject>(); c.DeleteAll<MobileProjectFile>(); });
            MobileUser.Get(true);
            var launch = new Intent(Device.App, typeof(LaunchActivity));
            launch.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            Device.StartActivity(Device.App, launch, -1);
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is LaunchActivity shown && shown.FindViewById(R.Id.bLoginGuest) != null));
            Device.Tap("bLoginGuest");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity, 20000));
            // The projects screen shown again in the process offers its help popup.
            Device.Settle(500);
            if (Device.OpenDialog != null)
                Device.PressDialog("Close");
            return (ProjectsActivity)Device.CurrentActivity;
        }

        /// <summary>The user adds a free-text page from the projects screen and saves the new project.</summary>
        internal static ProjectDetailsActivity NewFreeTextProject(string name, string text)
        {
            Device.PickMenu("Free text");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectFileSourceActivity));
            Device.Type("txt_free_text", text);
            Device.PickMenu("Done");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity));
            Device.Type("txtProjectName", name);
            Device.PickMenu("Save");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity shown && Device.Tabs(shown, out _).Contains("Pages")));
            return (ProjectDetailsActivity)Device.CurrentActivity;
        }

        [Fact]
        public void GuestMakesAProjectFromFreeTextAndTheServerConvertsItsPage()
        {
            var projects = SignInAsGuest();
            Assert.Equal(Android.Views.ViewStates.Visible, projects.FindViewById(R.Id.projects_no_images_imageview).Visibility);
            int crashes = Device.Crashes.Count;

            Device.PickMenu("Free text");
            Device.Type("txt_free_text", "Too short");
            Device.PickMenu("Done");
            Assert.Equal("Please enter at least 20 characters.", Device.LatestToast.Text);
            Device.Back();
            Assert.True(Device.WaitFor(() => Device.Screen().Contains("Create your first project")));
            Device.PressDialog("Close");
            var details = NewFreeTextProject("Fox story", "The quick brown fox jumps over the lazy dog.");

            Assert.True(Device.WaitFor(() => details.FindViewById<TextView>(R.Id.project_file_tv)?.Text == "Page 1: Ready", 30000));
            var mp3 = Directory.GetFiles(Utils.GetMp3Path(), "*.mp3").Select(f => new FileInfo(f)).OrderBy(f => f.LastWriteTimeUtc).Last();
            Assert.True(mp3.Length > 1000);
            Assert.Equal(crashes, Device.Crashes.Count);
        }

        [Fact]
        public void OwnProjectIsDeletedFromTheProjectsScreen()
        {
            SignInAsGuest();
            NewFreeTextProject("To delete", "A page that the user will delete again.");
            Device.Back();
            ListView list = null;
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity && (list = (ListView)Device.Find("projects_listView")).Adapter?.Count > 0));
            Assert.Equal(new[] { "To delete" }, list.Rows.Select(r => r.FindViewById<TextView>(R.Id.tvProjectName).Text));

            Device.LongItem("projects_listView", 0);
            Device.PressDialog("2");
            Device.PressDialog("positive");

            Assert.True(Device.WaitFor(() => Device.LatestToast?.Text == "The project was deleted."));
            Assert.Equal(0, list.Adapter.Count);
        }
    }
}
