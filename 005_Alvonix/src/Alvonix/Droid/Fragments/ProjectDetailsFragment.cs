/*
 * Shows the details of one project inside ProjectDetailsActivity and lets the user change its
 * offline TTS engine, TTS language and reading speed. Each change is saved to the project at once.
 * OnCreateView inflates the layout first. OnActivityCreated then takes the project from the
 * hosting activity, resolves a voice for projects that are not offline TTS, and calls SetViews,
 * which fills and wires the views. The handlers, the conversion flow and PausePlayer share the
 * same _project, _activity and _voice, and reach playback through the activity's MediaService.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin;
using Eltadex.Xamarin.Android;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Controls.Listeners;
using Eltadex.Xamarin.Infrastructure;
using Eltadex.Xamarin.Objects.TTS;
using Eltadex.Xamarin.Services.MediaPlayer;
using Objects.Mobile;
using SupportFragment = Android.Support.V4.App.Fragment;
using Alvonix.Droid.Activities;

namespace Alvonix.Droid.Fragments
{
    public class ProjectDetailsFragment : SupportFragment
    {
        public const int ID_TAG = 1;
        public const int TAB_POSITION = 2;
        /// <summary>
        /// Used as the group id, item id and order of the delete entry, so OnOptionsItemSelected
        /// has to match both the group and the item against it.
        /// </summary>
        private const int DELETE_PROJECT_MENU_ITEM = 2;

        /// <summary>
        /// Taken from the hosting activity in OnActivityCreated, and replaced by the reloaded
        /// instance after a conversion.
        /// </summary>
        private MobileProject _project;
        private ProjectDetailsActivity _activity;
        /// <summary>
        /// Set only for projects that are not offline TTS, so it stays null otherwise, and SetViews
        /// checks it before use.
        /// </summary>
        private MobileVoice _voice;

        public override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);

            // Without this the framework never calls OnCreateOptionsMenu, and the delete item
            // would not appear.
            HasOptionsMenu = true;
        }

        public override void OnActivityCreated (Bundle savedInstanceState)
        {
            base.OnActivityCreated (savedInstanceState);

            // The cast throws InvalidCastException if the fragment is hosted by any other activity
            // type.
            _project = (_activity = (ProjectDetailsActivity) Activity).Project;

            if (!_project.IsOfflineTTS) {
                // Falls back to the first configured voice when none matches VoiceId. First throws
                // on an empty voice list, and SingleOrDefault throws if two voices share the id.
                _voice = AlvonixActivity.AppSettings.Voices.SingleOrDefault (v => v.Id == _project.VoiceId) ?? AlvonixActivity.AppSettings.Voices.First ();
            }

            // SetViews reads View, which OnCreateView has already created by the time this runs.
            SetViews ();
        }

        public override Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup p1, Android.OS.Bundle p2)
        {
            // The view is not attached to the container here, because the fragment manager adds it
            // itself.
            Android.Views.View view = inflater.Inflate (Resource.Layout.ProjectDetailsFragment, p1, false);

            return view;
        }

        private void SetViews ()
        {
            string languageText;

            // A "from X to Y" summary is built only when a positive target voice id exists and a
            // voice was resolved. An offline project leaves _voice null and so always gets the
            // detect_language text.
            if (_project.TextTranslatedToVoiceId > 0 && _voice != null) {
                // Reuses _voice's language name when the ids match and otherwise looks the voice
                // up. Single throws when zero or several voices carry that id.
                string textLanguageVoiceName = (_voice.Id == _project.TextLanguageVoiceId ? _voice.LanguageName.Trim () : AlvonixActivity.AppSettings.Voices.Single (v => v.Id == _project.TextLanguageVoiceId).LanguageName.Trim ());
                string textTranslatedToVoiceName = (_voice.Id == _project.TextTranslatedToVoiceId ? _voice.LanguageName.Trim () : AlvonixActivity.AppSettings.Voices.Single (v => v.Id == _project.TextTranslatedToVoiceId).LanguageName.Trim ());

                languageText = Android.App.Application.Context.GetString (Resource.String.translated_text_summary_from) + " " + textLanguageVoiceName + " " + Android.App.Application.Context.GetString (Resource.String.translated_text_summary_to) + " " + textTranslatedToVoiceName;
            } else {
                languageText = Android.App.Application.Context.GetString (Resource.String.detect_language);
            }

            // The using block disposes only the managed wrapper once SetViews finishes, which is
            // why the click handlers look their buttons up again with FindViewById instead of
            // capturing these variables.
            using (Button buttonTTSEngine = View.FindViewById<Button> (Resource.Id.projectDetailsButtonTTSEngine)) {
                if (_project.IsOfflineTTS) {
                    var engine = _activity.TTSEngines ["alvonix"];

                    // Falls back to the "alvonix" entry's value when the project's engine package
                    // is not among the known engines; a missing "alvonix" key throws before this.
                    engine = _activity.TTSEngines.FirstOrDefault (t => t.Key == _project.TTSEnginePackage).Value ?? engine;
                    buttonTTSEngine.Text = engine;

                    buttonTTSEngine.SetOnClickListener (new Click (v => {
                        AlertDialog dialog = null;

                        // The options skip the first engine entry, so dialog position p maps to
                        // dictionary entry p + 1. For example, p = 0 selects the second entry.
                        // This relies on both enumerations returning the same order.
                        dialog = Alert.Selection ((Activity) Activity, string.Empty, _activity.TTSEngines.Values.Skip (1).ToArray (), p => {
                            var selected = _activity.TTSEngines.ElementAt (p + 1);

                            _project.TTSEnginePackage = selected.Key;
                            // The engine is switched before the current language is read, so the
                            // saved LocaleString belongs to the newly chosen engine.
                            _activity.MediaService.TTS.SetCurrentEngine (selected.Key);
                            _activity.MediaService.TTS.GetEngineLanguages ();
                            _project.LocaleString = _activity.MediaService.TTS.GetCurrentLanguage ().LocaleString;
                            _project.Save ();

                            using (var buttonTTSLanguage = View.FindViewById<Button> (Resource.Id.projectDetailsButtonTTSLanguage)) {
                                buttonTTSLanguage.Text = _activity.MediaService.TTS.GetCurrentLanguage ().Name;
                            }

                            using (var buttonTTSEngine1 = View.FindViewById<Button> (Resource.Id.projectDetailsButtonTTSEngine)) {
                                buttonTTSEngine1.Text = selected.Value;
                            }

                            // Here dialog already holds the shown dialog, because the callback
                            // only runs after Selection has returned and the assignment has
                            // completed.
                            dialog.Dismiss ();
                        }, int.MinValue);
                    }));
                } else {
                    buttonTTSEngine.Visibility = ViewStates.Gone;

                    using (var textViewTTSEngine = View.FindViewById<TextView> (Resource.Id.projectDetailsTextTTSEngine)) {
                        textViewTTSEngine.Visibility = ViewStates.Gone;
                    }
                }
            }

            using (Button buttonTTSLanguage = View.FindViewById<Button> (Resource.Id.projectDetailsButtonTTSLanguage)) {
                if (_project.IsOfflineTTS) {
                    buttonTTSLanguage.SetOnClickListener (new Click (v => {
                        AlertDialog dialog = null;

                        // Result blocks until the language list is loaded. The callback fetches
                        // the list again and indexes position p, so both calls must return the
                        // languages in the same order.
                        dialog = Alert.Selection ((Activity) Activity, Android.App.Application.Context.GetString (Resource.String.select_voice), _activity.MediaService.TTS.GetEngineLanguages ().Result.Select (el => el.Name).ToArray (), p => {
                            Language selected = _activity.MediaService.TTS.GetEngineLanguages ().Result.ElementAt (p);

                            // Pauses before switching language, but only if this project is the
                            // one playing.
                            PausePlayer ();

                            // SetLanguageAsync is not awaited, so the locale is saved and the
                            // label updated without waiting for the engine.
                            _activity.MediaService.TTS.SetLanguageAsync (selected);
                            _project.LocaleString = selected.LocaleString;
                            _project.Save ();

                            using (Button button = View.FindViewById<Button> (Resource.Id.projectDetailsButtonTTSLanguage)) {
                                button.Text = selected.Name;
                            }

                            dialog.Dismiss();
                        }, int.MinValue);
                    }));

                    // Shows the engine's current language rather than the project's stored
                    // LocaleString.
                    buttonTTSLanguage.Text = _activity.MediaService.TTS.GetCurrentLanguage().Name;
                } else {
                    buttonTTSLanguage.Visibility = ViewStates.Gone;

                    using (var textViewTTSEngine = View.FindViewById<TextView> (Resource.Id.projectDetailsTextTTSLanguage)) {
                        textViewTTSEngine.Visibility = ViewStates.Visible;
                        // Shows an empty name when no voice was resolved.
                        textViewTTSEngine.Text = _voice != null ? _voice.Name.Trim () : "";
                    }
                }
            }

            using (var projectDetailsTextTextLanguage = View.FindViewById<TextView> (Resource.Id.projectDetailsTextTextLanguage)) {
                projectDetailsTextTextLanguage.Text = languageText;
            }

            using (var projectDetailsTextName = View.FindViewById<TextView> (Resource.Id.projectDetailsTextName)) {
                projectDetailsTextName.Text = _project.Name;
            }

            using (var projectDetailsTextCreationTime = View.FindViewById<TextView> (Resource.Id.projectDetailsTextCreationTime)) {
                projectDetailsTextCreationTime.Text = _project.CreationTime.ToString ("g");
            }

            using (var buttonReadingSpeedName = View.FindViewById<Button> (Resource.Id.projectDetailsButtonReadingSpeed)) {
                // Maps the stored speed value to a display name using the readingSpeeds string
                // array.
                var readingSpeedName = MobileUserSettings.GetReadingSpeedName (_project.ReadingSpeed, Resources.GetStringArray (Resource.Array.readingSpeeds));

                if (_project.IsOfflineTTS) {
                    buttonReadingSpeedName.Text = readingSpeedName;
                    buttonReadingSpeedName.SetOnClickListener (new Click (v => {
                        AlertDialog dialog = null;

                        dialog = Alert.Selection ((Activity) Activity, Android.App.Application.Context.GetString (Resource.String.reading_speed).Replace (":", ""), Resources.GetStringArray (Resource.Array.readingSpeeds), p => {
                            PausePlayer ();

                            // Position p indexes the parallel readingSpeedIntItems array, so it
                            // must match readingSpeeds in length and order. The chosen value is
                            // narrowed to short.
                            _project.ReadingSpeed = (short) Resources.GetIntArray (Resource.Array.readingSpeedIntItems).ElementAt (p);
                            _project.Save ();

                            using (var button = View.FindViewById<Button> (Resource.Id.projectDetailsButtonReadingSpeed)) {
                                button.Text = MobileUserSettings.GetReadingSpeedName (_project.ReadingSpeed, Resources.GetStringArray (Resource.Array.readingSpeeds));
                            }

                            dialog.Dismiss ();
                        }, int.MinValue);
                    }));
                } else {
                    buttonReadingSpeedName.Visibility = ViewStates.Gone;

                    using (var textViewReadingSpeedName = View.FindViewById<TextView> (Resource.Id.projectDetailsTextReadingSpeed)) {
                        textViewReadingSpeedName.Visibility = ViewStates.Visible;
                        textViewReadingSpeedName.Text = readingSpeedName;
                    }
                }
            }

            // The convert button appears for offline projects and for projects that still have
            // offline TTS files. The animation started here is cleared by ConvertToAlvonix when
            // conversion succeeds.
            if (_project.IsOfflineTTS || _project.HasOfflineTTSFiles) {
                using (var buttonAlvonix = View.FindViewById<Button> (Resource.Id.projectDetailsButtonConvertAlvonix)) {
                    buttonAlvonix.Visibility = ViewStates.Visible;
                    buttonAlvonix.AnimateOpacity (int.MaxValue, 0.4f, 1, 1500);
                    // The voice picked in the activity's dialog arrives as a position into
                    // AppSettings.Voices.
                    buttonAlvonix.SetOnClickListener (new Click (v => _activity.ShowSelectVoicesDialog (ConvertToAlvonix)));
                }
            }
        }

        /// <summary>
        /// Shows a loading overlay, pauses playback of this project, reloads the project by id, and
        /// converts it with the voice at voicePosition. It then installs the reloaded project in
        /// both the activity and this fragment before acting on the result key.
        /// </summary>
        private async void ConvertToAlvonix (int voicePosition)
        {
            _activity.UI.ShowLoading ("Loading", "Please wait...");
            PausePlayer ();

            var project = await MobileProject.GetByIdAsync (_project.Id);

            var convertResult = await project.ConvertToAlvonixVoices (AlvonixActivity.AppSettings.Voices.ElementAt (voicePosition));

            // The activity and the fragment must point at the same instance, so that later edits
            // and deletion act on the converted project.
            _activity.Project = _project = project;
            _activity.UI.HideLoading ();

            // Result values not handled here do nothing after the overlay is hidden.
            switch (convertResult.Key) {
            case MobileProject.ConvertToAlvonixResults.Ok:
                using (var button = View.FindViewById<Button> (Resource.Id.projectDetailsButtonConvertAlvonix)) {
                    button.ClearAnimation ();
                    button.Visibility = ViewStates.Gone;
                }

                using (var toast = Toast.MakeText (Activity, Resource.String.converted_to_alvonix, ToastLength.Long)) {
                    toast.Show ();
                }

                // Switches to the first tab after three seconds, once the toast is already
                // showing.
                using (var handler = new Handler (Looper.MainLooper)) {
                    handler.PostDelayed (delegate {
                        _activity.SupportActionBar.SelectTab (_activity.SupportActionBar.GetTabAt (0));
                    }, 3000);
                }

                break;

            case MobileProject.ConvertToAlvonixResults.UnknownError:
                Alert.Message ((Activity) Activity, int.MinValue, Resource.String.converted_to_alvonix_error);
                break;

            case MobileProject.ConvertToAlvonixResults.NotEnoughCredits:
                // Goes straight to the first tab without showing any message.
                _activity.SupportActionBar.SelectTab (_activity.SupportActionBar.GetTabAt (0));
                break;
            }
        }

        public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu (menu, inflater);

            // The delete action is offered only while the user is logged in.
            if (MobileUser.Get (false).IsLoggedIn)
                menu.Add (DELETE_PROJECT_MENU_ITEM, DELETE_PROJECT_MENU_ITEM, DELETE_PROJECT_MENU_ITEM, Resource.String.delete_project)
                    .SetIcon (Android.Resource.Drawable.IcMenuDelete)
                    .SetShowAsAction (ShowAsAction.Always);
        }

        public override bool OnOptionsItemSelected (IMenuItem item)
        {
            // Only the delete item is handled here, and every other item goes to the base
            // implementation.
            switch (item.GroupId) {
            case DELETE_PROJECT_MENU_ITEM:
                switch (item.ItemId) {
                case DELETE_PROJECT_MENU_ITEM:
                    // The callback given to DeleteProject pauses this project's playback and then
                    // closes the details activity.
                    ProjectDetailsActivity.DeleteProject (Activity, _project, () => {
                        PausePlayer ();
                        ((Activity) Activity).Finish ();
                    });

                    item.Dispose ();

                    return true;
                }

                break;
            }

            return base.OnOptionsItemSelected (item);
        }

        private void PausePlayer ()
        {
            // Pauses only when the media service exists, holds this same project id and is
            // playing. StopForeground(true) also removes the playback notification.
            if (_activity != null && _activity.MediaService != null && _activity.MediaService.Project != null && _activity.MediaService.Project.Id == _project.Id && _activity.MediaService.Details != null && _activity.MediaService.Details.Status == BasePlayerDetails.PlayerStatus.PLAYING) {
                _activity.MediaService.Pause ();
                _activity.MediaService.StopForeground (true);
            }
        }
    }
}
