/*
 * Lets the user supply the content of a project file from one kind of source and returns it to the
 * calling activity: Google Drive, a local file, a URL, the camera, the gallery or typed free text.
 * Start launches the activity for a result with the source object in the intent, and OnCreate
 * recovers that object from the intent or the saved bundle. InitiateSource then shows the UI that
 * matches the source Type. Dialogs, pickers, the Done menu item and OnActivityResult hand the
 * chosen value to EndWithResult, which stores it in the shared _source and finishes. The result is
 * Ok with the source attached, or Canceled.
 */
using System;
using System.Linq;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Controls.Fragments;
using Eltadex.Xamarin.Infrastructure;
using static Eltadex.Xamarin.Instances;
using Alvonix.Droid.Views;
using Xamarin.Media;
using global::Objects.Mobile;
using Google.Apis.Util;
using Google.Apis.Authentication.OAuth2;
using Alvonix.Objects;
using Alvonix.Objects.ProjectFile;
using Google.Apis.Drive.v2;
using Google.Apis.Drive.v2.UI;
using Google.Apis.Drive.v2.Data;

namespace Alvonix.Droid.Activities
{
    [Activity(Icon = "@drawable/Icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProjectFileSourceActivity : AlvonixActivity
    {        
        #region - Consts -
        /// <summary>
        /// Shared by the camera and gallery branches; OnActivityResult matches on it before reading
        /// the returned media file.
        /// </summary>
        const int PICTURE_SOURCE_REQUEST_CODE = 769;
        #endregion
        #region - Members -
        /// <summary>
        /// The source being filled in. OnCreate sets it and OnSaveInstanceState saves it. Its Type
        /// drives InitiateSource, the options menu and the back handling, and EndWithResult writes
        /// the chosen value into it.
        /// </summary>
        Alvonix.Objects.ProjectFile.ProjectFileSource _source;
        /// <summary>
        /// Assigned only in the File branch of InitiateSource, so it stays null for the other
        /// source types; Dispose checks for that.
        /// </summary>
        FileListFragment _filesFragment;
        #endregion
        #region - Properties -
        protected override int BannerViewId
        {
            // No banner is shown on this screen.
            get { return BANNER_OFF; }
        }
        #endregion
        #region - Classmethods -
        /// <summary>
        /// The caller gets the filled source back in its own OnActivityResult under requestCode.
        /// The using block disposes only the managed intent wrapper, after StartActivityForResult
        /// has already handed the intent to Android.
        /// </summary>
        public static void Start(Activity act, Alvonix.Objects.ProjectFile.ProjectFileSource source, int requestCode)
        {
            using (var intent = new Intent(act, typeof(ProjectFileSourceActivity)))
            {
                intent.SetFlags(ActivityFlags.ExcludeFromRecents);
                intent.SetDataObject(source);
                act.StartActivityForResult(intent, requestCode);
            }
        }
        #endregion
        #region - Activity methods -
        protected override void OnCreate(Bundle bundle)
        {
            // The base call must run first so that SupportActionBar and the layout are ready for
            // the steps below.
            base.OnCreate(bundle);
            // Sets back button
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // Set layout
            SetContentView(Resource.Layout.activity_projectfile_source);
            // Check for intent
            if ((_source = this.Intent.GetDataObject<Alvonix.Objects.ProjectFile.ProjectFileSource>()) != null ||
                (_source = ProjectFileSource.Unpack(bundle)) != null)
            {
                // The intent is checked first, and the bundle is used only when the intent carries
                // no source. On recreation InitiateSource runs again, so the picker, dialog or
                // text field is shown afresh.
                InitiateSource();
            }
            else
            {
                // With no source found, EndWithResult sees a null _source, sets Canceled and
                // finishes.
                EndWithResult(string.Empty);
            }
        }
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Writes _source into the bundle so that ProjectFileSource.Unpack in OnCreate can
            // restore it.
            ProjectFileSource.Pack(ref outState, _source);
        }
        #region - Menu -
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Only free text needs an explicit Done action; its item id 1 is what
            // OnOptionsItemSelected tests for.
            if (_source.Type == global::Alvonix.Objects.ProjectFile.ProjectFileSource.SourceType.FreeText)
            {
                menu.Add(1, 1, 1, Resource.String.done).SetIcon(Android.Resource.Drawable.IcMenuSave)
                    .SetShowAsAction(ShowAsAction.WithText | ShowAsAction.Always);
            }
            // Returning true lets the menu display even when no item was added.
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == 1)
            {
                // Reads the text field that InitiateSource made visible for the FreeText type.
                var txtFreeText = FindViewById<EditText>(Resource.Id.txt_free_text).Text;
                // When the text is rejected, the toast names the minimum length that SetValue checks.
                if (!_source.SetValue(txtFreeText))
                {
                    using (var toast = Toast.MakeText(this,
                        string.Format(GetString(Resource.String.projectfilesource_min_text_length), FreeTextSource.MIN_TEXT_LENGTH), ToastLength.Long))
                    {
                        toast.Show();
                    }
                }
                else
                {
                    // SetValue has already accepted this text; EndWithResult calls SetValue again
                    // with the same value before it returns Ok.
                    EndWithResult(_source.Value);
                }
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                // The Up arrow goes through OnBackPressed, so a Url source ends through
                // EndWithResult there as well.
                OnBackPressed();
            }
            // Every item, including unhandled ones, is disposed and reported as handled.
            item.Dispose();
            return true; 
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // The file list fragment exists only for File sources, hence the null check before
            // disposing it.
            if (_filesFragment != null) _filesFragment.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region - Private methods -        
        private void EndWithResult(string data)
        {
            // Closes the soft keyboard left open by the free text field or the text dialogs before
            // the activity finishes.
            this.HideKeyboard();
            using (var intent = new Intent())
            {
                // The result is Ok only when a source exists and SetValue accepts data. Failure
                // paths pass string.Empty, which gives Canceled only when SetValue rejects it.
                if (_source != null && _source.SetValue(data))
                {
                    SetResult(Result.Ok, intent);
                    intent.SetDataObject(_source);
                }
                else
                {
                    SetResult(Result.Canceled);
                }
            }
            // Finishes on both branches, so every caller of EndWithResult closes the activity.
            Finish();
        }
        #endregion
        #region - Overrides -
        public override void OnBackPressed()
        {
            // A Url source ends through EndWithResult with an empty value instead of the default
            // back behaviour.
            if (_source.Type == global::Alvonix.Objects.ProjectFile.ProjectFileSource.SourceType.Url)
            {
                EndWithResult(string.Empty);
            }
            else
            {
                base.OnBackPressed();
            }
        }
        private void InitiateSource()
        {
            switch (_source.Type)
            {
                case Alvonix.Objects.ProjectFile.ProjectFileSource.SourceType.GoogleDrive:
                    {
                        // The Completed handler is attached before GetAccessToken runs, so the
                        // handler is already in place when authentication finishes.
                        var auther = Alvonix.Objects.Utils.GetGoogleAuthenticator();
                        // The loading indicator stays up through authentication and the file
                        // listing, and is hidden once the listing completes.
                        UI.ShowLoading("Loading", "Please wait...", false);
                        // Register for authentication completed event
                        auther.Completed += (s, e) =>
                        {
                            // A failed or declined sign-in shows a toast and ends the activity
                            // with an empty value.
                            if (!e.IsAuthenticated)
                            {
                                using (var toast = Toast.MakeText(this, Resource.String.authentication_failed, ToastLength.Long))
                                {
                                    toast.Show();
                                }
                                EndWithResult(string.Empty);
                                return;
                            }

                            // Authorized and can open drive file picker
                            DriveService service = new DriveService(auther);
                            // Lists Drive files of the given MIME types: Word documents, Google
                            // Docs, images, PDF and plain text. The continuation may run off the
                            // UI thread, so the UI work below is marshalled with RunOnUiThread.
                            var _ = DriveUtils.FetchFiles(service, true,
                                "application/vnd.openxmlformats-officedocument.wordprocessingml.document", // Word
                                "application/vnd.google-apps.document", // GDOC
                                "image/*",
                                "application/pdf",
                                "text/plain").ContinueWith(t =>
                                    {
                                        this.RunOnUiThread(() =>
                                        {
                                            UI.HideLoading();
                                            // A fault, a null result or an empty list is treated
                                            // the same way: no picker is shown and the activity
                                            // ends.
                                            if (t.IsFaulted || t.Exception != null || t.Result == null || t.Result.Count == 0)
                                            {
                                                using (var toast = Android.Widget.Toast.MakeText(this,
                                                    Resource.String.projectfilesource_problem_in_download, Android.Widget.ToastLength.Long))
                                                {
                                                    toast.Show();
                                                }
                                                EndWithResult(string.Empty);
                                                return;
                                            }
                                            // The picker replaces the main layout.
                                            // CommitAllowingStateLoss lets the transaction go
                                            // through even if the callback arrives after the
                                            // activity state was saved.
                                            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.layout_main, new DriveFilePicker(
                                                t.Result, auther.AccountProperties.AccessToken, picked =>
                                                {
                                                    UI.ShowLoading("Loading", "Please wait...", false);
                                                    // The picked file is downloaded into the app temp
                                                    // directory, and the downloaded path is the value
                                                    // passed to EndWithResult.
                                                    DriveUtils.Download(picked, auther, Eltadex.Xamarin.Instances.FileSystem.Temp.FullName, string.Empty)
                                                        .ContinueWith(path =>
                                                        {
                                                            this.RunOnUiThread(() =>
                                                            {
                                                                // The loading indicator shown by the pick is not
                                                                // hidden here, because EndWithResult finishes the
                                                                // activity on both outcomes.
                                                                if (path.IsFaulted || path.Exception != null || path.Result == null)
                                                                {
                                                                    using (var toast = Android.Widget.Toast.MakeText(this,
                                                                        Resource.String.projectfilesource_problem_in_download, Android.Widget.ToastLength.Long))
                                                                    {
                                                                        toast.Show();
                                                                    }
                                                                    EndWithResult(string.Empty);
                                                                    return;
                                                                }
                                                                ((GoogleDriveSource)_source).SetName(picked.Title);
                                                                EndWithResult(path.Result);
                                                            });
                                                        });
                                                })).CommitAllowingStateLoss();
                                        });
                                    });
                        };
                        // Authenticate on user
                        auther.GetAccessToken(this);
                    }
                    break;
                case Alvonix.Objects.ProjectFile.ProjectFileSource.SourceType.File:
                    {
                        var userSettings = MobileUserSettings.Get(true);
                        // The DRM notice is shown over the file list, not before it; the list
                        // below is created whether or not the notice appears.
                        if (userSettings.IsShowDRMMessage)
                        {
                            var drmDialog = new AlvonixDialogView(this);
                            drmDialog.SetTitle(string.Empty);
                            drmDialog.SetContent(Resource.String.projectfilesource_drm_message, false);
                            drmDialog.SetPositiveButton(Resource.String.yes, () =>
                            {
                                // Answering yes turns the notice off for good and saves the
                                // setting with Update; answering no only closes it.
                                userSettings.IsShowDRMMessage = false;
                                userSettings.Update();
                            });
                            drmDialog.SetNegativeButton(Resource.String.no, () => { });
                            drmDialog.ShowAsDialog(false);
                        }
                        _filesFragment = new FileListFragment()
                        {
                            FilesExtensionsToDisplay = AppSettings.SupportedFileExtensions,
                            OnItemClick = item =>
                            {
                                // The size is compared in bytes, but the message shows the limit
                                // divided by 1024. For example, 5242880 bytes is shown as 5120.
                                if (new FileInfo(item.FullName).Length > AppSettings.MaximumFileSize)
                                {
                                    using (var toast = Toast.MakeText(this, string.Format(GetString(Resource.String.maximum_file_size), (AppSettings.MaximumFileSize / 1024)), ToastLength.Long))
                                    {
                                        toast.Show();
                                    }
                                }
                                else
                                {
                                    // Matches any full path that contains .pdf in any letter case;
                                    // such files first ask for a password.
                                    if (item.FullName.ToLower().Contains(".pdf"))
                                    {
                                        EditText txtPassword = new EditText(this)
                                        {
                                            LayoutParameters = new LinearLayout.LayoutParams(-1, -2),
                                            Text = string.Empty
                                        };
                                        // Declared before the builder so that the OK handler can
                                        // dismiss the dialog. It is assigned by Create before
                                        // Show.
                                        AlertDialog dialogPassword = null;
                                        using (var alert = new AlertDialog.Builder(this))
                                        {
                                            alert.SetTitle(Resource.String.projectfilessource_title_pdf_password);
                                            alert.SetView(txtPassword);
                                            // The dialog cannot be cancelled and has only an OK
                                            // button, so OK is the only way out, even with an
                                            // empty password.
                                            alert.SetCancelable(false);
                                            alert.SetPositiveButton(Resource.String.ok, (_, __) =>
                                            {
                                                ((FileSource)_source).Password = txtPassword.Text;
                                                EndWithResult(item.FullName);
                                                txtPassword.HideKeyboard();
                                                txtPassword.Dispose();
                                                dialogPassword.Dismiss();
                                            });
                                            dialogPassword = alert.Create();
                                        }
                                        dialogPassword.Show();
                                        return;
                                    }
                                    else
                                    {
                                        EndWithResult(item.FullName);                                    
                                    }
                                }
                            },
                            InitialDirectory = Alvonix.Objects.Utils.IsAlternateDirectory ? "/" : Android.OS.Environment.ExternalStorageDirectory.AbsolutePath
                        };
                        SupportFragmentManager.BeginTransaction().Replace(Resource.Id.layout_main, _filesFragment)
                            .CommitAllowingStateLoss();
                    }
                    break;
                case global::Alvonix.Objects.ProjectFile.ProjectFileSource.SourceType.Url:
                    // Prefilled with the existing value when the source is already set, so the
                    // user can edit it.
                    var txtUrl = new EditText(this) { InputType = Android.Text.InputTypes.TextVariationUri, LayoutParameters = new LinearLayout.LayoutParams(-1, -2), Hint = GetString(Resource.String.projectfilesource_example_url), Text = _source.IsSet ? _source.Value : string.Empty };
                    AlertDialog dialogUrl = null;
                    using (var alertUrl = new AlertDialog.Builder(this))
                    {
                        alertUrl.SetTitle(Resource.String.projectfilessource_title_url);
                        alertUrl.SetView(txtUrl);
                        // Not cancellable, so OK is the only way to close the dialog.
                        alertUrl.SetCancelable(false);
                        alertUrl.SetPositiveButton(Resource.String.ok, (s, e) =>
                        {
                            // SetValue decides whether the URL is valid. On rejection a toast is
                            // shown and the activity still ends, with an empty value.
                            if (_source.SetValue(txtUrl.Text))
                            {
                                EndWithResult(txtUrl.Text);
                            }
                            else
                            {
                                using (var toast = Android.Widget.Toast.MakeText(this,
                                    Resource.String.projectfilesource_invalid_url, Android.Widget.ToastLength.Long))
                                {
                                    toast.Show();
                                }
                                EndWithResult(string.Empty);
                            }
                            // Runs after EndWithResult has requested Finish, to close the keyboard
                            // and release the text field and dialog.
                            txtUrl.HideKeyboard();
                            txtUrl.Dispose();
                            dialogUrl.Dismiss();
                        });
                        dialogUrl = alertUrl.Create();
                    }
                    dialogUrl.Show();
                    break;
                case global::Alvonix.Objects.ProjectFile.ProjectFileSource.SourceType.Camera:
                    var picker0 = new MediaPicker(this);
                    // Without a camera the activity shows a toast and ends at once instead of
                    // starting a capture.
                    if (picker0.IsCameraAvailable)
                    {
                        var intent = picker0.GetTakePhotoUI(Eltadex.Xamarin.Infrastructure.Media.GetDefaultPhotoStoreOptions());
                        // The photo comes back through OnActivityResult with
                        // PICTURE_SOURCE_REQUEST_CODE.
                        StartActivityForResult(intent, PICTURE_SOURCE_REQUEST_CODE);
                    }
                    else
                    {
                        using (var toast = Android.Widget.Toast.MakeText(this,
                            Resource.String.projectfilesource_camera_not_available, Android.Widget.ToastLength.Long))
                        {
                            toast.Show();
                        }
                        EndWithResult(string.Empty);
                    }
                    break;
                case global::Alvonix.Objects.ProjectFile.ProjectFileSource.SourceType.Gallery:
                    var picker1 = new MediaPicker(this);
                    // Gallery picks use the same request code as the camera, so OnActivityResult
                    // handles both the same way.
                    using (var intent = picker1.GetPickPhotoUI())
                    {
                        StartActivityForResult(intent, PICTURE_SOURCE_REQUEST_CODE);
                    }
                    break;
                case global::Alvonix.Objects.ProjectFile.ProjectFileSource.SourceType.FreeText:
                    // Disposing releases only the managed wrapper; the view stays in the layout,
                    // visible, for the Done action to read.
                    using (var txtFreeText = FindViewById<EditText>(Resource.Id.txt_free_text))
                    {
                        txtFreeText.Visibility = ViewStates.Visible;
                        txtFreeText.Text = _source.IsSet ? _source.Value : string.Empty;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// A cancelled result returns at once, and request codes other than the picture code go to
        /// the base class.
        /// </summary>
        protected async override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (resultCode == Result.Canceled)
                return;

            if (requestCode == PICTURE_SOURCE_REQUEST_CODE)
            {
                // The media file is resolved asynchronously, and the UI work then goes back to the
                // UI thread.
                MediaFile file = await data.GetMediaFileExtraAsync(this);
                RunOnUiThread(() =>
                {
                    // A missing file or empty path is reported as a media problem and ends the
                    // activity with an empty value.
                    if (file == null || string.IsNullOrEmpty(file.Path))
                    {
                        using (var toast = Toast.MakeText(this, Resource.String.projectfilesource_problem_in_media, ToastLength.Long))
                        {
                            toast.Show();
                        }
                        this.EndWithResult(string.Empty);
                        return;
                    }

                    // The local path of the photo becomes the source value.
                    this.EndWithResult(file.Path);
                });
            }
            else
            {
                base.OnActivityResult(requestCode, resultCode, data);
            }
        }
    }
}
