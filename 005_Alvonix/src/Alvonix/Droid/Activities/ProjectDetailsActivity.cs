/*
 * Hosts one project's screen as action-bar tabs: a details or new-project form, a pages list and a
 * listen player. It serves either a new project (built around a chosen file source) or an existing
 * one (loaded from the intent, a saved bundle or a database id). OnCreate binds to
 * MediaPlayerService, and the work for an existing project waits until that service reports its
 * player ready; Init then queues unfinished files for conversion, prepares offline TTS and adds
 * the tabs. In new-project mode, selecting the details tab with an unset source launches
 * ProjectFileSourceActivity. Its result sets Source and, on resume, brings back the form;
 * OnNewProjectCreated then adds the file and switches the activity to existing-project mode. Mode,
 * project JSON and source survive recreation through the saved-instance bundle.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.OS;
using Android.App;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;

using Eltadex.Xamarin.Android.LameEncoder;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
using Eltadex.Xamarin.Android.Libs.AnalyticsV2;
using Alvonix.Droid.Fragments;
using Alvonix.Droid.Services.Player;
using Alvonix.Droid.Views;
using Objects.Mobile;
using Alvonix.Objects.Converter;
using Android.Text;
using Android.Text.Style;
using Android.Graphics;
using Alvonix.Objects;
using Alvonix.Objects.ProjectFile;

using ActionBar = Android.Support.V7.App.ActionBar;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using AlertDialog = Android.App.AlertDialog;

namespace Alvonix.Droid.Activities
{
	/// <summary>
	/// SingleTop keeps a second start from stacking another instance when this one is on top; the
	/// screen is locked to portrait.
	/// </summary>
	[Activity (Exported = true, Icon = "@drawable/Icon", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProjectDetailsActivity : AlvonixActivity, ActionBar.ITabListener, IServiceConnection, IOnMediaServiceReadyListener
    {
        #region Statics
		/// <summary>
		/// Long intent extra read by Init when no project object came with the intent; a missing
		/// extra reads as -1, which Init treats as no id.
		/// </summary>
		public const string PROJECT_ID_HOLDER = "project_id_holder";
		/// <summary>
		/// Bundle key for _isExpectingResultsFromSourceActivity.
		/// </summary>
		const string EXPECTING_NEW_SOURCE = "expsource";
		/// <summary>
		/// Used both as an intent extra and as a bundle key; the value is a Mode cast to int.
		/// </summary>
		public const string ACTIVITY_MODE = "aMode"; 
		const string PROJECT_HOLDER = "Project";
        public const string PROJECT_BEING_CONVERTED_TO_AUDIOBOOK = "beingCOnverter";
        /// <summary>
        /// Boolean extra; Init opens the Listen tab only when it is true and the project also has
        /// ready files.
        /// </summary>
        public const string START_LISTENING_EXTRA = "startListening";

        /// <summary>
        /// OnActivityResult handles both request codes, but a cancel with an existing, unset source
        /// finishes the activity only for this primary code.
        /// </summary>
        public const int PROJECT_FILE_SOURCE_ACTIVITY_REQUEST_CODE = 4932;
        public const int PROJECT_FILE_SOURCE_ACTIVITY_REQUEST_CODE_ALTERNATE = 4931;

		public const int PROJECT_NAME_MIN_LENGTH = 2;
        #endregion

        #region Members

		/// <summary>
		/// Maps each file status to its display text, built in OnCreate from the
		/// project_files_statuses string array.
		/// </summary>
		public Dictionary<MobileProjectFile.MobileStatus, string> MobileStatusesStrings;

		/// <summary>
		/// Set in OnServiceConnected; until then MediaService returns null.
		/// </summary>
		MediaPlayerServiceBinder _binder;

		/// <summary>
		/// Set when a source result arrives in new-project mode and consumed once by
		/// OnResumeFragments.
		/// </summary>
		bool _isShowNewProjectFragment;
		/// <summary>
		/// After the first InitPagesTab call, later calls only select tab 0 instead of adding
		/// another Pages tab.
		/// </summary>
		bool _hasInitiatedPagesTab;
		/// <summary>
		/// True while ProjectFileSourceActivity is open; AddDetailsTab then adds its tab without
		/// selecting it, so selection does not relaunch the source activity.
		/// </summary>
		bool _isExpectingResultsFromSourceActivity;
		/// <summary>
		/// Set before the tab is actually posted, so repeated AddListenTab calls add one Listen tab
		/// at most.
		/// </summary>
		bool _isListenTabAdded;
		Dictionary<string, string> _ttsEngines;
        #endregion

        #region Properties

		protected override int BannerViewId 
		{
			get{ return BANNER_IN_ROOT_VIEW; }
		}
        public Mode ActivityMode { get; private set; }
        public Alvonix.Objects.ProjectFile.ProjectFileSource Source { get; private set; }

        public MobileProject Project { get; set; }

		public Dictionary<string, string> TTSEngines 
		{
			get 
			{
				// The list is built once, on first read after the service is bound; before that
				// the property returns null. The "alvonix" entry always comes first, followed by
				// each installed engine keyed by package name.
				if (_ttsEngines == null && MediaService != null) 
				{
					_ttsEngines = new Dictionary<string, string>();
					_ttsEngines.Add ("alvonix",base.GetString (Resource.String.project_details_activity_alvonix_ledgend));
					// Dictionary.Add throws if two engines share a package name or one is named
					// "alvonix".
					foreach (global::Eltadex.Xamarin.Objects.TTS.Engine engine in MediaService.TTS.AvailableEngines)
						_ttsEngines.Add (engine.PackageName, engine.Label);

				}
				return _ttsEngines;
			}
		}

		/// <summary>
		/// Null until the service connects, so callers that use it before OnServiceConnected get
		/// null.
		/// </summary>
		public MediaPlayerService MediaService 
		{
			get { return (_binder == null) ? null : _binder.Service; }
		}
        #endregion

        #region Methods
        /// <summary>
        /// Adds the "add file" submenu only for a logged-in user, with one item per configured file
        /// source. Each item's id and order are the source's Id, so a menu handler can map the
        /// chosen item back to its source.
        /// </summary>
        public static void CreateAddFileActionSubmenu(IMenu menu, int res)
        {
            if (!MobileUser.Get(false).IsLoggedIn) 
                return;

            ISubMenu subMenu = menu.AddSubMenu(1, 1, 1, Resource.String.project_details_activity_add_file).SetIcon(res);
            subMenu.Item.SetShowAsAction(ShowAsAction.WithText);
            foreach (ProjectFileSource source in AlvonixActivity.AppSettings.ProjectFileSources)
            {
                using (var item = subMenu.Add(1, source.Id, source.Id, source.TitleResource).SetIcon(source.IconResource)) { }
            }
            subMenu.Dispose();
        }
		/// <summary>
		/// Asks for confirmation and, on Yes, deletes the project asynchronously behind a loading
		/// indicator. act must be an AlvonixActivity because the handler casts it to reach UI.
		/// onSuccess runs after a successful delete even if the activity is no longer valid.
		/// </summary>
		public static void DeleteProject(Activity act, MobileProject project, System.Action onSuccess = null)
		{
			// Declared before assignment so both button handlers can capture the variable and
			// dismiss the dialog.
			AlertDialog dialog = null;
			dialog =  Alert.Dialog(act, "", string.Format(Application.Context.GetString(Resource.String.project_details_activity_delete_project_are_you_sure), project.Name),
					new List<View>(),
					new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(
						Application.Context.GetString(Resource.String.common_yes),
            			async (object senderDelete, DialogClickEventArgs argsDelete) =>
                            {
								(act as AlvonixActivity).UI.ShowLoading("Loading", "Please wait...");
								bool isSuccess = await project.Delete();
								if (isSuccess) 
                                {
                                    // The activity may have finished during the await, so the
                                    // loading view and toast are only touched while it is still
                                    // valid.
                                    if (Eltadex.Xamarin.Controls.ActivityUI.IsActivityValid(act))
                                    {
                                        (act as AlvonixActivity).UI.HideLoading();
                                        using (Toast toast = Toast.MakeText(act, Resource.String.project_details_activity_delete_project_success, ToastLength.Long))
                                            toast.Show();
                                    }
					                if (onSuccess != null)
									onSuccess.Invoke ();
                                }
                                else
                                {
                                    if (Eltadex.Xamarin.Controls.ActivityUI.IsActivityValid(act))
                                    {
                                        (act as AlvonixActivity).UI.HideLoading();
                                        using (Toast toast = Toast.MakeText(act, Resource.String.project_details_activity_delete_project_failed, ToastLength.Long))
                                            toast.Show();
                                    }
                                }

						// Reached after the delete finishes, whatever its outcome, so the dialog
						// stays open while deletion runs.
						dialog.Dismiss ();
						}
						),
					new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(
						Application.Context.GetString(Resource.String.common_no),
            			(object sender, DialogClickEventArgs args) =>
						{
							dialog.Dismiss ();
						}));
		}

        public static void StartForNewProject(Activity act, Alvonix.Objects.ProjectFile.ProjectFileSource source)
        {
            Start(act, source, Mode.NewProject);
        }
		public static void StartForExsistingProject(Activity act, MobileProject project, bool isStartListening = false)
        {
            Start(act, project, Mode.ExistingProject, isStartListening);
        }
        /// <summary>
        /// Attaches the project or source as the intent's data object together with the mode;
        /// SetActivityObjects reads it back as the type that matches the mode.
        /// </summary>
        static void Start(Activity act, object data, Mode mode, bool isStartListening = false)
        {
            using (Intent intent = new Intent(act, typeof(ProjectDetailsActivity)))
            {
                intent.SetFlags(ActivityFlags.ExcludeFromRecents);
                intent.SetDataObject(data);
                intent.PutExtra(ACTIVITY_MODE, (int)mode);
				if (isStartListening)
					intent.PutExtra(START_LISTENING_EXTRA, true);
                act.StartActivity(intent);
            }
        }

		/// <summary>
		/// The message is formatted with the daily free pages first and neededCredits second. When
		/// local TTS exists, an offline button replaces No and calls onOffline; otherwise No calls
		/// onNo. The dialog is disposed unshown if the activity UI is no longer valid.
		/// </summary>
		public void ShowNotEnoughtCreditsDialog(int neededCredits, Action onOffline = null, Action onNo = null)
		{
			var dialog = new AlvonixDialogView(this);
			dialog.SetTitle(Resource.String.project_details_activity_not_enough_credits_title);

			dialog.SetContent(String.Format(GetString(Resource.String.project_details_activity_not_enough_credits_desc), AppSettings.DailyFreePages, neededCredits), false);
			dialog.SetPositiveButton(Resource.String.common_yes, () => 
			{
				StoreActivity.Start(this, StoreActivity.Referrer.NotEnoughCreditsDialog);
				EasyTracker.Tracker.SendEventAsync("store_not_enough_credits_popup", "yes", "", 0);
			});
			if (MediaService.IsLocalTTSAvailable)
			   dialog.SetNeurtralButton(Resource.String.project_details_activity_not_enough_credits_offline, 
				                         () => { EasyTracker.Tracker.SendEventAsync("store_not_enough_credits_popup", "offline", "", 0); if (onOffline != null) onOffline(); });
			else
				dialog.SetNegativeButton(Resource.String.common_no, () => { if (onNo != null) { onNo(); } });
			if (UI.IsValid) 
			{
				dialog.ShowAsDialog(false);
				EasyTracker.Tracker.SendEventAsync("store_not_enough_credits_popup", "displayed", "", 0);
			}
			else
				dialog.Dispose();
		}
		/// <summary>
		/// Lists the names of AppSettings.Voices; onSelected receives the chosen index, which
		/// matches that list's order.
		/// </summary>
		public void ShowSelectVoicesDialog(Action< int> onSelected)
		{
			AlertDialog dialog = null;
			dialog =
				Alert.Selection(this, GetString(Resource.String.newproject_activity_pop_title), (from t in AppSettings.Voices select t.Name).ToArray(),
					(sel) => {
					dialog.Dismiss();
						onSelected.Invoke(sel);
				}, BANNER_OFF);
		}
        #endregion

        #region Init and Set Title

        /// <summary>
        /// debug is only used as context when an exception is logged to the server. The tab's tag 1
        /// routes OnTabSelected to the details or new-project form.
        /// </summary>
        void AddDetailsTab(string debug)
		{
			try{
			Action addDetails =
				() =>
				{
					using (ActionBar.Tab tab = SupportActionBar.NewTab())
					{
						tab.SetTag(1);
						tab.SetText(Resource.String.Details);
						tab.SetTabListener(this);
						// Inserted at position 0 and selected unless a source result is still
						// pending.
						SupportActionBar.AddTab(tab, 0,!_isExpectingResultsFromSourceActivity);
					}
				};
				RunOnUiThread(addDetails);
		
			} catch (Exception ex) {
				AlvonixApp.LogExceptionOnServer (ex, debug);
			}

		}
        /// <summary>
        /// Runs from OnMediaPlayerReady, so MediaService is bound by the time it uses it. It does
        /// nothing in new-project mode, and it finishes the activity when no project can be found.
        /// </summary>
        async void Init()
        {
			if (ActivityMode == Mode.ExistingProject) {
				if (this.Project == null) {

					var projectID = this.Intent.GetLongExtra (PROJECT_ID_HOLDER, -1);
					if (projectID != -1)
						this.Project = await MobileProject.GetByIdAsync (projectID);
				}

				if (Project == null) {
					Finish ();
					return;
				}

				await Project.GetAllFilesFromLocalDatabase ();

				// Files that are neither ready nor failed are queued again for conversion.
				Converter.Get ().Add ((from t in Project.Files where !t.IsReady() && !t.IsFailed() select t).ToList ());

				// Decided before the tabs exist; it controls whether Pages is selected on insert
				// and whether the second tab is selected afterwards.
				bool isListenTab = Project.HasReadyFiles && this.Intent.GetBooleanExtra (START_LISTENING_EXTRA, false);

				// If no local engine is available, it shows a dialog whose OK finishes the
				// activity, then returns before any tab is added.
				if (Project.IsOfflineTTS) {
					if (!MediaService.IsLocalTTSAvailable) {
						RunOnUiThread (() => {
							Alert.Dialog (this, BANNER_OFF, Resource.String.project_details_activity_no_tts_engine_are_available,
								null,
								new KeyValuePair<string, EventHandler<DialogClickEventArgs>> (
									GetString (Resource.String.common_ok),
						             (s, e) => { Finish (); }));
							});
						return;
					} 


					// The engine and language are changed only when nothing is speaking. The
					// language is awaited only when the Listen tab opens straight away; otherwise
					// it is set without waiting.
					if (!MediaService.TTS.IsSpeaking) {
						if (!string.IsNullOrEmpty (Project.TTSEnginePackage))
							MediaService.TTS.SetCurrentEngine (Project.TTSEnginePackage);
						if (isListenTab)
						{
							await MediaService.TTS.SetLanguageAsync (new global::Eltadex.Xamarin.Objects.TTS.Language (Project.LocaleString));
						}
						else
							MediaService.TTS.SetLanguageAsync (new global::Eltadex.Xamarin.Objects.TTS.Language (Project.LocaleString));
					}
				}

				// AddDetailsTab and InitPagesTab both insert at position 0, so the tab inserted
				// later ends up first. The Listen tab is inserted at position 1, which is why
				// index 1 is selected for it below.
				AddDetailsTab ("ex");
				InitPagesTab (!isListenTab);
				if (Project.HasReadyFiles) 
				{
					AddListenTab ();
					if (isListenTab)
					{
						using (ActionBar.Tab tab = SupportActionBar.GetTabAt (1))
							SupportActionBar.SelectTab (tab);
					}
				}
			}
        }
        #endregion

        #region Activity Overrides

        /// <summary>
        /// Starts binding to the media service before the layout is set up. Existing projects get
        /// their tabs later in Init; only a new project adds its details tab here.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			using (Intent intent = new Intent(this, typeof(MediaPlayerService)))
				this.BindService(intent, this, Bind.AutoCreate);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(true);
            SupportActionBar.NavigationMode = (int)ActionBarNavigationMode.Tabs;
            SetContentView(Resource.Layout.project_details_activity);

			MobileStatusesStrings = MobileProjectFile.GetMobileStatusesStrings(Resources.GetStringArray(Resource.Array.project_files_statuses));
                // Must run before the mode check below, because it sets ActivityMode from the
                // bundle or intent.
                SetActivityObjects(bundle);
            if (ActivityMode == Mode.NewProject)
            {
                AddDetailsTab("new");
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                // UnbindService throws if the connection is not registered; that exception is
                // swallowed so OnDestroy still reaches the base call.
                UnbindService(this);
            }
            catch 
            {
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Writes the mode and pending-result flag first. If project JSON serialization or source
        /// packing throws, HasState is written as false, and SetActivityObjects then ignores the
        /// bundle and rebuilds from the intent.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            var hasState = false;

            outState.PutInt(ACTIVITY_MODE, (int) ActivityMode);
            outState.PutBoolean(EXPECTING_NEW_SOURCE, _isExpectingResultsFromSourceActivity);
            try
            {
                if (Project != null)
                    outState.PutString(PROJECT_HOLDER, Newtonsoft.Json.JsonConvert.SerializeObject(Project));

                Alvonix.Objects.ProjectFile.ProjectFileSource.Pack(ref outState, Source);

                hasState = true;
            }
            catch
            {
                hasState = false;
            }
            finally
            {
                outState.PutBoolean("HasState", hasState);
                // Cleared after its value was already written, so only the saved bundle keeps the
                // pending state.
                _isExpectingResultsFromSourceActivity = false;
            }
        }

        /// <summary>
        /// On Ok, it takes Source from the result data. A new project sets a flag, so the form is
        /// shown in OnResumeFragments rather than during result delivery. An existing project
        /// passes its current Project to OnNewProjectCreated, which adds the file. On any other
        /// result it finishes if there is no source, or if the source is unset and the primary code
        /// was used.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
			if (requestCode == PROJECT_FILE_SOURCE_ACTIVITY_REQUEST_CODE || requestCode == PROJECT_FILE_SOURCE_ACTIVITY_REQUEST_CODE_ALTERNATE) {
				_isExpectingResultsFromSourceActivity = false;
				if (resultCode == Result.Ok) {
                Source  = data.GetDataObject<Alvonix.Objects.ProjectFile.ProjectFileSource>();
					if (ActivityMode == Mode.NewProject)
						_isShowNewProjectFragment = true;
					else OnNewProjectCreated(Project);
				} 
				else if (Source == null || (!Source.IsSet && requestCode == PROJECT_FILE_SOURCE_ACTIVITY_REQUEST_CODE)) { //user pressed back from project file choise - this means we should cancel this action
					Finish ();
					}
            }
            else
                base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Passing a null transaction makes ShowFragment commit its own replacement; in new-project
        /// mode tab 0 is the details tab, so this shows NewProjectFragment.
        /// </summary>
        protected override void OnResumeFragments()
        {
            base.OnResumeFragments();
            if (_isShowNewProjectFragment)
            {
                OnTabSelected(SupportActionBar.GetTabAt(0), null);
                _isShowNewProjectFragment = false;
            }
        }
        #endregion

        #region Other

        /// <summary>
        /// Adds a file from Source, turns off the no-projects help dialog and hands the project to
        /// the converter. It then adds or reselects the Pages tab. The first call in new-project
        /// mode switches the mode to existing, shows the details fragment and then the rating
        /// dialog. If neither a rating nor a subscription promotion was shown, it shows an
        /// interstitial.
        /// </summary>
        public async void OnNewProjectCreated(MobileProject project)
        {
            Project = project;
            var file = await Project.AddFileFromSource(Source);
            
            MobileUserSettings settings = MobileUserSettings.Get(true);
            settings.DisableNoProjectsHelpDialog();
            Alvonix.Objects.Converter.Converter.Get().AddProject(Project,false);
            InitPagesTab(true);


            if (ActivityMode == Mode.NewProject)
            {
                ActivityMode = Mode.ExistingProject;
                ShowFragment(new ProjectDetailsFragment(), null);
                bool isRate = await Rating.ShowRatingDialogIfNeeded(this, 3000);
				if (!isRate && !MobileStoreActions.ShowSubscriptionPromotion(this))
                    ShowInterstitial(AppSettings.ProjectInterstitialAdUnit);
            }


        }

		/// <summary>
		/// A bundle marked HasState takes priority over the intent. The default mode is
		/// ExistingProject when read from the bundle and NewProject when read from the intent. A
		/// new project starts as an empty MobileProject plus the source from the intent.
		/// </summary>
		void SetActivityObjects(Bundle bundle)
		{
			if (bundle != null && bundle.GetBoolean("HasState", false))
			{
				ActivityMode = (Mode)bundle.GetInt(ACTIVITY_MODE, (int)Mode.ExistingProject);
				string projectJson = bundle.GetString(PROJECT_HOLDER);
				if (!string.IsNullOrEmpty(projectJson))
					Project = Newtonsoft.Json.JsonConvert.DeserializeObject<MobileProject>(projectJson);
				Source = Alvonix.Objects.ProjectFile.ProjectFileSource.Unpack(bundle);
				_isExpectingResultsFromSourceActivity = bundle.GetBoolean(EXPECTING_NEW_SOURCE, false);
				return;
			}

			ActivityMode = (Mode)Intent.GetIntExtra(ACTIVITY_MODE, (int)Mode.NewProject);
			if (ActivityMode == Mode.NewProject)
			{
				Source = Intent.GetDataObject<Alvonix.Objects.ProjectFile.ProjectFileSource>();
				Project = new MobileProject();
			}
			else
				Project = Intent.GetDataObject<MobileProject>();
		}

		/// <summary>
		/// Does nothing when the user is logged out. The first call inserts the Pages tab (tag 2)
		/// at position 0 and sets the bar title to the project name; later calls select tab 0.
		/// </summary>
		void InitPagesTab(bool isSetSelected = true) 
		{
			if (!MobileUser.Get(false).IsLoggedIn)
				return;

			if (_hasInitiatedPagesTab)
				SupportActionBar.SelectTab (SupportActionBar.GetTabAt (0));
			else 
			{
				using(ActionBar.Tab tab = SupportActionBar.NewTab())
				{
				tab.SetTag(2);
				tab.SetText(Resource.String.tab_pages);
				tab.SetTabListener(this);
					SupportActionBar.AddTab(tab, 0,isSetSelected);
				SupportActionBar.Title = Project.Name;
				}
				_hasInitiatedPagesTab = true;
			}
		}

		/// <summary>
		/// Inserts the Listen tab (tag 3) at position 1 on the UI thread and then calls onComplete.
		/// The flag is set before posting, so a second call returns at once.
		/// </summary>
		public void AddListenTab(Action onComplete = null)
		{
			if (_isListenTabAdded)
				return;
			_isListenTabAdded = true;
			RunOnUiThread(() =>
					{
						using (var tab = SupportActionBar.NewTab())
						{
							tab.SetTag(3);
							tab.SetText(Resource.String.tab_listen);
							tab.SetTabListener(this);
							SupportActionBar.AddTab(tab, 1);
						}
						if (onComplete != null)
						onComplete();
				});
		}

		#endregion

        #region Service Connection With Callback
		public void OnServiceConnected(ComponentName name, IBinder service)
		{
			// The service lives in this process, so the binder can be cast directly; registering
			// as the ready listener leads to Init through OnMediaPlayerReady.
			_binder = (MediaPlayerServiceBinder) service;

			if (_binder.Service != null) 
				_binder.Service.SetOnMediaPlayerReadyListener (this);
		}

		public void OnServiceDisconnected(ComponentName name)
		{
		}

		public void OnMediaPlayerReady()
		{
			this.Init ();
		}
        #endregion

        #region TABS
        public void OnTabReselected(ActionBar.Tab tab, FragmentTransaction ft)
        {

        }

        /// <summary>
        /// Routes by tag. Tags 0 and 1 show the details or new-project form. Tag 2 reloads the
        /// files from the local database and then shows the files list on the UI thread. Tag 3
        /// shows a loading indicator and the listen fragment.
        /// </summary>
        public void OnTabSelected(ActionBar.Tab tab, FragmentTransaction ft)
        {
			switch ((int)tab.Tag) 
			{
			case 1:
			case 0:
                    switch (ActivityMode)
                    {
                        case Mode.ExistingProject:
                            ShowFragment(new ProjectDetailsFragment(), ft);
						break;
                        case Mode.NewProject:
						if (Source != null && Source.IsSet) //if the source was not set - we launch the file source activity
							ShowFragment (new NewProjectFragment (), ft);
						else if (Source == null){
							// A new project without a source is logged and the tab is left empty.
							AlvonixApp.LogExceptionOnServer (new Exception (""), "Source is null at ProjectDetailsActivity OnTabSelected" + System.Environment.NewLine + "project is null: " + (Project == null).ToString ());
							return;
						} else {
							_isExpectingResultsFromSourceActivity = true;
							ProjectFileSourceActivity.Start (this, Source, PROJECT_FILE_SOURCE_ACTIVITY_REQUEST_CODE);
						}
                            break;
                    }
				break;
			case 2:
				Project.GetAllFilesFromLocalDatabase().ContinueWith(t =>  
				{
					RunOnUiThread(() => { ShowFragment(new ProjectFilesFragment(), null); });
				});
				break;
			case 3:
				this.UI.ShowLoading("Loading", "Please wait...");
				ShowFragment(new ListenFragment(), null);
				break;
			}
        }

        public void OnTabUnselected(ActionBar.Tab tab, FragmentTransaction ft)
        {

        }

        /// <summary>
        /// Does nothing when the activity UI is invalid. Without a transaction it commits its own,
        /// allowing state loss; with one, the replacement joins the tab transaction that the action
        /// bar commits.
        /// </summary>
        void ShowFragment(Fragment fragment, FragmentTransaction ft)
        {
            if (!this.UI.IsValid)
                return;

            using (LinearLayout fragmentContainer = FindViewById<LinearLayout>(Resource.Id.fragment_container))
                if (ft == null)
                    this.SupportFragmentManager.BeginTransaction().Replace(fragmentContainer.Id, fragment).CommitAllowingStateLoss();
                else
                    ft.Replace(fragmentContainer.Id, fragment);
        }

        #endregion
        #region Enums
        /// <summary>
        /// Stored as an int in intent extras and in the saved bundle.
        /// </summary>
        public enum Mode
        {
            ExistingProject = 1,
            NewProject = 2,
        }
        #endregion
    }

}
