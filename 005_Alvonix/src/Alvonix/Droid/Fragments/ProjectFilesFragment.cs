/*
 * Shows a project's files grouped by status in an expandable list, with a header row for the file
 * the conversion pipeline last reported, and offers per-file actions (retry, delete, voice
 * conversion, jump to the listen tab) and a menu item that builds one audiobook file. The dataset
 * `_items` is rebuilt from `_activity.Project.Files` through
 * `ProjectFilesExpendableAdapter.CreateDataset`, and `SetListViewAdapter` then installs a fresh
 * adapter on the UI thread. Converter callbacks (`OnProjectFilesAdded`,
 * `OnProjectFileStatusUpdated`, `OnProjectFileDownloadProgress`) update `_items`, the header and
 * the adapter, and are gated by `_isAttachedToActivity`. `OnCreate` starts and binds
 * `AudioBookCreatorService` for users with `AllowEditing`, `OnStart`/`OnStop` attach and detach
 * from `Converter.Get()`, `OnResume`/`OnPause` hook click handlers, and `OnDestroy` unbinds and
 * disposes views. The static `_hasShownNotEnoughCreditsDialog` is shared by every instance and is
 * never reset in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.AccessibilityServices;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Alvonix.Droid.Activities;
using Alvonix.Droid.Adapters;
using Android.Graphics;
using Android.Views.Animations;
using Eltadex.Xamarin.Android.Libs.AnalyticsV2;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Infrastructure;
using Alvonix.Droid.Services.AudioBookCreator;
using Alvonix.Droid.Views;
using Alvonix.Objects;
using Alvonix.Objects.Converter;
using Alvonix.Objects.ProjectFile;
using Android.Media;
using static Objects.Enums;
using Objects.Mobile;
using Utils = Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils;

namespace Alvonix.Droid.Fragments
{
    /// <summary>
    /// Implements `IConverterBinder` to receive file conversion callbacks,
    /// `IOnGlobalLayoutListener` to place the list's group indicators once the list has a width,
    /// and `IServiceConnection` to hold the audiobook creator service binder.
    /// </summary>
    public class ProjectFilesFragment : Android.Support.V4.App.Fragment, IConverterBinder, ViewTreeObserver.IOnGlobalLayoutListener, IServiceConnection
    {
        /// <summary>
        /// Category for analytics events sent from the store popup that non-editing users get when
        /// tapping the audiobook menu item.
        /// </summary>
        private const string ANALYTICS_CATEGORY = "store_audiobook_popup";

        public const int ID_TAG = 2;
        public const int TAB_POSITION = 0;       

        /// <summary>
        /// Menu item id used both when adding the audiobook item and when handling selections; it
        /// is checked before the `ProjectFileSource` lookup, so a source whose id is also 2 would
        /// be handled as the audiobook item.
        /// </summary>
        private const int MAKE_AUDIOBOOK_MENU_ITEM = 2;

        private ProjectDetailsActivity _activity;
        private ProgressBar _pb;
        /// <summary>
        /// Maps each status to its files. It is replaced with a new dictionary rather than edited
        /// in place, and the current reference is handed to each new adapter.
        /// </summary>
        private Dictionary<MobileProjectFile.MobileStatus, List<MobileProjectFile>> _items = new Dictionary<MobileProjectFile.MobileStatus, List<MobileProjectFile>>();
        /// <summary>
        /// Page label read once in `OnCreate`, then used as the prefix of the header text
        /// ("&lt;label&gt; N: &lt;status&gt;") and passed to the adapter.
        /// </summary>
        private string _cachedPageString = string.Empty;
        /// <summary>
        /// Kept in a field so `OnResume` and `OnPause` subscribe and unsubscribe the same delegate.
        /// </summary>
        private EventHandler _currentFileLayoutClick;
        private ExpandableListView _lv;
        private ProgressDialog _audioBookCreatorProgressDialog;
        /// <summary>
        /// `LocalId` of the file the converter last reported; it stays 0 until a report arrives,
        /// and the header click does nothing while it is 0.
        /// </summary>
        private int _currentFileId;
        /// <summary>
        /// Set in `OnStop` and consumed once by the next `OnStart`, which then re-checks whether
        /// the not-enough-credits dialog is due.
        /// </summary>
        private bool _isRestarted;
        /// <summary>
        /// Static, so once any instance shows the credits dialog, no instance shows it again and
        /// the subscription promotion in `OnProjectFileStatusUpdated` is skipped.
        /// </summary>
        private static bool _hasShownNotEnoughCreditsDialog;
        /// <summary>
        /// One-based position of the current file among all files ordered by `LocalId`, shown in
        /// the header text.
        /// </summary>
        private int _currentFileIndex;
        /// <summary>
        /// True between `OnAttach` and `OnDetach` (also cleared in `OnDestroy`). Background
        /// callbacks check it before touching views.
        /// </summary>
        private bool _isAttachedToActivity;
        /// <summary>
        /// Set in `OnServiceConnected` and cleared on disconnect or unbind; `CreateAudioBook`
        /// refuses to run while it is null.
        /// </summary>
        private AudioBookCreatorServiceBinder _abcBinder;

        /// <summary>
        /// Name typed in the audiobook dialog plus a fixed suffix; `CreateAudioBook` reads it,
        /// including when a reconnect to a busy service triggers it.
        /// </summary>
        private string _audioBookName;

        /// <summary>
        /// Maps a status to its header icon: the created and both queued states share one icon, and
        /// any status not listed, such as the three failure states, gets the exclamation icon.
        /// </summary>
        public static int GetFileStatusImageResource(MobileProjectFile.MobileStatus status)
        {
            switch (status)
            {
                case MobileProjectFile.MobileStatus.NotAllowed:
                    return Resource.Drawable.ico_project_status_x;
                case MobileProjectFile.MobileStatus.Created:
                case MobileProjectFile.MobileStatus.WaitingInLocalQueue:
                case MobileProjectFile.MobileStatus.WaitingInServerQueue:
                    return Resource.Drawable.ico_allow_upload;
                case MobileProjectFile.MobileStatus.Uploading:
                    return Resource.Drawable.ico_project_status_upload_arrow;
                case MobileProjectFile.MobileStatus.Processing:
                    return Resource.Drawable.ico_project_status_cloud;
                case MobileProjectFile.MobileStatus.Downloading:
                    return Resource.Drawable.ico_project_status_download_arrow;
                case MobileProjectFile.MobileStatus.Ready:
                    return Resource.Drawable.ico_project_status_play;
                default:
                    return Resource.Drawable.ico_project_status_exclamation;
            }
        }

        #region Lifecycle

        public override void OnAttach(Activity activity)
        {
            _isAttachedToActivity = true;
            base.OnAttach(activity);
        }

        public override void OnDetach()
        {
            _isAttachedToActivity = false;
            base.OnDetach();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Needed so the framework calls `OnCreateOptionsMenu` for this fragment.
            HasOptionsMenu = true;
            base.OnCreate(savedInstanceState);

            // The host must be a `ProjectDetailsActivity`; any other activity makes this cast
            // throw.
            _activity = (ProjectDetailsActivity)Activity;
            _cachedPageString = Application.Context.GetString(Resource.String.page);
            _currentFileLayoutClick = CurrentItemLayoutClick;

            // Only editing users get the service started and bound; for others `_abcBinder` stays
            // null, but they are sent to the store dialog before `CreateAudioBook` could run.
            if (MobileUser.Get().EnabledFeatures.HasFlag(UserSpecialFeatures.AllowEditing))
            {
                // Starting the service as well as binding it lets it keep running after this
                // fragment unbinds, so a job in progress can be picked up on a later bind.
                using (Intent intent = new Intent(Activity, typeof(AudioBookCreatorService)))
                {
                    Activity.StartService(intent);
                }

                using (var intent = new Intent(Activity, typeof(AudioBookCreatorService)))
                {
                    Activity.BindService(intent, this, Bind.AutoCreate);
                }
            }
        }

        public override void OnStart()
        {
            base.OnStart();
            // Registers this fragment for converter callbacks until `OnStop` detaches it.
            Converter.Get().Attach(this);

            // Builds the dataset and reads the current file off the UI thread, then posts adapter
            // installation and header refresh back to the UI thread in that order.
            Task.Factory.StartNew(() =>
            {
                CreateDataset();
                _activity.RunOnUiThread(SetListViewAdapter);

                if (_isRestarted) // Handles the back button flow, the not enough credits dialog is just created so OnProjectFilesAdd is not invoked
                {
                    _activity.RunOnUiThread(ShowNotEnoughCreditsDialogIfNeeded);
                    _isRestarted = false;
                }

                // When the project has no current file, the header is left as it was.
                MobileProjectFile file = _activity.Project.GetCurrentFile();

                _activity.RunOnUiThread(() =>
                {
                    if (file != null)
                    {
                        // Reuses the status callback path to refresh the header, progress bar and
                        // icon for the current file.
                        OnProjectFileStatusUpdated(file);
                    }
                });
            });
        }

        /// <summary>
        /// Header click handler: opens the options dialog for the file the converter last reported.
        /// </summary>
        protected void CurrentItemLayoutClick(object sender, EventArgs e)
        {
            if (_currentFileId > 0)
            {
                OnProjectFileClick(_currentFileId);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == MAKE_AUDIOBOOK_MENU_ITEM)
            {
                // Users without the editing feature get a store prompt instead of the audiobook
                // flow; both showing it and tapping yes are sent to analytics.
                if (!MobileUser.Get().EnabledFeatures.HasFlag(UserSpecialFeatures.AllowEditing))
                {
                    AlvonixDialogView dialog = new AlvonixDialogView(_activity);
                    dialog.SetTitle(Resource.String.audio_book_generator_dialog_title);
                    dialog.SetContent(Resource.String.audio_book_generator_dialog_not_enough_credits, true);
                    dialog.SetPositiveButton(Resource.String.yes_exclamation, () =>
                    {
                        StoreActivity.Start(_activity, Alvonix.Droid.Activities.StoreActivity.Referrer.AudioBookCreation);
                        Utils.SendEventAsync(EasyTracker.Tracker, ANALYTICS_CATEGORY, "yes");
                    });
                    dialog.SetNegativeButton(Resource.String.no, delegate { });
                    dialog.ShowAsDialog();
                    Utils.SendEventAsync(EasyTracker.Tracker, ANALYTICS_CATEGORY, "displayed");
                }
                else if (_activity.Project.HasReadyFiles)
                {
                    // If any file is not ready, the user must confirm before the dialog for naming
                    // the audiobook appears; "no" only closes the prompt.
                    if (_activity.Project.Files.Any(t => !t.IsReady()))
                    {
                        // Declared before assignment so the button lambdas can capture and dismiss
                        // the dialog they belong to.
                        AlertDialog dialog = null;

                        dialog = Alert.Dialog(_activity, "", _activity.GetString(Resource.String.project_files_not_ready_error), new List<View>(),
                            new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(Application.Context.GetString(Resource.String.yes),
                                (senderDelete, argsDelete) =>
                                {
                                    ShowAudioBookDialog();
                                    dialog.Dismiss();
                                }), new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(
                                    Application.Context.GetString(Resource.String.no),
                                    (b, __) =>
                                    {
                                        dialog.Dismiss();
                                    }));

                        dialog.Show();
                    }
                    else
                    {
                        ShowAudioBookDialog();
                    }
                }
                else
                {
                    // No ready files at all: only a toast is shown and no audiobook is attempted.
                    using (var toast = Toast.MakeText(_activity, Resource.String.no_ready_files_toast, ToastLength.Long))
                    {
                        toast.Show();
                    }
                }

                return true;
            }
            // Any other item id is looked up among the app's configured project file sources; a
            // match opens that source's activity to add pages to this project.
            var projectFileSource = ProjectFileSource.GetFromId(item.ItemId, AlvonixActivity.AppSettings.ProjectFileSources);

            if (projectFileSource != null)
            {
                Utils.SendEventAsync(EasyTracker.Tracker, "Page_Added_To_Exsisting_Project", "yes");
                ProjectFileSourceActivity.Start(_activity, projectFileSource, 4931);
                item.Dispose();
                return true;
            }
            // Unhandled ids fall through to the base handler.
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Adds the add-file submenu, then the audiobook item with id `MAKE_AUDIOBOOK_MENU_ITEM`,
        /// always shown in the action bar.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu p0, MenuInflater p1)
        {
            base.OnCreateOptionsMenu(p0, p1);

            ProjectDetailsActivity.CreateAddFileActionSubmenu(p0, Resource.Drawable.ic_action_new_doc);
            p0.Add(2, MAKE_AUDIOBOOK_MENU_ITEM, 2, Resource.String.audiobook_menu_item).SetIcon(Resource.Drawable.ic_menu_right).SetShowAsAction(ShowAsAction.Always);
        }

        public override void OnStop()
        {
            base.OnStop();
            // Flags the next `OnStart` as a restart and stops converter callbacks while the
            // fragment is not visible.
            _isRestarted = true;
            Converter.Get().Detach();
        }

        public override void OnDestroy()
        {
            _isAttachedToActivity = false;
            // Unbinds first so the service's status event no longer reaches this fragment while
            // its views are being disposed.
            UnbindAudioBookService();

            if (_pb != null)
            {
                // The progress bar object itself is the lock while it is disposed and its field is
                // nulled.
                lock (_pb)
                {
                    _pb.Dispose();
                    _pb = null;
                }
            }

            if (_lv != null)
            {
                if (_lv.ExpandableListAdapter != null)
                {
                    _lv.ExpandableListAdapter.Dispose();
                }
                // `RemoveOnGlobalLayoutListener` exists from API 16; older devices use the earlier
                // method name.
                if ((int)Build.VERSION.SdkInt >= 16)
                {
                    _lv.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
                }
                else
                {
                    _lv.ViewTreeObserver.RemoveGlobalOnLayoutListener(this);
                }
                // Disposes the managed wrapper; `SetListViewAdapter` re-finds the list when the
                // wrapper's handle is zero.
                _lv.Dispose();
            }
            base.OnDestroy();
        }

        public override void OnResume()
        {
            // Disposing after subscribing releases only the managed wrapper; the click
            // subscription is undone in `OnPause`.
            using (View currentFileLayout = View.FindViewById(Resource.Id.project_file_current_project_file_layout))
            {
                currentFileLayout.Click += _currentFileLayoutClick;
            }
            // Paired with the removal in `OnPause`, so repeated resume cycles never stack
            // duplicate handlers.
            _lv.ChildClick += LvChildClick;
            base.OnResume();
        }

        public override void OnPause()
        {
            using (View currentFileLayout = View.FindViewById(Resource.Id.project_file_current_project_file_layout))
            {
                currentFileLayout.Click -= _currentFileLayoutClick;
            }
            _lv.ChildClick -= LvChildClick;
            base.OnPause();
        }

        /// <summary>
        /// Treats the child row id as a file `LocalId` when looking up the clicked file.
        /// </summary>
        private void LvChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            OnProjectFileClick((int)e.Id);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            View view = inflater.Inflate(Resource.Layout.project_files_fragment, p1, false);
            _pb = view.FindViewById<ProgressBar>(Resource.Id.project_file_item_progress_bar);
            _lv = view.FindViewById<ExpandableListView>(Resource.Id.project_files_fragment_lv);

            // Attaches here as well as in `OnStart`, so callbacks can arrive as soon as the views
            // exist.
            Converter.Get().Attach(this);
            
            return view;
        }

        #endregion

        /// <summary>
        /// Looks up the file off the UI thread in the flattened `_items` ordered by `LocalId`,
        /// builds a label-to-action map for its status, and shows it as a selection list. The
        /// zero-based `idx` is used both as the listen page and, plus one, in the title: with
        /// LocalIds 5, 9 and 12, clicking 9 gives `idx` 1 and "2" in the title.
        /// </summary>
        private async void OnProjectFileClick(int localId)
        {
            int idx = 0;
            MobileProjectFile item = null;
            
            bool any = await Task<bool>.Factory.StartNew(() =>
            {
                List<MobileProjectFile> files = _items.SelectMany(t => t.Value).OrderBy(t => t.LocalId).ToList();

                item = files.FirstOrDefault(t => t.LocalId == localId);

                // The file may have been removed from the dataset since the row was drawn; then no
                // dialog appears.
                if (item == null) return false;

                idx = files.FindIndex(t => t.LocalId == item.LocalId);
                return true;
            });
            
            if (!any)
            {
                return;
            }

            // The dialog rows come from `Keys` and the selection is mapped back with `ElementAt`
            // on the same unchanged dictionary, so row index and action stay aligned.
            Dictionary<string, Action> dicAction = new Dictionary<string, Action>();

            if (item.LocalStatus == MobileProjectFile.MobileStatus.Ready)
            {
                if (item.IsOfflineTTS)
                {
                    dicAction.Add(GetString(Resource.String.convert_to_alvonix_voice), () =>
                    {
                        // An offline-TTS project asks the user for a voice; otherwise the
                        // project's own voice is used, and `Single` throws unless exactly one
                        // configured voice has that id.
                        if (_activity.Project.IsOfflineTTS)
                        {
                            _activity.ShowSelectVoicesDialog(sel =>
                            {
                                ConvertOfflineToAlvonix(AlvonixActivity.AppSettings.Voices.ElementAt(sel));
                            });
                        }
                        else
                        {
                            ConvertOfflineToAlvonix(
                                AlvonixActivity.AppSettings.Voices.Single(
                                    t => t.Id == _activity.Project.VoiceId));
                        }
                    });
                }

                dicAction.Add(GetString(Resource.String.goto_listen), () =>
                {
                    // Sets the page before switching to tab 1 so the listen tab opens on this
                    // file.
                    _activity.Project.CurrentListenPage = idx;
                    _activity.SupportActionBar.SelectTab(_activity.SupportActionBar.GetTabAt(1));
                });
            }
            else if (item.LocalStatus == MobileProjectFile.MobileStatus.NotAllowed ||
                     item.LocalStatus == MobileProjectFile.MobileStatus.UploadingFailed ||
                     item.LocalStatus == MobileProjectFile.MobileStatus.ProcessingFailed ||
                     item.LocalStatus == MobileProjectFile.MobileStatus.DownloadingFailed)
            {
                if (item.LocalStatus == MobileProjectFile.MobileStatus.NotAllowed)
                {
                    dicAction.Add(GetString(Resource.String.not_allowed_click_to_upgrade_title), () =>
                    {
                        StoreActivity.Start(_activity, StoreActivity.Referrer.NotAllowedItemClick);
                    });
                    
                    // The offline conversion is offered only when the media service reports a
                    // local TTS engine.
                    if (_activity.MediaService.IsLocalTTSAvailable)
                    {
                        dicAction.Add(GetString(Resource.String.convert_to_offline_tts), ConvertNotAllowedToOfflineTTS);
                    }
                }
                    
                dicAction.Add(GetString(Resource.String.retry), () =>
                {
                    // `ResetLocalStatus` returns the file itself, so it can be placed straight
                    // into the list.
                    Retry(new List<MobileProjectFile>() {item.ResetLocalStatus()});
                });

                dicAction.Add(GetString(Resource.String.retry_all_not_ready), () =>
                {
                    // `ResetLocalStatus` runs on every file as the filter runs; the files still
                    // not ready after the reset are retried in `Id` order.
                    Retry(_items.SelectMany(t => t.Value).Where(f => !f.ResetLocalStatus().IsReady()).OrderBy(f => f.Id).ToList());
                });

            }

            // Delete is offered for every status; `ProjectFileRemoved` updates the adapter
            // afterwards.
            dicAction.Add(GetString(Resource.String.delete_file), () => item.Delete(ProjectFileRemoved));

            AlertDialog dialog = null;
            dialog = Alert.Selection(_activity, string.Format(GetString(Resource.String.file_options_alert), idx + 1), dicAction.Keys.ToArray(),
                selected =>
                {
                    dicAction.ElementAt(selected).Value.Invoke();
                    dialog.Dismiss();
                });

        }

        /// <summary>
        /// Queues the files with the converter, reinstalls the adapter, and shows a loading overlay
        /// that is hidden after the converter's server query delay plus one second, e.g. 2000 ms
        /// becomes 3000 ms.
        /// </summary>
        private void Retry(List<MobileProjectFile> files)
        {
            Converter.Get().Add(files);
            SetListViewAdapter();

            _activity.UI.ShowLoading("Loading", "Please wait...");
            // The `Handler` is created on the calling thread, the UI thread for dialog callbacks,
            // so the hide runs there; disposing it afterwards does not cancel the posted callback.
            using (var handler = new Handler())
            {
                handler.PostDelayed(
                    () => _activity.UI.HideLoading(),
                    AlvonixActivity.AppSettings.ConverterQueryServerDelayMS + 1000);
            }
        }

        /// <summary>
        /// Reloads the project by id, converts it to the chosen voice, swaps it into the activity
        /// and rebuilds the list before reporting the result code; result codes not listed in the
        /// switch show nothing.
        /// </summary>
        private async void ConvertOfflineToAlvonix(MobileVoice voice)
        {
            _activity.UI.ShowLoading("Loading", "Please wait...");
            
            MobileProject project = await MobileProject.GetByIdAsync(_activity.Project.Id);
            var pair = await project.ConvertToAlvonixVoices(voice);

            _activity.Project = project;
            CreateDataset();
            SetListViewAdapter();
            
            _activity.UI.HideLoading();
            
            switch (pair.Key)
            {
                case MobileProject.ConvertToAlvonixResults.Ok:
                    using (var toast = Toast.MakeText(Activity, Resource.String.success_toast, ToastLength.Long))
                    {
                        toast.Show();
                    }
                    break;
                case MobileProject.ConvertToAlvonixResults.UnknownError:
                    Alert.Message(Activity, int.MinValue, Resource.String.unknown_error, "OK");
                    break;
                case MobileProject.ConvertToAlvonixResults.NotEnoughCredits:
                    // Goes through the usual check, so nothing appears if the dialog was already
                    // shown or no file is in the not-allowed group.
                    ShowNotEnoughCreditsDialogIfNeeded();
                    break;
            }

        }

        /// <summary>
        /// Converts the project's not-allowed files to on-device TTS. The locale starts as the
        /// device default in "language|country" form (language "en" and country "US" give "en|US"),
        /// is replaced by the TTS engine's current language string when there is one, and is sent
        /// along with the engine's package name. Afterwards the list and header show the Ready
        /// state and the listen tab is added.
        /// </summary>
        private async void ConvertNotAllowedToOfflineTTS()
        {
            _activity.UI.ShowLoading("Loading", "Please wait...");
            var locale = Java.Util.Locale.Default.Language + "|" + Java.Util.Locale.Default.Country;

            var v = AlvonixActivity.AppSettings.Voices.SingleOrDefault(t => t.Id == _activity.Project.VoiceId);
            
            if (v != null)
            {
                var lang = v.ToLanguage();

                // Switches the TTS engine to the project's voice language first, so the language
                // read back below matches that voice when the engine accepts it.
                if (lang != null && lang.LocaleString != null)
                {
                    await _activity.MediaService.TTS.SetLanguageAsync(lang);
                }

            }

            var dlang = _activity.MediaService.TTS.GetCurrentLanguage();

            if (dlang != null)
            {
                locale = dlang.LocaleString ?? locale;
            }

            await _activity.Project.ConvertNotAllowedToOfflineTTS(_activity.MediaService.TTS.CurrentEngine.PackageName, locale);

            CreateDataset();
            SetListViewAdapter();
            using (TextView status = _activity.FindViewById<TextView>(Resource.Id.project_file_tv))
            {
                status.Text = _cachedPageString + " " +
                              _currentFileIndex + ": " +
                              _activity.MobileStatusesStrings[
                                  MobileProjectFile.MobileStatus
                                      .Ready];
            }
            using (ImageView statusIcon = _activity.FindViewById<ImageView>(Resource.Id.project_file_iv))
            {
                statusIcon.SetImageResource(
                    GetFileStatusImageResource(MobileProjectFile.MobileStatus.Ready));
            }

            _activity.AddListenTab();
            _activity.UI.HideLoading();
        }
        
        /// <summary>
        /// Does nothing while detached. Every call installs a new adapter over the current `_items`
        /// and registers the layout listener again; `OnGlobalLayout` removes it after one pass.
        /// </summary>
        private void SetListViewAdapter()
        {
            if (!_isAttachedToActivity)
            {
                return;
            }

            // A zero handle means the Java list was disposed, for example in `OnDestroy`, so it is
            // looked up again from the activity.
            if (_lv.Handle == IntPtr.Zero)
            {
                _lv = _activity.FindViewById<ExpandableListView>(Resource.Id.project_files_fragment_lv);
            }

            _lv.SetAdapter(new ProjectFilesExpendableAdapter(_activity, _items, _cachedPageString, _activity.MobileStatusesStrings));
            _lv.ViewTreeObserver.AddOnGlobalLayoutListener(this);
        }

        private void CreateDataset()
        {
            _items = ProjectFilesExpendableAdapter.CreateDataset(_activity.Project.Files);
        }

        /// <summary>
        /// Callback from `MobileProjectFile.Delete`; it runs on the UI thread and only acts when
        /// the current adapter is a `ProjectFilesExpendableAdapter`.
        /// </summary>
        private void ProjectFileRemoved(MobileProjectFile file)
        {
            _activity.RunOnUiThread(() =>
            {
                var adapter = _lv.ExpandableListAdapter as ProjectFilesExpendableAdapter;
                adapter?.ItemRemoved(file);
            });
        }

        /// <summary>
        /// True only when the dialog has not yet been shown and the not-allowed group exists and is
        /// non-empty.
        /// </summary>
        private bool ShouldShowNotEnoughCreditsDialog()
        {
            return !_hasShownNotEnoughCreditsDialog && _items != null &&
                   _items.ContainsKey(MobileProjectFile.MobileStatus.NotAllowed) &&
                   _items[MobileProjectFile.MobileStatus.NotAllowed].Count > 0;
        }

        public void ShowNotEnoughCreditsDialogIfNeeded()
        {
            if (!ShouldShowNotEnoughCreditsDialog())
            {
                return;
            }
            // The count is taken before the abort and is passed to the dialog.
            int count = _items[MobileProjectFile.MobileStatus.NotAllowed].Count;
            // Not-allowed files are aborted in the converter even when the fragment is hidden; the
            // flag is set only when the dialog really appears, so a later visible call can still
            // show it.
            Converter.Get().Abort(_items[MobileProjectFile.MobileStatus.NotAllowed]);
            if (!IsVisible)
            {
                return;
            }

            _hasShownNotEnoughCreditsDialog = true;
            // The dialog receives the offline TTS conversion as its action.
            _activity.ShowNotEnoughtCreditsDialog(count, ConvertNotAllowedToOfflineTTS);
        }

        /// <summary>
        /// Exposes the host activity's current project id.
        /// </summary>
        public long ProjectId
        {
            get
            {
                return _activity.Project.Id;
            }
        }

        #region IConverterBinder

        /// <summary>
        /// Merges incoming files into the dataset: existing files whose `LocalId` matches an
        /// incoming file are dropped and the incoming ones are added, so existing 1, 2, 3 plus
        /// incoming 2', 4 gives 1, 3, 2', 4, regrouped by status.
        /// </summary>
        public void OnProjectFilesAdded(List<MobileProjectFile> files)
        {
            lock (_items)
            {
                _items =
                    ProjectFilesExpendableAdapter.CreateDataset(
                            _items.SelectMany(t => t.Value)
                                .Where(t => !files.Select(f => f.LocalId).Contains(t.LocalId))
                                .Union(files));
            }

            // The credits check runs on the calling thread; only the adapter update is posted to
            // the UI thread.
            ShowNotEnoughCreditsDialogIfNeeded();
            _activity.RunOnUiThread(SetListViewAdapter);
        }

        public void OnProjectFileAborted(MobileProjectFile file)
        {
        }

        /// <summary>
        /// Recomputes the one-based index only when the reported file changes. A file not yet in
        /// `_items` gets the total count plus one, e.g. 5 when four files are listed. The index is
        /// updated even when detached.
        /// </summary>
        public void OnProjectFileStatusUpdated(MobileProjectFile file)
        {
            if (_currentFileId != file.LocalId)
            {
                _currentFileId = file.LocalId;
                _currentFileIndex = (_items.SelectMany(t => t.Value).OrderBy(t => t.LocalId).ToList().FindIndex(t => t.LocalId == file.LocalId) +
                                    1);

                _currentFileIndex = _currentFileIndex == 0 ? _items.SelectMany(t => t.Value).Count() + 1 : _currentFileIndex;
            }

            if (!_isAttachedToActivity)
            {
                return;
            }

            _activity.RunOnUiThread(() =>
            {
                if (!_isAttachedToActivity)
                {
                    return;
                }
                // Records the last completed stage so the logged exception shows how far the
                // update got.
                int step = 0;

                try
                {
                    if (_pb != null)
                    {
                        // Downloading shows the bar reset to 0 of 100;
                        // `OnProjectFileDownloadProgress` then advances it. Every other status
                        // hides it.
                        if (file.LocalStatus == MobileProjectFile.MobileStatus.Downloading)
                        {
                            step = 1;
                            _pb.Visibility = ViewStates.Visible;
                            _pb.Max = 100;
                            _pb.Progress = 0;
                        }
                        else
                        {
                            _pb.Visibility = ViewStates.Invisible;
                        }
                    }

                    step = 1;

                    if (file.LocalStatus == MobileProjectFile.MobileStatus.Ready)
                    {
                        // With only two tabs the listen tab is missing, so the first ready file
                        // adds it.
                        if (_activity.SupportActionBar.TabCount == 2)
                        {
                            _activity.AddListenTab();
                        }

                        step = 2;

                        // The subscription promotion is skipped once the credits dialog has been
                        // shown.
                        if (!_hasShownNotEnoughCreditsDialog)
                        {
                            MobileStoreActions.ShowSubscriptionPromotion(_activity);
                        }

                        step = 3;
                    }

                    step = 4;
                    if (file.LocalStatus == MobileProjectFile.MobileStatus.NotAllowed)
                    {
                        ShowNotEnoughCreditsDialogIfNeeded();
                    }

                    step = 5;

                    using (TextView status = View.FindViewById<TextView>(Resource.Id.project_file_tv))
                    {

                        status.Text = _cachedPageString + " " + _currentFileIndex + ": " +
                                       _activity.MobileStatusesStrings[file.LocalStatus];
                            
                        step = 6;
                        // Stops any earlier opacity animation, so only uploading and processing
                        // states keep pulsing.
                        status.ClearAnimation();

                        step = 7;
                        if (file.LocalStatus == MobileProjectFile.MobileStatus.Uploading ||
                            file.LocalStatus == MobileProjectFile.MobileStatus.Processing)
                        {
                            status.AnimateOpacity(int.MaxValue, 0.5f, 1f, 500);
                        }

                        step = 8;
                    }

                    step = 9;

                    using (ImageView statusIconActionButton = View.FindViewById<ImageView>(Resource.Id.project_file_iv))
                    {
                        statusIconActionButton.SetImageResource(GetFileStatusImageResource(file.LocalStatus));
                    }
                }
                catch (Exception e)
                {
                    // Failures are logged with the stage reached and whether the progress bar was
                    // null, instead of propagating.
                    AlvonixApp.LogExceptionOnServer(e, "loc: " + step + " pb null: " + (_pb == null));
                }
            });

            // The handle check skips a list view whose native peer is gone. The adapter is skipped
            // when it is not yet the type that SetListViewAdapter installs.
            _activity.RunOnUiThread(() =>
            {
                // Also requires the fragment to be attached before updating the row.
                if (_isAttachedToActivity && _lv != null && _lv.Handle != IntPtr.Zero)
                {
                    (_lv.ExpandableListAdapter as ProjectFilesExpendableAdapter)?.ItemChanged(file);
                }
            });
        }

        /// <summary>
        /// Marks the downloading file as current without recomputing its index, then sets the bar
        /// to the reported percentage on the UI thread.
        /// </summary>
        public void OnProjectFileDownloadProgress(MobileProjectFile file, DownloadProgressChangedEventArgs args)
        {
            _currentFileId = file.LocalId;
            _activity.RunOnUiThread(() =>
            {
                if (_pb != null)
                {
                    _pb.Progress = args.ProgressPercentage;
                }
            });
            
        }

        #endregion

        #region View Tree Observer OnGlobalLayout

        /// <summary>
        /// Places the group expand indicator at the list's right edge: 32 dp wide with 10 dp of
        /// right padding. At 3x density on a 1080 px list this gives 96 and 30 px, so bounds 954 to
        /// 1050. It removes itself, so it runs once per `SetListViewAdapter` call.
        /// </summary>
        public void OnGlobalLayout()
        {
            if (!_isAttachedToActivity || _lv == null)
            {
                return;
            }
            int height = Resources.DisplayMetrics.DpToPixels(32);

            int rightPadding = Resources.DisplayMetrics.DpToPixels(10);

            // The relative variant is used only above API 17; older versions use absolute bounds.
            if ((int)Build.VERSION.SdkInt > 17)
            {
                _lv.SetIndicatorBoundsRelative(_lv.Width - height - rightPadding, _lv.Width - rightPadding);
            }
            else
            {
                _lv.SetIndicatorBounds(_lv.Width - height - rightPadding, _lv.Width - rightPadding);
            }

            if ((int)Build.VERSION.SdkInt >= 16)
            {
                _lv.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            }
            else
            {
                _lv.ViewTreeObserver.RemoveGlobalOnLayoutListener(this);
            }
        }

        #endregion

        /// <summary>
        /// Asks for the audiobook name, prefilled with the project name with "..." removed and
        /// trimmed ("My Book..." becomes "My Book"), or left empty when the name contains "/".
        /// </summary>
        private void ShowAudioBookDialog()
        {
            EditText txtName = new EditText(_activity)
            {
                Text = _activity.Project.Name.Contains("/") ? "" :
                        _activity.Project.Name.Replace("...", "").Trim(),
                LayoutParameters =
                    new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent)
            };

            txtName.SetSingleLine(true);
            AlertDialog dialogName = null;

            using (var builder = new AlertDialog.Builder(_activity))
            {
                builder.SetTitle(Resource.String.audiobook_dialog_title);
                builder.SetView(txtName);
                builder.SetPositiveButton(Resource.String.ok,
                    (s, e) =>
                    {
                        txtName.HideKeyboard();
                        // An empty name falls back to "AudioBook", and the suffix is always
                        // appended. For example, "Notes" becomes "Notes_Created_With_Alvonix".
                        _audioBookName = (string.IsNullOrEmpty(txtName.Text) ? "AudioBook" : txtName.Text) +
                                            "_Created_With_Alvonix";
                        // Runs before the edit text is disposed and the dialog dismissed; the name
                        // field is already set at this point.
                        CreateAudioBook();
                        txtName.Dispose();
                        dialogName.Dismiss();
                    });

                dialogName = builder.Create();
            }
            dialogName.Show();
        }

        /// <summary>
        /// Shows a failure toast when the service binder or host activity is missing. Otherwise it
        /// opens a non-cancelable horizontal progress dialog and starts a job only if the service
        /// is idle, so a reconnect to a busy service just reopens progress for the running job.
        /// </summary>
        private void CreateAudioBook()
        {
            if (_abcBinder == null || _activity == null)
            {
                if (Activity != null)
                {
                    using (var toast = Toast.MakeText(Activity, Resource.String.fail_create_audiobook, ToastLength.Long))
                    {
                        toast.Show();
                    }
                }

                return;
            }
            _audioBookCreatorProgressDialog = new ProgressDialog(Activity);
            _audioBookCreatorProgressDialog.SetTitle(Resource.String.project_file_made_audiobook);
            _audioBookCreatorProgressDialog.SetMessage(Activity.GetString(Resource.String.project_file_made_audiobook_progress));
            _audioBookCreatorProgressDialog.Progress = 0;
            _audioBookCreatorProgressDialog.SetCancelable(false);
            _audioBookCreatorProgressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
            if (!_abcBinder.Service.IsPerformingWork)
            {
                // Writes to the docs folder and appends ".mp3" unless the name already contains it
                // anywhere, so "Notes_Created_With_Alvonix" becomes
                // "Notes_Created_With_Alvonix.mp3".
                _abcBinder.Service.CreateAudioBook(_activity.Project, System.IO.Path.Combine(Alvonix.Objects.Utils.GetDocsPath(), _audioBookName + (_audioBookName.Contains(".mp3") ? "" : ".mp3")));
            }
            _audioBookCreatorProgressDialog.Show();
        }

        /// <summary>
        /// Handles status events raised by the service on the UI thread. In-progress events move
        /// the bar; error and done both close it and show a toast.
        /// </summary>
        private void Service_OnStatusUpdate(object sender, AudioBookCreatorStatus e)
        {
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    switch (e.CurrentStatus)
                    {
                        case AudioBookCreatorStatus.Status.InProgress:
                            if (Activity != null && _audioBookCreatorProgressDialog != null)
                            {
                                // The maximum is set while progress is still 0, that is, on the
                                // first in-progress update of a new dialog.
                                if (_audioBookCreatorProgressDialog.Progress == 0)
                                {
                                    _audioBookCreatorProgressDialog.Max = e.FilesCount;
                                }
                                _audioBookCreatorProgressDialog.Progress = e.CurrentFile;
                            }
                            break;
                        case AudioBookCreatorStatus.Status.Error:
                        case AudioBookCreatorStatus.Status.Done:
                            // Error and Done share handling; the success flag is sent to analytics
                            // before any UI check.
                            bool result = e.CurrentStatus == AudioBookCreatorStatus.Status.Done;
                            Utils.SendEventAsync(EasyTracker.Tracker, "AudioBookCreation", result.ToString());
                            // Skips UI work when the activity's UI is no longer valid, leaving the
                            // dialog field as it is.
                            if (_activity != null && _activity.UI.IsValid)
                            {
                                if (_audioBookCreatorProgressDialog != null)
                                {
                                    _audioBookCreatorProgressDialog.Dismiss();
                                    _audioBookCreatorProgressDialog = null;
                                }
                                using (Toast toast = Toast.MakeText(_activity, result ? string.Format(_activity.GetString(Resource.String.message_create_audiobook), Alvonix.Objects.Utils.GetDocsPath()) : _activity.GetString(Resource.String.fail_create_audiobook), ToastLength.Long))
                                {
                                    toast.Show();
                                }

                            }
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// Unsubscribes from status events before unbinding. Any exception is swallowed so
        /// `OnDestroy` continues; in that case the binder is not cleared.
        /// </summary>
        private void UnbindAudioBookService()
        {
            if (_abcBinder != null)
            {
                try
                {
                    _abcBinder.Service.OnStatusUpdate -= Service_OnStatusUpdate;
                    Activity.UnbindService(this);
                    _abcBinder = null;
                }
                catch
                {

                }
            }
        }

        #region IServiceConnection implementation

        /// <summary>
        /// The binder must be an `AudioBookCreatorServiceBinder`. If a job is already running,
        /// `CreateAudioBook` reopens the progress dialog without starting new work.
        /// </summary>
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            _abcBinder = (AudioBookCreatorServiceBinder)service;
            _abcBinder.Service.OnStatusUpdate += Service_OnStatusUpdate;
            if (_abcBinder.Service.IsPerformingWork)
            {
                CreateAudioBook();
            }
        }

        /// <summary>
        /// Clears the binder, so `CreateAudioBook` shows the failure toast until the service
        /// connects again.
        /// </summary>
        public void OnServiceDisconnected(ComponentName name)
        {
            _abcBinder = null;
        }

        #endregion
    }
}
