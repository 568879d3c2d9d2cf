/*
 * Shows the user's projects as the app's main screen and is also the place where quitting happens.
 * OnStart loads the projects each time the activity becomes visible; a project source passed in
 * the intent instead sends the user straight to creating a new project. For a logged-in user,
 * loading then shows at most one of the help dialog, a subscription promotion or an interstitial
 * ad. A click opens a project, a long click offers a context menu, the menu creates projects from
 * file sources, and Back asks before quitting. Quitting stops the player, audiobook-creator and
 * LibriVox services, shows an exit ad, logs the user out and finishes the task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Infrastructure;
using Objects.Mobile;
using Alvonix.Droid.Adapters;
using Alvonix.Droid.Services.AudioBookCreator;
using Alvonix.Droid.Services.LibriVox;
using Alvonix.Droid.Services.Player;
using Alvonix.Droid.Views;
using Alvonix.Objects;
using Alvonix.Objects.ProjectFile;

namespace Alvonix.Droid.Activities
{
    [Activity(Icon = "@drawable/icon", LaunchMode = Android.Content.PM.LaunchMode.SingleTask, AlwaysRetainTaskState = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProjectsActivity : AlvonixActivity
    {
        /// <summary>
        /// Intent action that makes OnCreate or OnNewIntent quit at once instead of showing the
        /// list.
        /// </summary>
        public const string QUIT_ACTION = "quitAction";

        #region Fields

        /// <summary>
        /// The list backing the adapter. Item positions from the list view index into it directly.
        /// </summary>
        private List<MobileProject> _lProjects = new List<MobileProject>();
        /// <summary>
        /// Login state captured in OnCreate; OnNewIntent compares it with the current state to
        /// decide whether to reload.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// Set once the no-projects help dialog has been shown by this instance, so restarts of the
        /// same instance do not show it again.
        /// </summary>
        private bool _hasShownHelpDialog;
        /// <summary>
        /// Static, so it lasts for the whole process. The first OnStart passes false to
        /// LoadProjects, and every later OnStart, even in a new instance, passes true.
        /// </summary>
        private static bool _hasStarted;

        #endregion

        #region Properties

        /// <summary>
        /// Places the banner ad in the root view of the layout.
        /// </summary>
        protected override int BannerViewId
        {
            get { return BANNER_IN_ROOT_VIEW; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts the activity for a new task on top of the current task stack.
        /// </summary>
        /// <param name="act">The activity</param>
        /// <param name="source">The source of a new project</param>
        public static void StartAsNewTask(Activity act, ProjectFileSource source = null)
        {
            // NewTask together with ClearTask makes this activity the root of a fresh task,
            // removing whatever was on the stack. The source, which may be null, travels as the
            // data object that HandlePassedSource later reads.
            using (var intent = new Intent(act, typeof (ProjectsActivity)))
            {
                intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.SingleTop | ActivityFlags.ClearTop
                                | ActivityFlags.ClearTask);
                intent.SetDataObject(source);
                act.StartActivity(intent);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Projects);

            // Checked after SetContentView and before the list handlers are attached, so a
            // quitting launch never loads projects.
            if (Intent.Action == QUIT_ACTION)
            {
                Quit();
                return;
            }
            _isConnected = MobileUser.Get().IsLoggedIn;

            using (var mListView = FindViewById<ListView>(Resource.Id.projects_listView))
            {
                // Attached here and detached in OnDestroy so the handlers do not outlive the
                // activity.
                mListView.ItemClick += ListViewItemClick;
                mListView.ItemLongClick += ListViewItemLongClick;
            }
        }

        protected override void OnDestroy()
        {
            using (var mListView = FindViewById<ListView>(Resource.Id.projects_listView))
            {
                mListView.ItemClick -= ListViewItemClick;
                mListView.ItemLongClick -= ListViewItemLongClick;
            }
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            // Back never closes the screen directly; it always asks for confirmation first.
            QuitMessage();
        }

        protected override void OnStart()
        {
            base.OnStart();

            LoadProjects(_hasStarted);
            _hasStarted = true;
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // A running instance (SingleTask) gets the notification's quit action here.
            if (intent.Action == QUIT_ACTION)
            {
                Quit();
                return;
            }

            // Reloads only when the login state has changed since OnCreate, so the list and the
            // login-only prompts reflect the new state.
            if (_isConnected != MobileUser.Get().IsLoggedIn)
                this.Reload();
        }

        /// <summary>
        /// Async void, so it runs fire-and-forget from OnStart. When a passed source is handled,
        /// the list is not loaded or refreshed at all.
        /// </summary>
        private async void LoadProjects(bool isActivityRestarting)
        {
            if (HandlePassedSource())
                return;

            // A null result keeps the previously loaded list instead of clearing it.
            _lProjects = await MobileProject.GetAllProjects() ?? _lProjects;

            // Each prompt is tried only if the one before showed nothing, so at most one appears.
            // The load interstitial appears only on the process's first start.
            if (MobileUser.Get().IsLoggedIn)
                if (!ShowHelpDialog(isActivityRestarting))
                    if (!MobileStoreActions.ShowSubscriptionPromotion(this))
                        if (!isActivityRestarting)
                            ShowInterstitial(AppSettings.LoadInterstitialAdUnit);

            using (var no_images_imageview = FindViewById<ImageView>(Resource.Id.projects_no_images_imageview))
            {
                if (_lProjects.Count > 0)
                {
                    no_images_imageview.Visibility = ViewStates.Gone;
                    // Clearing the bitmap frees the placeholder image while the list is showing.
                    no_images_imageview.SetImageBitmap(null);

                    using (var listview = FindViewById<ListView>(Resource.Id.projects_listView))
                    {
                        listview.Adapter = new ProjectsListAdapter(this, _lProjects);
                        listview.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    using (var listview = FindViewById<ListView>(Resource.Id.projects_listView))
                    {
                        listview.Visibility = ViewStates.Invisible;
                    }
                    no_images_imageview.SetImageResource(Resource.Drawable.project_no_project_background);
                    no_images_imageview.Visibility = ViewStates.Visible;
                }
            }
        }

        /// <summary>
        /// Shows the help only when there are no projects and the user setting allows it. On a
        /// restart it needs the dialog not yet shown by this instance; on the first start it needs
        /// the app not to be in its first use. Returns true after showing it, and false otherwise
        /// or when an exception is logged.
        /// </summary>
        private bool ShowHelpDialog(bool isActivityRestarting)
        {
            try
            {
                if (_lProjects.Count == 0 && MobileUserSettings.Get().IsShowNoProjectsHelpDialog)
                    if ((isActivityRestarting && !_hasShownHelpDialog) || (!isActivityRestarting && !AppSettings.IsFirstUse))
                    {
                        var viewHomeDialog = new AlvonixDialogView(this);
                        viewHomeDialog.SetTitle(Resource.String.howToCreateNewProject_title);
                        viewHomeDialog.SetContent(Resource.String.howToCreateNewProject_content, false);
                        viewHomeDialog.SetPositiveButton(Resource.String.watchVideo, () => HelpActivity.Start(this));
                        viewHomeDialog.SetNeurtralButton(Resource.String.readFAQ, () => HelpActivity.Start(this, true));
                        viewHomeDialog.SetNegativeButton(Resource.String.close);
                        viewHomeDialog.ShowAsDialog();

                        return _hasShownHelpDialog = true;
                    }
            }
            catch (Exception exc)
            {
                // Logs which of the objects read above were null, to help locate the failure.
                AlvonixApp.LogExceptionOnServer(exc, "lProjects null: " + (_lProjects == null) + " mobileusersettings null: " + (MobileUserSettings.Get() == null) + " appsettings null: " + (AppSettings == null));
            }

            return false;
        }

        private bool HandlePassedSource()
        {
            var source = Intent.GetDataObject<ProjectFileSource>();

            if (source != null)
            {
                // The source is handled once: Back from its new project shows the list.
                Intent.RemoveExtra(ActivityHelper.DATA_OBJECT_EXTRA);
                ProjectDetailsActivity.StartForNewProject(this, source);
                return true;
            }

            return false;
        }

        private void ListViewItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            // The context menu is offered only to logged-in users; for everyone else a long click
            // does nothing.
            if (!MobileUser.Get().IsLoggedIn)
                return;

            var project = _lProjects[e.Position];
            AlertDialog dialog = null;

            using (var alert = new AlertDialog.Builder(this))
            {
                // Only projects for which IsMine is true get the third entry, so the case-2 delete
                // branch is reachable only for them.
                var mnuStrings = Resources.GetStringArray(Resource.Array.projects_context_menu_entries).Take(project.IsMine() ? 3 : 2).ToArray();

                alert.SetItems(mnuStrings, (s, dialogItemArgs) =>
                                           {
                                               switch (dialogItemArgs.Which)
                                               {
                                                   case 0:
                                                       ProjectDetailsActivity.StartForExsistingProject(this, project, true);
                                                       break;
                                                   case 1:
                                                       ProjectDetailsActivity.StartForExsistingProject(this, project);
                                                       break;
                                                   case 2:
                                                       // After deletion the project is removed from
                                                       // _lProjects and a new adapter is set, so positions
                                                       // stay in line with the list.
                                                       ProjectDetailsActivity.DeleteProject(this, project, () =>
                                                                                                           {
                                                                                                               _lProjects.Remove(project);

                                                                                                               using (var mListView = FindViewById<ListView>(Resource.Id.projects_listView))
                                                                                                               {
                                                                                                                   mListView.Adapter = new ProjectsListAdapter(this, _lProjects);
                                                                                                               }
                                                                                                           });
                                                       break;
                                               }
                                               // The dialog is assigned on the Create call below
                                               // before any item can be tapped, so the closure sees
                                               // it set.
                                               dialog.Dismiss();
                                           });
                dialog = alert.Create();
            }

            dialog.Show();
        }

        private void ListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            ProjectDetailsActivity.StartForExsistingProject(this, _lProjects[e.Position]);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);

            ProjectDetailsActivity.CreateAddFileActionSubmenu(menu, Resource.Drawable.Action_Add);

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            ProjectFileSource source;
            // Menu ids come from the configured ProjectFileSources. A match starts a new project
            // from a fresh source of the same type, and false is returned; any other id goes to
            // the base class.
            if ((source = ProjectFileSource.GetFromId(item.ItemId, AppSettings.ProjectFileSources)) != null)
            {
                ProjectDetailsActivity.StartForNewProject(this, ProjectFileSource.Create(source.Type));
                item.Dispose();
                return false;
            }

            return base.OnOptionsItemSelected(item);
        }

        private void QuitMessage()
        {
            AlertDialog dialog = null;

            using (var alert = new AlertDialog.Builder(this))
            {
                alert.SetTitle(Resource.String.exitConfirmTitle);
                alert.SetMessage(Resource.String.exitConfirmMessage);
                // Not cancelable, so only Yes or No closes the dialog.
                alert.SetCancelable(false);
                alert.SetPositiveButton(Resource.String.yes, (s, e) =>
                                                             {
                                                                 dialog.Dismiss();
                                                                 Quit();
                                                             });
                alert.SetNegativeButton(Resource.String.no, (_, __) => dialog.Dismiss());

                dialog = alert.Create();
                dialog.Show();
            }
        }

        private void Quit()
        {
            using (var serviceIntent = new Intent(this, typeof(MediaPlayerService)))
                StopService(serviceIntent);

            using (var serviceIntent = new Intent(this, typeof(AudioBookCreatorService)))
                StopService(serviceIntent);

            using (var serviceIntent = new Intent(this, typeof(LibrivoxService)))
                StopService(serviceIntent);

            // Logout and finishing wait for the exit interstitial's callback. On API 16 and above
            // FinishAffinity closes every activity of the task below this one as well; older
            // versions finish only this activity.
            ShowInterstitial(AppSettings.ExitInterstitialAdUnit, () =>
                                                                 {
                                                                     MobileUser.Get().IsLoggedIn = false;
                                                                     if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
                                                                         FinishAffinity();
                                                                     else
                                                                         Finish();
                                                                 });
        }

        #endregion
    }
}
