/*
 * Shows a project's files as swipeable pages in a ViewPager while the activity's media service
 * plays them, and keeps the pager, the action-bar navigation view and the player view in step with
 * playback. OnCreate reads the text settings, and OnActivityCreated starts SetViews. SetViews
 * loads the project asynchronously, then on the UI thread wires the views and the pager adapter
 * and loads the project into the service. Player status changes arrive in
 * Service_OnPlayerDetailsUpdate and are applied through SetUI. An action mode offers font size,
 * inverted colours, bold and translation, each of which makes the adapter rebind its pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Infrastructure;
using Objects;
using Objects.Mobile;
using static Objects.Enums;
using Alvonix.Droid.Activities;
using Alvonix.Droid.Adapters;
using Alvonix.Droid.Objects;
using Alvonix.Droid.Objects.Interfaces;
using Alvonix.Droid.Views;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Alvonix.Droid.Services.Player;
using Android.Support.V4.App;

namespace Alvonix.Droid.Fragments
{
	public class ListenFragment : Android.Support.V4.App.Fragment, Android.Views.ActionMode.ICallback, IProjectPageActions
	{
		/// <summary>
		/// Negative item ids for the action-mode menu, matched in OnActionItemClicked;
		/// ACTION_TRANSLATION is added only when the project is translated.
		/// </summary>
		private const int ACTION_FONT_SIZE = -20;
		private const int ACTION_INVERT_COLORS = -21;
		private const int ACTION_BOLD = -22;
		private const int ACTION_TRANSLATION = -23;
		public const int ID_TAG = 3;
		public const int TAB_POSITION = 1;
		private ProjectDetailsActivity _activity;
		private ListenNavigationView _listenNavView;
		private MediaPlayerView _mediaPlayerView;
		private ViewPager _pager;
		/// <summary>
		/// Display flags exposed through the public properties below; bold and inverted colours
		/// come from user settings in OnCreate, while translation starts from the project in
		/// OnActivityCreated.
		/// </summary>
		private bool _isShowTranslatedText;
		private bool _isBold;
		private bool _isInvertColors;
		/// <summary>
		/// Copy of the project reloaded by id in SetViews; it stays null until that load finishes,
		/// so TotalPages and OnCreateActionMode rely on the load having completed.
		/// </summary>
		private MobileProject _project;
		private Android.Views.ActionMode _actionMode;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			HasOptionsMenu = true;
			// The cast requires the host to be a ProjectDetailsActivity; any other host throws
			// here.
			_activity = (ProjectDetailsActivity)Activity;
			FontSize = MobileUserSettings.Get(true).DocumentFontSize;
			_isBold = MobileUserSettings.Get(true).IsTextBold;
			_isInvertColors = MobileUserSettings.Get(true).IsInvertColors;
		}

		public override void OnStart()
		{
			// The custom action-bar view, which is the navigation view installed in SetViews, is
			// shown only while the fragment is started and is hidden again in OnStop.
			_activity.SupportActionBar.SetDisplayShowCustomEnabled(true);
			base.OnStart();
		}

		public override void OnStop()
		{
			_activity.SupportActionBar.SetDisplayShowCustomEnabled(false);
			base.OnStop();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.fragment_listen, container, false);
			_mediaPlayerView = view.FindViewById<MediaPlayerView>(Resource.Id.listenFragment_mediaPlayerView);
			_pager = view.FindViewById<ViewPager>(Resource.Id.listenFragment_viewpager);
			return view;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			// Translated text is shown by default whenever the project has a translation.
			_isShowTranslatedText = _activity.Project.IsTranslated();
			SetViews();
		}

		public override void OnDestroy()
		{
			if (_activity != null && _activity.MediaService != null)
			{
				// Unsubscribe first, so that no further player updates reach a fragment whose
				// views are being released.
				_activity.MediaService.OnPlayerDetailsUpdate -= Service_OnPlayerDetailsUpdate;

				// Foreground state is dropped only when nothing is playing, so audio that is still
				// running keeps its foreground status after the fragment is gone.
				if (_activity.MediaService.Details != null && _activity.MediaService.Details.Status != Eltadex.Xamarin.Services.MediaPlayer.BasePlayerDetails.PlayerStatus.Playing)
				{
					_activity.MediaService.StopForeground(true);
				}
			}

			if (_mediaPlayerView != null)
			{
				lock (_mediaPlayerView)
				{
					_mediaPlayerView.Remove();
					_mediaPlayerView = null;
				}
			}

			if (_pager != null)
			{
				lock (_pager)
				{
					// The adapter is disposed before the pager that holds it.
					if (_pager.Adapter != null) 
					{
						_pager.Adapter.Dispose();
					}
					_pager.Dispose();
					_pager = null;
				}
			}

			if (_listenNavView != null)
			{
				lock (_listenNavView)
				{
					_listenNavView.Dispose();
				}
			}

			// Closes the formatting action mode if it was opened from the navigation view's icon.
			if (_actionMode != null)
			{
				_actionMode.Finish();
				_actionMode.Dispose();
			}

			base.OnDestroy();
		}

		/// <summary>
		/// Because this is async void, exceptions from the awaited loads are not seen by the
		/// caller; only the UI work afterwards is wrapped in a try/catch.
		/// </summary>
		private async void SetViews()
		{
			// The project is reloaded by id, given the activity's current listen page and filled
			// with its files from the local database, because the page count and the adapter need
			// those files.
			_project = await MobileProject.GetByIdAsync(_activity.Project.Id);
			if (_project != null)
			{
				_project.CurrentListenPage = _activity.Project.CurrentListenPage;
				await _project.GetAllFilesFromLocalDatabase();
			}

			// Activity is checked again after the awaits because the fragment may have been
			// detached during loading.
			if (Activity != null && _project != null)
			{
				Activity.RunOnUiThread(() =>
				{
					try
					{
						SetPagerBackground();
						_listenNavView = new ListenNavigationView(_activity);
						var layoutParams = new Android.Support.V7.App.ActionBar.LayoutParams(
							ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent)
						{
							Gravity = GravityFlags.Right,
							RightMargin = 10
						};
						_activity.SupportActionBar.SetCustomView(_listenNavView, layoutParams);
						// One navigation page per file: a project with 5 files shows 5 pages, and
						// the current page is set to CurrentListenPage.
						_listenNavView.TotalPages = _project.Files.Count;
						_listenNavView.SetCurrentPage(_project.CurrentListenPage);
						layoutParams.Dispose();
						// Choosing a page in the navigation view plays the file at that index.
						_listenNavView.SetOnPageChangedListener(new Eltadex.Xamarin.Controls.Listeners.PageChange(PlayNextFile));
						_listenNavView.SetOnActionModeIconClick(() =>
						{
							_actionMode = _activity.StartActionMode(this);
						});
						// The adapter receives the files and this fragment; the formatting
						// properties call NotifyDataSetChanged on it so that the pages redraw.
						_pager.Adapter = new Alvonix.Droid.Adapters.PagePagerAdapter(Activity, _project.Files, this);

						_activity.MediaService.GoForeground();

						// The handler is added only after the views exist, and OnDestroy removes
						// it.
						_activity.MediaService.OnPlayerDetailsUpdate += Service_OnPlayerDetailsUpdate;

						// Falls back to finding the player view in the activity if the fragment's
						// own reference has been cleared.
						if (_mediaPlayerView == null)
						{
							_mediaPlayerView = Activity.FindViewById<MediaPlayerView>(Resource.Id.listenFragment_mediaPlayerView);
						}
						_mediaPlayerView.Player = _activity.MediaService;
						// The second argument is the user's auto-play setting.
						_activity.MediaService.Load(_project, MobileUserSettings.Get(true).IsAutoPlayDocument);

						_activity.UI.HideLoading();
					}
					catch (Exception ex)
					{
						// Failures are logged to the server instead of crashing, together with
						// whether _activity was null.
						AlvonixApp.LogExceptionOnServer(ex, "Activity null: " + (_activity == null));
					}
				});
			}
		}

		/// <summary>
		/// Syncs the player view, pager and navigation view to the service's current file and
		/// position; it does nothing until the service has details with a current file.
		/// </summary>
		private void SetUI()
		{
			if (_activity == null || _activity.MediaService == null || _activity.MediaService.Details == null || _activity.MediaService.Details.CurrentFile == null)
			{
				return;
			}

			if (_mediaPlayerView != null)
			{
				_mediaPlayerView.Prepare(_activity.MediaService.Details.Duration, _activity.MediaService.Details.CurrentPosition, _activity.MediaService.Details.CurrentFile.IsOfflineTTS);
			}

			if (_pager != null)
			{
				_pager.Post(() =>
				{
					if (_pager != null && _activity != null && _activity.MediaService != null && _activity.MediaService.Details != null)
					{
						// The page-change listener is removed before moving the pager, so this
						// programmatic jump does not reach PlayNextFile and replay a file; the
						// listener is restored 500 ms later below.
						_pager.SetOnPageChangeListener(null);
						// Passing false jumps straight to the page without smooth scrolling.
						_pager.SetCurrentItem(_activity.MediaService.Details.CurrentIndex, false);
					}
				});
			}

			if (_pager != null)
			{
				_pager.PostDelayed(() =>
				{
					if (_pager != null)
					{
						lock (_pager)
						{
							_pager.SetOnPageChangeListener(new Eltadex.Xamarin.Controls.Listeners.PageChange(PlayNextFile));
						}
					}
				}, 500);
			}

			if (_listenNavView != null && _activity != null && _activity.MediaService != null && _activity.MediaService.Details != null)
			{
				_listenNavView.SetCurrentPage(_activity.MediaService.Details.CurrentIndex);
			}
		}

		/// <summary>
		/// Plays the file at the given index; it handles page changes from both the navigation view
		/// and the pager.
		/// </summary>
		private void PlayNextFile(int fileIndex)
		{
			_activity.MediaService.PlayFile(fileIndex, false);
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			// Hides menu group 99 in the options menu while this fragment is shown.
			menu.SetGroupVisible(99, false);
		}

		private void ChangeFontSize()
		{
			// The dialog lists the allowed sizes and preselects the current one; for example, with
			// sizes 14, 16 and 18 and FontSize 16, item 1 is selected, and picking item 2 sets
			// FontSize to 18 and rebinds the pages.
			var fontSizes = AlvonixActivity.AppSettings.AllowedFontSize.Select(t => t.ToString()).ToArray();

			// Declared before it is assigned, so that the selection callback can dismiss its own
			// dialog.
			Android.App.AlertDialog dialog = null;
			dialog = Alert.Selection(_activity, _activity.GetText(Resource.String.changeFontSizeDialog_title), fontSizes, pos =>
			{
				FontSize = AlvonixActivity.AppSettings.AllowedFontSize[pos];
				_pager.Adapter.NotifyDataSetChanged();
				dialog.Dismiss();
			}, AlvonixActivity.AppSettings.AllowedFontSize.IndexOf(FontSize));
		}

		public bool IsBold
		{
			get { return _isBold; }
			set
			{
				_isBold = value;
				_pager.Adapter.NotifyDataSetChanged();
			}
		}

		public bool IsInvertColors
		{
			get { return _isInvertColors; }
			set
			{
				_isInvertColors = value;
				SetPagerBackground();
				_pager.Adapter.NotifyDataSetChanged();
			}
		}

		private void SetPagerBackground()
		{
			// Padding is saved first because setting a background resource can replace the view's
			// padding with the drawable's, so it is reapplied afterwards.
			var pb = _pager.PaddingBottom;
			var pt = _pager.PaddingTop;
			var pr = _pager.PaddingRight;
			var pl = _pager.PaddingLeft;

			Activity.RunOnUiThread(() =>
			{
				_pager.SetBackgroundResource(_isInvertColors ? Resource.Drawable.background_projectpage_gradient_inverted : Resource.Drawable.background_projectpage_gradient);
				_pager.SetPadding(pl, pt, pr, pb);
			});
		}

		/// <summary>
		/// Font size used for the pages; set from settings in OnCreate and later by the font-size
		/// dialog.
		/// </summary>
		public int FontSize { get; set; }

		/// <summary>
		/// Valid only after SetViews has loaded _project.
		/// </summary>
		public int TotalPages { get { return _project.Files.Count; } }

		public bool IsUseTranslatedText
		{
			get { return _isShowTranslatedText; }
			set
			{
				_isShowTranslatedText = value;
				_pager.Adapter.NotifyDataSetChanged();
			}
		}

		/// <summary>
		/// All handling runs on the UI thread and is skipped once the fragment has no activity.
		/// </summary>
		private void Service_OnPlayerDetailsUpdate(object sender, PlayerDetails e)
		{
			if (Activity != null)
			{
				Activity.RunOnUiThread(() =>
				{
					switch (e.Status)
					{
						// While playing, only the progress is updated; completion, error, pause
						// and stop re-sync the whole UI through SetUI, and completion and error
						// also show a toast.
						case Eltadex.Xamarin.Services.MediaPlayer.BasePlayerDetails.PlayerStatus.Playing:
							if (_mediaPlayerView != null && e != null && e.CurrentFile != null)
							{
								_mediaPlayerView.SetProgress(e.Duration, e.CurrentPosition, e.CurrentFile.IsOfflineTTS);
							}
							break;
						case Eltadex.Xamarin.Services.MediaPlayer.BasePlayerDetails.PlayerStatus.Completed:
							if (Activity != null)
							{
								using (var toast = Toast.MakeText(Activity, Resource.String.toastmessage_documentended, ToastLength.Long))
								{
									toast.Show();
								}
							}
							SetUI();
							break;
						case Eltadex.Xamarin.Services.MediaPlayer.BasePlayerDetails.PlayerStatus.Error:
						case Eltadex.Xamarin.Services.MediaPlayer.BasePlayerDetails.PlayerStatus.Invalid:
							if (Activity != null)
							{
								using (var toast = Toast.MakeText(Activity, Resource.String.toastmessage_documenterror, ToastLength.Long))
								{
									toast.Show();
								}
							}
							SetUI();
							break;
						case Eltadex.Xamarin.Services.MediaPlayer.BasePlayerDetails.PlayerStatus.Paused:
						case Eltadex.Xamarin.Services.MediaPlayer.BasePlayerDetails.PlayerStatus.Stopped:
							SetUI();
							break;
					}
				});
			}
		}

		public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
		{
			switch (item.ItemId)
			{
				case ACTION_FONT_SIZE:
					ChangeFontSize();
					break;
				case ACTION_INVERT_COLORS:
					IsInvertColors = !IsInvertColors;
					break;
				case ACTION_BOLD:
					IsBold = !IsBold;
					break;
				case ACTION_TRANSLATION:
					IsUseTranslatedText = !IsUseTranslatedText;
					break;
			}

			item.Dispose();
			// Returning true marks the click as handled.
			return true;
		}

		/// <summary>
		/// Builds the action-mode menu with the three formatting items always shown and the
		/// translation item only for translated projects, so _project must already be loaded.
		/// </summary>
		public bool OnCreateActionMode(ActionMode mode, IMenu menu)
		{
			menu.Add(1, ACTION_FONT_SIZE, 1, Resource.String.menu_listendocument_fontsize).SetIcon(Resource.Drawable.ic_action_textsize).SetShowAsAction(ShowAsAction.Always);
			menu.Add(1, ACTION_INVERT_COLORS, 2, Resource.String.menu_listendocument_invertcolors).SetIcon(Resource.Drawable.ic_action_invertcolors_new).SetShowAsAction(ShowAsAction.Always);
			menu.Add(1, ACTION_BOLD, 3, Resource.String.menu_listendocument_bold).SetIcon(Resource.Drawable.ic_action_bold).SetShowAsAction(ShowAsAction.Always);

			if (_project.IsTranslated())
			{
				menu.Add(1, ACTION_TRANSLATION, 4, Resource.String.menu_listendocument_translation).SetIcon(Resource.Drawable.ic_action_translation_new).SetShowAsAction(ShowAsAction.Always);
			}
			return true;
		}

		public void OnDestroyActionMode(ActionMode mode)
		{
		}

		public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
		{
			// Returning false means the menu built in OnCreateActionMode is never changed
			// afterwards.
			return false;
		}
	}
}
