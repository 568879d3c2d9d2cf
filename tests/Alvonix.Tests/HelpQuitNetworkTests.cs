/*
 * Drives the app on a headless Device through help, quitting, network loss and uncaught errors.
 * Every test starts from SignIn, which boots the app once per process and marks the network as
 * connected. SignIn then closes all screens, deletes stored users, launches LaunchActivity as a
 * fresh task, taps the guest button and dismisses any popup on the projects screen. The shared
 * stub Server records support tickets and logged exceptions, and tests compare these before and
 * after an action. The collection attribute keeps these tests from running in parallel with the
 * other screen tests that share the one device.
 */
using System;
using System.Linq;
using Alvonix.Droid.Activities;
using Alvonix.Droid.Services.Player;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using Objects.Mobile;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;

namespace Alvonix.Tests
{
    /// <summary>
    /// Help (instructions, contact support, about), quitting, the network watcher and uncaught
    /// errors, as a user meets them from the start: a guest signs in first.
    /// </summary>
    [Collection("Device screens")]
    public class HelpQuitNetworkTests
    {
        /// <summary>
        /// A single stub server shared by all screen tests. Its ticket and exception lists
        /// therefore hold entries from earlier tests, which is why the tests count or filter them.
        /// </summary>
        static Stubs.Server.Server Server => Stubs.Server.Server.Shared;

        /// <summary>A new guest signs in from the login screen and lands on the projects screen.</summary>
        static ProjectsActivity SignIn()
        {
            Assert.NotNull(Server);
            // The app is booted only the first time. Later tests reuse the running process.
            if (Device.App == null)
                Device.Boot(typeof(Alvonix.Droid.AlvonixApp).Assembly);
            Device.SetConnected(true);
            AppStart.CloseAll();
            // Removing every stored MobileUser before MobileUser.Get(true) makes each test's guest
            // a new account.
            Eltadex.Xamarin.Instances.Database.Run(c => c.DeleteAll<MobileUser>());
            MobileUser.Get(true);
            var launch = new Intent(Device.App, typeof(LaunchActivity));
            // NewTask with ClearTask starts the login screen in a fresh task, so no earlier screen
            // stays underneath it.
            launch.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            Device.StartActivity(Device.App, launch, -1);
            // Waits for the guest button to exist, not just the activity, because tapping before
            // the view is inflated would find nothing.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is LaunchActivity shown && shown.FindViewById(R.Id.bLoginGuest) != null));
            Device.Tap("bLoginGuest");
            // Allows 20 seconds for the guest sign-in round trip. On failure, the assertion
            // message is the current screen dump.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity, 20000), Device.Screen());
            Device.Settle(500);
            // The projects screen may show a help popup after a pause. It is closed so later taps
            // reach the screen.
            if (Device.OpenDialog != null)
                Device.PressDialog("Close");
            return (ProjectsActivity)Device.CurrentActivity;
        }

        /// <summary>
        /// Returns the message of the open AlertDialog, or null when no dialog or a different kind
        /// of dialog is open.
        /// </summary>
        static string Shown() => (Device.OpenDialog as AlertDialog)?.Message;

        [Fact]
        public void HelpShowsInstructionsTakesATicketAndTellsTheVersionWithItsLinks()
        {
            SignIn();
            Device.PickMenu("Help");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is HelpActivity));
            var help = (HelpActivity)Device.CurrentActivity;
            // Waits for the instructions page to finish loading, which is shown by its WebView
            // title.
            Assert.True(Device.WaitFor(() => Device.Find("WebView") is WebView page && page.Title == "Alvonix - Instructions"));

            // Tab 2 holds the version and licence text, and tab 1 the support form.
            Device.Tab(2);
            Assert.Contains("Version " + Device.VersionName, ((TextView)Device.Find("tvInstalled")).Text);
            Assert.Contains("eula", ((TextView)Device.Find("tvEula")).Text);
            Device.Tap("tvEula");
            // Tapping the licence link opens it in a viewer, and Device.Viewed records the address
            // that was opened.
            Assert.Equal("http://www.reader-help.example/eula.html", Device.Viewed.Last());

            Device.Tab(1);
            // An invalid address is rejected first. Then a valid address with a too-short message
            // is rejected, and only a longer message is sent.
            Device.Type("evEmail", "not-an-address");
            Device.Type("evMessage", "The pages stop after the second one.");
            Device.PickMenu("Send");
            Assert.Equal(help.GetString(R.String.invalidEmail), Shown());
            Device.PressDialog("OK");
            Device.Type("evEmail", "ann@example.com");
            Device.Type("evMessage", "Stops.");
            Device.PickMenu("Send");
            Assert.Equal(help.GetString(R.String.messageMinimumLength), Shown());
            Device.PressDialog("OK");
            // Counting the tickets just before the valid send proves that exactly one new ticket
            // arrives.
            int tickets = Server.Tickets.Count;
            Device.Type("evMessage", "The pages stop after the second one.");
            Device.PickMenu("Send");

            Assert.True(Device.WaitFor(() => Shown() != null));
            var ticket = Server.Tickets.Last(t => t.Email == "ann@example.com");
            Assert.Equal(tickets + 1, Server.Tickets.Count);
            // The confirmation formats the new ticket's server id into the ticketOk string.
            Assert.Equal(string.Format(help.GetString(R.String.ticketOk), ticket.Id), Shown());
            Device.PressDialog("OK");
            // Confirming the ticket dialog finishes the help screen.
            Assert.True(Device.WaitFor(() => help.IsDestroyed));
        }

        [Fact]
        public void BackAsksBeforeQuittingAndYesClosesTheAppSignedOut()
        {
            var projects = SignIn();
            Device.Back();
            Assert.Equal(projects.GetString(R.String.exitConfirmMessage), Shown());
            Device.PressDialog("No");
            // Choosing No keeps the same projects activity instance in front.
            Assert.Same(projects, Device.CurrentActivity);

            Device.Back();
            Device.PressDialog("Yes");

            // Choosing Yes closes every screen, signs the user out and stops the media player
            // service.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity == null));
            Assert.False(MobileUser.Get().IsLoggedIn);
            Assert.Null(Device.GetService<MediaPlayerService>());
        }

        [Fact]
        public void ThePlayerNotificationsQuitActionQuits()
        {
            SignIn();
            var player = Device.GetService<MediaPlayerService>();
            // GoForeground runs on the main looper so that the player's notification exists before
            // its Quit action is pressed.
            Looper.MainLooper.Send(player.GoForeground);

            Device.PressNotification("Quit");

            Assert.True(Device.WaitFor(() => Device.CurrentActivity == null));
            Assert.False(MobileUser.Get().IsLoggedIn);
            // The shown-notification list is shared, so it is read under its lock. Quitting must
            // leave it empty.
            lock (NotificationManager.Shown)
                Assert.Empty(NotificationManager.Shown);
        }

        [Fact]
        public void LosingTheNetworkOffersSignOutOrWaitAndItsReturnHidesTheWaitOrOffersARestart()
        {
            var projects = SignIn();
            Device.Network(false);
            // Losing the network while signed in offers to sign out or to wait.
            Assert.Equal(projects.GetString(R.String.alert_msgSignOutOnMobileError), Shown());
            // Waiting shows a spinner only the network's return closes.
            Looper.MainLooper.Send(() => ((AlertDialog)Device.OpenDialog).Click(DialogButtonType.Negative));
            Assert.IsType<ProgressDialog>(Device.OpenDialog);
            Device.Network(true);
            // When the network returns, the spinner closes and no dialog is left.
            Assert.Null(Device.OpenDialog);

            Device.Network(false);
            // On the second loss, OK signs out. A new ProjectsActivity instance, not the old one,
            // comes to the front.
            Device.PressDialog("OK");
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity shown && shown != projects));
            Assert.False(MobileUser.Get().IsLoggedIn);
            Device.Network(true);
            // When the network returns after that sign-out, the app offers a restart, which the
            // test cancels.
            Assert.Equal(projects.GetString(R.String.alert_msgRestartApp), Shown());
            Device.PressDialog("Cancel");
        }

        [Fact]
        public void AnUncaughtErrorReachesTheServer()
        {
            SignIn();
            // A GUID-based marker makes this exception unique on the shared server, so Single
            // proves it was reported exactly once.
            var marker = "uncaught " + Guid.NewGuid().ToString("N");
            var image = Device.Find("projects_no_images_imageview");
            EventHandler fail = (s, e) => throw new InvalidOperationException(marker);
            image.Click += fail;
            try
            {
                // The handler's exception propagates out of the tap. ThrowsAny accepts it even if
                // it arrives wrapped in another exception type.
                Assert.ThrowsAny<Exception>(() => Device.Tap("projects_no_images_imageview"));
            }
            finally
            {
                // The failing handler is removed even if the assertion fails, so later taps on
                // this view work normally.
                image.Click -= fail;
            }

            var logged = Server.LoggedExceptions.Single(e => e.Message.Contains(marker));
            // The report carries the id of the guest who was signed in when the error happened.
            Assert.Equal(MobileUser.Get().Id, logged.UserId);
        }
    }
}
