/*
 * Entry screen that decides whether a user goes straight into the projects screen or first has to
 * log in or register, and passes any shared file or text on to ProjectsActivity. OnStart starts
 * the media player service and then either calls StartApp for a logged-in user or begins the login
 * process with the login fragment shown. Login and Register store the user through SetUserDetails,
 * fetch app settings and then call StartApp. StartApp runs a chain of steps: startup message,
 * store products, reading the launch intent, the update dialog, and finally ProjectsActivity as a
 * new task. Each path that reaches ProjectsActivity finishes this activity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;
using Objects;
using static Objects.Enums;
using Objects.Mobile;
using Alvonix.Droid.Fragments;
using Alvonix.Droid.Services.Player;
using Alvonix.Droid.Views;
using Alvonix.Objects;
using Alvonix.Objects.ProjectFile;
using SQLite;

namespace Alvonix.Droid.Activities
{
	[Activity (Label = "Alvonix", MainLauncher = true, Icon = "@drawable/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, AlwaysRetainTaskState = true)]
	[IntentFilter (new[] { Intent.ActionView, Intent.ActionSend }, Categories = new[] { Intent.CategoryDefault }, DataMimeTypes = new[] { "text/plain", "application/epub+zip", "application/x-mobipocket-ebook", "application/pdf", "application/vnd.openxmlformats-officedocument.wordprocessingml.document", "image/*" })]
	public class LaunchActivity : AlvonixActivity
	{
		// Set by ShowRegisterFragment and cleared by OnBackPressed, so Back from the register
		// screen returns to the login fragment instead of leaving the activity.
		private bool _isRegisterFragmentDisplayed = false;
		
        protected override int BannerViewId { get { return BANNER_OFF; } }
        // While true, the next OnStart only clears it and skips the user check, so coming back to
        // this activity does not restart login or the app.
        public bool IsRegisteringWithFacebook { get; set; }
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Login);
		}
		
		#region Login
		
		// Does nothing unless UI.IsValid; CommitAllowingStateLoss lets the replace go through even
		// if the activity state has already been saved.
		private void ShowLoginFragmnet ()
		{
			if (UI.IsValid) {
				SupportFragmentManager.BeginTransaction ().Replace (Resource.Id.loginFrame, new LoginFragment ()).CommitAllowingStateLoss ();
			}
		}
		
		// Online, it adds the AlvonixVersion header once, then logs in the stored user. With no
		// stored user it looks for legacy database credentials and logs in with isGetProjects set.
		// Offline, a stored user gets the offline path and no user gets a popup that closes the
		// app. If nothing is found online, the login fragment stays as the user's way in.
		private async void StartLoginProcess ()
		{
			MobileUser usr = MobileUser.Get ();
			if (Eltadex.Xamarin.Infrastructure.Network.IsNetworkAvailable (this)) {
				if (!Eltadex.Xamarin.Instances.Network.Headers.ContainsKey ("AlvonixVersion")) {
					Eltadex.Xamarin.Instances.Network.Headers.Add ("AlvonixVersion", Eltadex.Xamarin.Objects.AndroidApplication.AppVersionName);
				}
				if (usr != null) {
					Login (usr);
				} else {
					usr = await CheckIfUserIsUpgradingFromWebVersion ();
					if (usr != null)
						Login (usr, true);
				}
			} else {
				if (usr == null) {
					// show message box that there is no network available and that he should try later, and close when he clicks on OK
					ShowNoNetworkPopup (); 
				} else {
					LoginOffline ();
				}
			}
		}
		
		public override void OnBackPressed ()
		{
			if (_isRegisterFragmentDisplayed) {
				ShowLoginFragmnet ();
				_isRegisterFragmentDisplayed = false;
			} else {
				base.OnBackPressed ();
			}
		}
		
		/// <summary>
		/// Shown when there is no network and no local user to sign in offline with; OK closes the
		/// app, since nothing can be done until the network is back.
		/// </summary>
		private void ShowNoNetworkPopup ()
		{
			Eltadex.Xamarin.Controls.Alert.Message (this, GetString (Resource.String.alert), "There is no network connection. Please try again later.", GetString (Resource.String.ok), (s, e) => Finish ());
		}
		
		public void ShowRegisterFragment ()
		{
			SupportFragmentManager.BeginTransaction ().Replace (Resource.Id.loginFrame, new RegisterFragment ()).Commit ();      
			_isRegisterFragmentDisplayed = true;
		}
		
		// Loads cached settings and sets IsLoggedIn to false on the current user, so a later
		// OnStart takes the login path again before the projects screen opens.
		private async void LoginOffline ()
		{
			using (var toast = Toast.MakeText (this, Resource.String.offlineLogin, ToastLength.Long))
				toast.Show ();
			await AppSettings.GetAsync ();
			MobileUser.Get ().IsLoggedIn = false;
			ProjectsActivity.StartAsNewTask (this);
			Finish ();
		}
		
        // The service is started on every start. The user check then picks StartApp for a
        // logged-in user, or login plus the login fragment otherwise.
        protected override void OnStart ()
        {
            base.OnStart ();
			using (var serviceIntent = new Intent (ApplicationContext, typeof(MediaPlayerService)))
				StartService (serviceIntent);
			if (IsRegisteringWithFacebook) {
				IsRegisteringWithFacebook = false;
			} else {
				var user = MobileUser.Get ();
				if (user != null && user.IsLoggedIn) {
					StartApp ();
				} else {
					StartLoginProcess ();
					ShowLoginFragmnet ();
				}
			}
        }
		
        public override bool OnCreateOptionsMenu (IMenu menu)
		{
			return true;
		}
		
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			// Only this request code is handled here: a cancelled result shows the license toast,
			// and every other code goes to the base class.
			if (requestCode == 2821) {
				if (resultCode == Result.Canceled) {
					using (var toast = Toast.MakeText (this, GetString (Resource.String.googleLicense), ToastLength.Long))
						toast.Show ();
				}
			} else {
				base.OnActivityResult (requestCode, resultCode, data);
			}
		}
		
        public void RegisterWithFacebook ()
        {
            var usr = Alvonix.Objects.Utils.GetMobileUserFromFacebook ();
            if (usr != null) {
				Register (usr);
            }
        }
		
		// The loading overlay stays up on success and is hidden only on failure, where the login
		// result is turned into a message. isGetProjects is true only for users found by the
		// legacy database scan, so their projects are pulled from the server before StartApp.
		public async void Login (MobileUser usr, bool isGetProjects = false)
		{
			UI.ShowLoading ("Loading", "Please wait...");
            var response = await usr.Login ();
            if (response.Key == UserLoginResults.Ok) { 
				usr = response.Value;               
                await SetUserDetails (usr);
				await AppSettings.GetAppSettings (Eltadex.Xamarin.Objects.AndroidApplication.AppVersionName, Eltadex.Xamarin.Objects.AndroidApplication.AppVersionCode, false);
				if (isGetProjects) {
					await GetOldProjects (usr);
				}
				StartApp ();
			} else {
				UI.HideLoading ();
				HandleUserLoginError (response.Key);
			}
		}
		
		private async Task GetOldProjects (MobileUser usr)
		{
			UI.ShowLoading ("Loading", GetString (Resource.String.getOldProjects));
			await usr.GetAllProjectsFromServer ();

		}
		
		// The server request is started before the local tables are wiped, so the two overlap. All
		// stored user, settings, rating and app-settings rows are deleted whether or not
		// registration then succeeds. A null response is reported as RequestError. On success, the
		// app starts only from the purchase-restore callback.
		public async void Register (MobileUser usr)
		{
			UI.ShowLoading ("Loading", "Please wait...");
			var response = usr.Register ();
			await Eltadex.Xamarin.Instances.Database.RunAsync ((c) => {
				c.DeleteAll<MobileUser> ();
				c.DeleteAll<MobileUserSettings> ();
				c.DeleteAll<Rating> ();
				c.DeleteAll<AppSettings> ();
			});
			var serverResponse = await response;
			if (serverResponse != null && serverResponse.Results == UserCreationResults.OK) {
				usr = serverResponse.Data;
				await SetUserDetails (usr);
				if (serverResponse.Data.LoginMethod == global::Objects.Enums.LoginMethod.Facebook) {
					await GetOldProjects (usr);
				}
				await AppSettings.GetAppSettings (Eltadex.Xamarin.Objects.AndroidApplication.AppVersionName, Eltadex.Xamarin.Objects.AndroidApplication.AppVersionCode, true);
				MobileStoreActions.RestorePurcahses (this, StartApp);
			} else {
				UI.HideLoading ();
				HandleUserCreationError (serverResponse == null ? UserCreationResults.RequestError : serverResponse.Results);
			}
		}
		
		// With no version difference, onDone runs at once. A revision-only difference adds a Later
		// button that calls onDone. Any larger difference has only the download button, so onDone
		// is never reached from the dialog.
		private void ShowNewerVersionDialogIfNeeded (Action onDone)
		{
			var diff = AppSettings.DiffrenceFromLatestVersion (Eltadex.Xamarin.Objects.AndroidApplication.AppVersionName);
			if (diff != AppSettings.VersionPart.None) {
				var view = new AlvonixDialogView (this);
				view.SetTitle (Resource.String.updateAvailable);
				view.SetPositiveButton (Resource.String.download, () => Alvonix.Objects.Utils.ShowAppOnMarket (this));
				if (diff == AppSettings.VersionPart.Revision) {
					view.SetContent (Resource.String.updateDescription, false);
					view.SetNegativeButton (Resource.String.later, onDone);
				} else {
					view.SetContent (Resource.String.majorUpdateDescription, false);
				}
				view.ShowAsDialog (false);
			} else {
				onDone ();
			}
		}
		
		// The returned task tells StartApp whether to continue. It is true when there is no valid
		// message. With Online, it stays pending until Close is tapped and then becomes true. With
		// None and Offline it is already false; Close then exits the process or runs LoginOffline.
		// Any exception is logged and treated as true.
		private Task<bool> ShowStartupMessage ()
		{
			try {
				Action onOk = null;
				if (!StartupMessage.IsValid (AppSettings.Message, Eltadex.Xamarin.Objects.AndroidApplication.AppVersionCode)) {
					return Task<bool>.Factory.StartNew (() => {
						return true;
					});
				}
				var tcs = new TaskCompletionSource<bool> ();
				var view = new AlvonixDialogView (this);
				view.SetTitle (AppSettings.Message.Title);
				view.SetContent (AppSettings.Message.Message, false);
				switch (AppSettings.Message.Continuation) {
				case StartupMessage.ContinuationMode.None:
					view.SetPositiveButton (Resource.String.close, () => {
						Finish ();
						System.Environment.Exit (0);
					});
					tcs.SetResult (false);
					break;
				case StartupMessage.ContinuationMode.Online:
					view.SetPositiveButton (Resource.String.close, onOk = () => tcs.SetResult (true));
					break;
				case StartupMessage.ContinuationMode.Offline:
					tcs.SetResult (false);
					view.SetPositiveButton (Resource.String.close, LoginOffline);
					break;
				}
				view.ShowAsDialog (false);
				return tcs.Task;
			} catch (Exception e) {
				AlvonixApp.LogExceptionOnServer (e, "appsettings null: " + (AppSettings == null));
				return Task<bool>.Factory.StartNew(() => {
					return true;
				});
			}
		}
		
		// Starts the user-settings download first so that it runs while the dialogs are shown. A
		// false startup result stops here, and an exception from it is ignored so the app still
		// starts.
		private async void StartApp ()
		{
			try {
				if (false == await ShowStartupMessage ())
					return;
			} catch {
				// To continue if ShowStartupMessage failed for some reason
			}
            var taskUserSettings = MobileUserSettings.GetDefaultSettingsFromServer ();
            
            SetNonDefaultLocale (null);
			MobileStoreActions.InitiateProducts (this, AppSettings.Store, () => {
				var source = GetProjectFileSourceFromIntent ();
				ShowNewerVersionDialogIfNeeded (async delegate {
					// Errors from reading the intent are swallowed here; the IsFaulted checks
					// below then fall back to a null source.
					try { await source; } catch { }
					await taskUserSettings;
					if (!source.IsFaulted && source.Result != null && source.Result.Type == ProjectFileSource.SourceType.GoogleDrive) {
						GetFromGoogleDrive (source.Result);
					} else {
						// AppSettings is written to the disk cache only on this path; the Google
						// Drive path skips it.
						Eltadex.Xamarin.Objects.DiskCache.Add ("AppSettings", AppSettings);
						ProjectsActivity.StartAsNewTask (this, source.IsFaulted ? null : source.Result);
						Finish ();
					}
				});
			});
		}
		
		// Once authentication completes, the file metadata and the download are fetched on a
		// background thread, each with a blocking Wait. The file's title and local path are stored
		// on the source only if both steps succeed. Back on the UI thread, a failure shows a
		// toast, but ProjectsActivity still opens with the source.
		private void GetFromGoogleDrive (ProjectFileSource source)
		{
			var gSource = (GoogleDriveSource)source;
			var auther = Alvonix.Objects.Utils.GetGoogleAuthenticator ();
			auther.Completed += delegate {
				Task.Factory.StartNew (() => {
					var driveService = new Google.Apis.Drive.v2.DriveService (auther);
					var isFailedToGetFile = false;
					var file = Google.Apis.Util.DriveUtils.GetFile (driveService, gSource.FileId, auther);
					file.Wait ();
					if (file.IsFaulted || file.IsCanceled || file.Exception != null || file.Result == null) {
						isFailedToGetFile = true;
					} else {
						var result = Google.Apis.Util.DriveUtils.Download (file.Result, auther, Eltadex.Xamarin.Instances.FileSystem.Temp.FullName, "");
						result.Wait ();
						if (result.IsFaulted || result.IsCanceled || result.Exception != null || result.Result == null) {
							isFailedToGetFile = true;
						} else {
							gSource.SetName (file.Result.Title);
							gSource.SetValue (result.Result);
						}
					}
					RunOnUiThread (() => {
						if (isFailedToGetFile) {
							using (var toast = Toast.MakeText(this, Resource.String.failDownload, ToastLength.Long)) {
								toast.Show();
							}
						}
						ProjectsActivity.StartAsNewTask (this, source);
						Finish ();	
					});
				});
			};
			auther.GetAccessToken (this);
		}
		
		#endregion
		
		#region Entering app
		
		// Searches every *.db file under the parent of the app's files directory. The first
		// database that has a Facebook_Friends table supplies the email and password from its User
		// table. Files that fail to open or query are skipped. A user is returned only when both
		// values are non-empty.
		private Task<MobileUser> CheckIfUserIsUpgradingFromWebVersion ()
		{
			return Task<MobileUser>.Factory.StartNew (() => {
				string appLocationPath;
				using (var context = new ContextWrapper(this))
					appLocationPath = context.FilesDir.Parent;
				var userEmail = string.Empty;
				var userPassword = string.Empty;
				foreach (var file in Directory.EnumerateFiles(appLocationPath, "*.db", SearchOption.AllDirectories)) {
					try {
						using (var db = new Eltadex.Xamarin.Base.SQLite.Database(file)) {
							if (db.Run<List<SQLiteConnection.ColumnInfo>> ((c) => c.GetTableInfo ("Facebook_Friends")).Count > 0) {
								userEmail = db.Run<string>((c) => c.ExecuteScalar<string>("select Email from User"));
								userPassword = db.Run<string>((c) => c.ExecuteScalar<string>("select Password from User"));
								break;
							}
						}
					} catch {}
				}
				if (string.IsNullOrEmpty (userEmail) || string.IsNullOrEmpty (userPassword)) {
					return null;
				} else {
					var usr = new MobileUser () {
						Email = userEmail,
						Password = userPassword
					};
					return usr;
				}
			});
		}
		
		// True only for an intent with a MIME type whose action is view, send or the Drive open
		// action.
		private bool DoesContainProjectFile ()
		{
			return !string.IsNullOrEmpty (Intent.Type) && (Intent.Action == Intent.ActionView || Intent.Action == Intent.ActionSend || Intent.Action == "com.google.android.apps.drive.DRIVE_OPEN");
		}
		
		private async Task<ProjectFileSource> GetProjectFileSourceFromIntent ()
		{
			ProjectFileSource source = null;
			if (DoesContainProjectFile ()) {
				if (Intent.Action == "com.google.android.apps.drive.DRIVE_OPEN") {
					source = ProjectFileSource.Create (ProjectFileSource.SourceType.GoogleDrive);
					((GoogleDriveSource)source).FileId = Intent.GetStringExtra ("resourceId");
				} else {
					switch (Intent.Type) {
					case "text/plain":
						source = ProjectFileSource.Create (ProjectFileSource.SourceType.FreeText);
						source.SetValue (Intent.GetStringExtra (Intent.ExtraText));
						return source;
					case "application/epub+zip":
					case "application/x-mobipocket-ebook":
					case "application/pdf":
					case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
						source = ProjectFileSource.Create (ProjectFileSource.SourceType.File);
						break;
					default:
						source = ProjectFileSource.Create (ProjectFileSource.SourceType.Gallery);
						break;
					}
					// A view intent carries its URI in Data, while a send intent carries it in the
					// EXTRA_STREAM parcelable.
					var uri = Intent.Action == Intent.ActionView ? Intent.Data : Android.Net.Uri.Parse (Intent.GetParcelableExtra(Intent.ExtraStream).ToString());
					string path = uri.GetRealPath (ContentResolver);
					/// If the file comes from another app we have to save it ourselves
					await Task.Factory.StartNew (() => {
						if (string.IsNullOrEmpty (path) || path.Contains("://")) {
							var fileName = System.IO.Path.GetFileName (uri.GetFileName (ContentResolver));
							path = System.IO.Path.Combine (Eltadex.Xamarin.Instances.FileSystem.Temp.FullName, fileName);
							File.WriteAllBytes (path, ContentResolver.OpenInputStream (uri).ReadFully ());
						}
					});
					source.SetValue (path);
				}
			}
			return source;
		}
		
		// Marks the user as logged in and sets the request headers before saving, so the saved
		// record and later requests match the login.
		private async Task SetUserDetails (MobileUser usr)
		{
			usr.IsLoggedIn = true;
			Alvonix.Objects.Utils.SetRequestHeaders (usr, Platform.Android, true);
			await usr.Save ();
		}

		// A result not listed below leaves the message empty, but the alert is still shown.
		private void HandleUserCreationError (UserCreationResults userCreationResults)
		{
			var message = string.Empty;
			switch (userCreationResults) {
			case UserCreationResults.RequestError:
				message = GetString (Resource.String.requestError);
				break;
			case UserCreationResults.NotAllowed:
				message = GetString (Resource.String.loginNotAllowed);
				break;
			case UserCreationResults.EmailExists:
				message = GetString (Resource.String.userEmailExists);
				break;
			}
			Eltadex.Xamarin.Controls.Alert.Message (this, "", message, "OK", null);
		}
		
		// Only InvalidUser and Locked get text; any other failure shows an alert with an empty
		// message.
		private void HandleUserLoginError (UserLoginResults userLoginResults)
		{
			var message = string.Empty;
			switch (userLoginResults) {
			case UserLoginResults.InvalidUser:
				message = GetString (Resource.String.invalidUsernameOrPassword);
				break;
			case UserLoginResults.Locked:
				message = GetString (Resource.String.accountLocked);
				break;
			}
			Eltadex.Xamarin.Controls.Alert.Message (this, "", message, "OK", null);
		}

		#endregion
	}
}
