/*
 * Drives the booted headless device through the app's sign-in screens and checks which screen each
 * path reaches and what user is stored locally. Every test starts through Start, which closes all
 * screens, optionally deletes the local MobileUser rows, sets the network and launches. Dispose
 * then turns the network back on so the next test in the shared collection starts from the same
 * state. Accounts are registered through the shared server object before launch. Tests that change
 * its app settings restore them in finally, so later starts see the usual values.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Alvonix.Droid.Activities;
using Objects.Mobile;
using Xunit;
using Device = Android.Headless.Device;
using static Objects.Enums;

namespace Alvonix.Tests
{
    /// <summary>
    /// Signing in, as a new user tries it on the device against the server stand-in: e-mail,
    /// registration, guest, Facebook, offline, the upgrade import, what startup shows, a file handed
    /// to the app, and going online.
    /// </summary>
    [Collection("Device screens")]
    public class SignInTests : IDisposable
    {
        /// <summary>The app ends as its process would: no screen left, and the stored user no longer signed in.</summary>
        public void Dispose()
        {
            // Screens are closed before the network comes back, because restoring the network
            // while an offline screen is open brings up a restart dialog, as
            // GoOnlineRestartsIntoTheLoginFlow shows.
            Close();
            Device.SetConnected(true);
            MobileUser.Get(true);
        }

        /// <summary>
        /// Returns the shared server and boots the app only when Device.App is still null, so only
        /// the first caller in a run pays for the boot.
        /// </summary>
        static Stubs.Server.Server Booted()
        {
            var server = Stubs.Server.Server.Shared;
            if (Device.App == null)
                Device.Boot(typeof(Alvonix.Droid.AlvonixApp).Assembly);
            return server;
        }

        static string NewEmail()
        {
            // Ten hex characters of a fresh Guid keep each address unique across tests and
            // repeated runs, so registering never hits the taken-email case by accident.
            return "u" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@mail.example";
        }

        /// <summary>Every screen of the app is closed.</summary>
        static void Close()
        {
            Booted();
            AppStart.CloseAll();
            // Fails here if any screen survived CloseAll, before the next launch could stack on
            // it.
            Assert.Null(Device.CurrentActivity);
        }

        /// <summary>The app is closed, the local user removed (unless kept), the network set, and the user taps the app's icon.</summary>
        static void Start(bool network = true, bool keepUser = false)
        {
            Close();
            // keepUser lets a test relaunch as the user it just signed in; GoInOffline uses this
            // to reach the offline path.
            if (!keepUser)
                Eltadex.Xamarin.Instances.Database.Run(c => c.DeleteAll<MobileUser>());
            MobileUser.Get(true);
            // The network is set before Launch because startup decides between login, offline
            // entry and the no-network popup.
            Device.SetConnected(network);
            Device.Launch();
            Device.Settle();
        }

        /// <summary>Waits until the screen shows the text.</summary>
        static bool Shows(string text)
        {
            // 150 tries at 100 ms give about 15 seconds, the same limit OnProjects uses; it
            // returns false instead of throwing, so callers assert on it.
            for (int i = 0; i < 150; i++)
            {
                if (Device.Screen().Contains(text))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        static bool OnProjects()
        {
            return Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity, 15000);
        }

        static MobileUser RegisterOnServer(string email, string password)
        {
            Booted();
            // Blocks on Result until the server answers; the response carries both the creation
            // outcome and the created user.
            var response = new MobileUser { Email = email, Password = password, LoginMethod = LoginMethod.Normal, FirstName = "", LastName = "" }.Register().Result;
            // Any outcome other than OK fails the test here instead of later at the login screen.
            Assert.Equal(UserCreationResults.OK, response.Results);
            return response.Data;
        }

        [Fact]
        public void EmailLoginOpensTheProjectsScreen()
        {
            var email = NewEmail();
            RegisterOnServer(email, "secret1");
            // Start comes after registering, so the account already exists on the server when the
            // app launches.
            Start();

            Device.Type("etLoginEmail", email);
            Device.Type("etLoginPassword", "secret1");
            Device.Tap("bLogin");

            Assert.True(OnProjects());
            // Both checks read the locally stored user, so the login must have saved it and marked
            // it logged in.
            Assert.Equal(email, MobileUser.Get().Email);
            Assert.True(MobileUser.Get().IsLoggedIn);
        }

        [Fact]
        public void AMalformedEmailIsRefusedAndAWrongPasswordOrNoNetworkShowsTheAppsError()
        {
            var email = NewEmail();
            RegisterOnServer(email, "secret1");
            Start();

            Device.Type("etLoginEmail", "not-an-email");
            Device.Type("etLoginPassword", "secret1");
            Device.Tap("bLogin");
            // A malformed address gets the generic failure text, not the wrong-password text, so
            // the two asserts tell the cases apart.
            Assert.True(Shows("Login failed. Please check your email and password."));
            Device.PressDialog("OK");

            Device.Type("etLoginEmail", email);
            Device.Type("etLoginPassword", "wrong");
            Device.Tap("bLogin");
            Assert.True(Shows("Wrong email or password."));
            // A refused login keeps the launch screen and stores no user.
            Assert.IsType<LaunchActivity>(Device.CurrentActivity);
            Assert.Null(MobileUser.Get());

            // With the network off the right password gets no answer: the app's alert for a failed login.
            Device.PressDialog("OK");
            Device.Network(false);
            // Only the password is typed again; the email is left from the previous attempt.
            Device.Type("etLoginPassword", "secret1");
            Device.Tap("bLogin");
            // The alert with an empty message is what separates this case from the two errors with
            // text above.
            Assert.True(Device.WaitFor(() => Device.OpenDialog is Android.App.AlertDialog alert && string.IsNullOrEmpty(alert.Message)));
            Assert.Null(MobileUser.Get());
        }

        [Fact]
        public void RegistrationChecksItsFieldsOpensTheProjectsScreenAndRefusesATakenEmail()
        {
            var email = NewEmail();
            // The same address is used twice: the first pass registers it, and the second must
            // find it taken, so the order false then true matters.
            foreach (var taken in new[] { false, true })
            {
                Start();
                Device.Tap("bGotoRegister");
                // Only the first pass taps Send on the empty form to reach the address check.
                if (!taken)
                {
                    Device.Tap("Send");
                    Assert.True(Shows("Please enter a valid email address."));
                    Device.PressDialog("OK");
                }
                Device.Type("Email", email);
                Device.Type("Password", "pw12345");
                Device.Tap("Send");
                if (taken)
                {
                    // A taken address leaves the user on the launch screen.
                    Assert.True(Shows("An account with this email already exists."));
                    Assert.IsType<LaunchActivity>(Device.CurrentActivity);
                }
                else
                {
                    Assert.True(OnProjects());
                    Assert.Equal(email, MobileUser.Get().Email);
                }
            }
        }

        [Fact]
        public void AGuestLandsOnTheProjectsScreen()
        {
            Start();

            Device.Tap("bLoginGuest");

            Assert.True(OnProjects());
            Assert.Equal(LoginMethod.Guest, MobileUser.Get().LoginMethod);
            // Guest addresses are generated, so only their suffix is checked.
            Assert.EndsWith("@guests.example", MobileUser.Get().Email);
        }

        [Fact]
        public void FacebookSignsInWithTheFacebookAccount()
        {
            Start();

            Device.Tap("bLoginFacebook");

            Assert.True(OnProjects());
            Assert.Equal(LoginMethod.Facebook, MobileUser.Get().LoginMethod);
            // FacebookId is a decimal while the test user's id is a string, hence the parse.
            Assert.Equal(decimal.Parse((string)Facebook.FacebookClient.TestUser["id"]), MobileUser.Get().FacebookId);
            // The account registers with the Facebook profile's names, gender and birthday.
            var user = MobileUser.Get();
            // Only the date part of DateOfBirth is compared, so a stored time of day cannot fail
            // the check.
            Assert.Equal(new object[] { "Test", "User", false, new DateTime(1990, 7, 15) }, new object[] { user.FirstName, user.LastName, user.Gender, user.DateOfBirth.Date });
        }

        /// <summary>A guest signs in, leaves the app, and starts it again with the network off.</summary>
        static void GoInOffline()
        {
            Start();
            Device.Tap("bLoginGuest");
            Assert.True(OnProjects());
            // Toasts accumulate over the whole run, so the count taken here limits the check to
            // toasts shown by the second start.
            int toasts = Device.Toasts.Count;
            Start(network: false, keepUser: true);
            Assert.True(OnProjects());
            Assert.Contains(Device.Toasts.Skip(toasts), t => t.Text == "No network. Alvonix works offline.");
            // With no network the stored guest still reaches the projects screen, but is not
            // logged in.
            Assert.False(MobileUser.Get().IsLoggedIn);
        }

        [Fact]
        public void AKnownUserGoesInOfflineMarkedLoggedOut()
        {
            GoInOffline();
            // This menu item is the one GoOnlineRestartsIntoTheLoginFlow later picks.
            Assert.Contains(Device.MenuItems(), i => i.TitleFormatted == "Go online");
        }

        [Fact]
        public void WithNoUserAndNoNetworkThePopupClosesTheApp()
        {
            Start(network: false);
            Assert.True(Shows("There is no network connection."));
            Device.PressDialog("OK");
            // No current activity means the popup's OK closed every screen of the app.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity == null));
        }

        [Fact]
        public void GoOnlineRestartsIntoTheLoginFlow()
        {
            GoInOffline();
            Device.SetConnected(true);
            // The network coming back offers a restart too; the user declines and uses the menu.
            Assert.True(Shows("The network is back."));
            // The negative button declines the restart, so that the menu path is the one under
            // test.
            Device.PressDialog("negative");

            Device.PickMenu("Go online");

            // Both conditions are needed, since the offline start already showed projects while
            // logged out.
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectsActivity && MobileUser.Get().IsLoggedIn, 15000));
        }

        [Fact]
        public void AnOlderInstallsDatabaseSignsItsUserInAndPullsTheirProjects()
        {
            var email = NewEmail();
            var user = RegisterOnServer(email, "oldpass");
            // Requests are signed as this user, so the Save below creates the project under their
            // account on the server.
            Alvonix.Objects.Utils.SetRequestHeaders(user, Platform.Android, true);
            var project = new MobileProject { Name = "Notes from the web version" }.Save().Result;
            Assert.True(project.Id > 0);
            // Local projects are wiped, so the later check can pass only if the project was pulled
            // from the server.
            Eltadex.Xamarin.Instances.Database.Run(c => c.DeleteAll<MobileProject>());
            // The file goes into the databases folder beside FilesDir under a unique web- name.
            // Its tables follow the older install's layout: a User row with email and password,
            // and a Facebook_Friends table.
            var old = Path.Combine(Android.App.Application.Context.FilesDir.Parent, "databases", "web-" + Guid.NewGuid().ToString("N") + ".db");
            Directory.CreateDirectory(Path.GetDirectoryName(old));
            // Disposing the connection closes the file before the app opens it.
            using (var db = new SQLite.SQLiteConnection(old))
            {
                db.Execute("create table User (Id integer, Email text, Password text)");
                db.Execute("insert into User values (1, ?, ?)", email, "oldpass");
                db.Execute("create table Facebook_Friends (Id integer, Name text)");
            }
            try
            {
                // Start deletes the MobileUser rows, so the sign-in can only come from the older
                // database.
                Start();

                Assert.True(OnProjects());
                Assert.Equal(email, MobileUser.Get().Email);
                Assert.Contains(MobileProject.GetAllProjects().Result, p => p.Id == project.Id && p.Name == project.Name);
            }
            finally
            {
                // Removing the file and the pulled projects keeps later tests from seeing either.
                File.Delete(old);
                Close();
                Eltadex.Xamarin.Instances.Database.Run(c => c.DeleteAll<MobileProject>());
            }
        }

        [Fact]
        public void TheStartupMessageStopsOrContinuesStartupByItsMode()
        {
            try
            {
                // Online and Offline must come before None, because None stops startup and the
                // loop breaks there.
                foreach (var mode in new[] { StartupMessage.ContinuationMode.Online, StartupMessage.ContinuationMode.Offline, StartupMessage.ContinuationMode.None })
                {
                    // The 0 to 1000 version range is set so the installed app falls inside it.
                    Booted().SetAppSetting("Message", new StartupMessage { IsEnabled = true, Title = "Notice", Message = "Mode " + mode, Continuation = mode, MinVersion = 0, MaxVersion = 1000 });
                    Start();
                    Device.Tap("bLoginGuest");
                    // Each pass's text names its own mode, so a message left over from the
                    // previous pass cannot satisfy the wait.
                    Assert.True(Shows("Mode " + mode));
                    if (mode == StartupMessage.ContinuationMode.None)
                    {
                        // Its only button ends the process; startup stays stopped behind it.
                        Device.Wait(500);
                        Assert.IsType<LaunchActivity>(Device.CurrentActivity);
                        break;
                    }
                    Device.PressDialog("Close");
                    Assert.True(OnProjects());
                    // After Close, Online continues logged in and Offline continues logged out;
                    // both reach the projects screen.
                    Assert.Equal(mode == StartupMessage.ContinuationMode.Online, MobileUser.Get().IsLoggedIn);
                }
            }
            finally
            {
                // Resets to a message that only sets Online continuation, without IsEnabled, so
                // later starts are not stopped.
                Booted().SetAppSetting("Message", new StartupMessage { Continuation = StartupMessage.ContinuationMode.Online });
            }
        }

        [Fact]
        public void ANewerVersionOnTheServerShowsTheUpdateDialog()
        {
            try
            {
                Booted().SetAppSetting("LatestAppVersion", "1.0.1");
                Start();
                Device.Tap("bLoginGuest");
                Assert.True(Shows("Update available"));
                // Viewed records every URI opened during the run, so only the entries after this
                // count are checked.
                int viewed = Device.Viewed.Count;
                Device.PressDialog("Download");
                Assert.Contains("market://details?id=org.apache.cordova.Alvonix", Device.Viewed.Skip(viewed));

                // A second start covers the other button: Later dismisses the dialog and startup
                // goes on to the projects screen.
                Start();
                Device.Tap("bLoginGuest");
                Assert.True(Shows("Update available"));
                Device.PressDialog("Later");
                Assert.True(OnProjects());
            }
            finally
            {
                Booted().SetAppSetting("LatestAppVersion", "1.0.0");
            }
        }

        [Fact]
        public void AFileHandedToTheAppOpensAsANewPageSource()
        {
            Start();
            Device.Tap("bLoginGuest");
            Assert.True(OnProjects());
            var file = Path.Combine(Path.GetTempPath(), "shared-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "A letter handed over by the mail app, to be read aloud.");
            try
            {
                Device.Share(file);

                Assert.True(Device.WaitFor(() => Device.CurrentActivity is ProjectDetailsActivity, 15000));
                Assert.True(Shows("A letter handed over"));

                // The file is handled once: Back from its new project shows the projects list.
                Device.Back();
                Assert.True(OnProjects());
                // Waiting and checking again catches a late second handling of the file that would
                // reopen its project screen.
                Device.Settle(1000);
                Assert.IsType<ProjectsActivity>(Device.CurrentActivity);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
