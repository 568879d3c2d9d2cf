/*
 * Collects the settings for a new project and saves it as a MobileProject. OnCreate builds the
 * translate-from language list and picks the user's default voice, and OnCreateView wires three
 * selection dialogs plus a text-options screen. Those dialogs share mutable state: the chosen
 * voice, the offline engine and language, the offline flag and the translate-from position.
 * OnActivityCreated pre-fills the project name. The save menu item runs CreateMobileProject, which
 * builds the project from that state, attaches translation settings and any options returned by
 * the options screen, then hands a saved project back to ProjectDetailsActivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Alvonix.Droid.Activities;
using Eltadex.Xamarin.Controls.Listeners;
using Objects.Mobile;
using Eltadex.Xamarin.Controls;

namespace Alvonix.Droid.Fragments
{
    public class NewProjectFragment : Android.Support.V4.App.Fragment
    {
        public const int ID_TAG = 0;
        /// <summary>
        /// Index 0 always holds the "none" label, so any position above 0 names a real language
        /// from the distinct, trimmed voice language names.
        /// </summary>
        readonly List<string> _lstLanguages = new List<string>();
        ProjectDetailsActivity _activity;
        MobileVoice _voice;
        MobileProjectTextEditingOptions _options;
        /// <summary>
        /// While true, OnCreateOptionsMenu leaves out the save item, so a save already running
        /// cannot be started again.
        /// </summary>
        bool _isSaving;
        /// <summary>
        /// Holds a position in _lstLanguages, not a voice id; 0 means no translation.
        /// </summary>
        int _translateFromVoiceId;
        Button _btnTranslation;
        bool _isOfflineTTSProject;
        Eltadex.Xamarin.Objects.TTS.Language _offlineLanguage;
        string _offlineEnginePackage;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must run before any dialog reads _lstLanguages; SetTranslationLanguagesList only
            // appends, so the "none" entry must be added first.
            SetTranslationLanguagesList();

            _activity = (ProjectDetailsActivity)Activity;
            // Single throws unless exactly one voice has the default voice id, so the settings and
            // voice list must agree before this fragment opens.
            _voice = AlvonixActivity.AppSettings.Voices.Single(t => t.Id == MobileUserSettings.Get(true).DefaultVoiceId);
            HasOptionsMenu = true;
        }

        void SetTranslationLanguagesList()
        {
            _lstLanguages.Add(Android.App.Application.Context.GetString(Resource.String.label_none));
            _lstLanguages.AddRange(AlvonixActivity.AppSettings.Voices.Select(t => t.LanguageName.Trim()).Distinct());
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            var view = (ScrollView)inflater.Inflate(Resource.Layout.NewProjectLayout, p1, false);
            if (!AlvonixActivity.AppSettings.IsTranslationAvailable)
            {
                // When translation is unavailable, the button is hidden and its managed wrapper
                // disposed, and _btnTranslation stays null.
                using (var layout = view.FindViewById(Resource.Id.btnTranslateFrom))
                    layout.Visibility = ViewStates.Gone;
            }
            else
            {
                _btnTranslation = view.FindViewById<Button>(Resource.Id.btnTranslateFrom);
                _btnTranslation.SetOnClickListener(new Eltadex.Xamarin.Controls.Listeners.Click((v) =>
                    {

                        // The variable is declared before it is assigned so the selection callback
                        // can close over it and dismiss the dialog.
                        Android.App.AlertDialog dialog = null;
                        dialog = Eltadex.Xamarin.Controls.Alert.Selection(Activity, Android.App.Application.Context.GetString(Resource.String.label_translatefrom),
                        _lstLanguages.ToArray(),
                         (int pos) =>
                         {
                            dialog.Dismiss();


                            // The position is stored even when it is not valid, so SetTranslations
                            // checks it again at save time instead of trusting the button label.
                            if (IsSelectedTranslationValid(_translateFromVoiceId = pos))
                             {
                                 // For example, choosing position 2 in ["None", "English",
                                 // "French"] while the voice is English labels the button with
                                 // "French".
                                 _btnTranslation.Text = Android.App.Application.Context.GetString(Resource.String.label_translatefrom) + " " + _lstLanguages[_translateFromVoiceId];
                             }
                             else
                             {
                                 _btnTranslation.Text = Android.App.Application.Context.GetString(Resource.String.btn_selectlanguage);
                             }
                         });
                }));
            }

            using (var btn = view.FindViewById<Button>(Resource.Id.btnPoduceAudioFrom))
            {
                btn.Text = Android.App.Application.Context.GetString(Resource.String.label_voice) + ": " + _voice.Name;
                btn.SetOnClickListener(new Eltadex.Xamarin.Controls.Listeners.Click((v) =>
                {

                    Android.App.AlertDialog dialog = null;
                    // The offline list comes from the current engine's languages and the online
                    // list from the app voices, and the callback's index p is read back from the
                    // same source.
                    dialog = Eltadex.Xamarin.Controls.Alert.Selection(Activity, Android.App.Application.Context.GetString(Resource.String.label_selectlanguage),
                    (_isOfflineTTSProject
                    ? _activity.MediaService.TTS.GetEngineLanguages().Result.Select(el => el.Name).ToArray()
                    : AlvonixActivity.AppSettings.Voices.Select(t => t.Name).ToArray()),
                     (int p) =>
                     {
                        var ttsEngine = string.Empty;
                        if (_isOfflineTTSProject)
                         {
                             // Languages are fetched again and indexed by p, which works only if
                             // the engine returns them in the order shown in the dialog.
                             _offlineLanguage = _activity.MediaService.TTS.GetEngineLanguages().Result.ElementAt(p);
                             ttsEngine = _offlineLanguage.Name;

                             // The returned task is not awaited, so the button text and voice
                             // update right away.
                             _activity.MediaService.TTS.SetLanguageAsync(_offlineLanguage);
                             // Turns the engine language into a MobileVoice so _voice stays usable
                             // for saving and for the translation checks below.
                             ToggleBtnTranslation(_voice = MobileVoice.FromLanguage(_offlineLanguage, true));
                         }
                         else
                         {
                             ToggleBtnTranslation(_voice = AlvonixActivity.AppSettings.Voices.ElementAt(p));
                             ttsEngine = _voice.Name;
                         }

                         // Uses the fragment's current View instead of the captured inflated view,
                         // and disposes only the wrapper after setting the text.
                         using (var b = View.FindViewById<Button>(Resource.Id.btnPoduceAudioFrom))
                             b.Text = Android.App.Application.Context.GetString(Resource.String.label_voice) + ": " + ttsEngine;




                        dialog.Dismiss();
                     });
                }));
            }

            using (var btn = view.FindViewById<Button>(Resource.Id.btnTTSEngine))
            {
                btn.Text = Android.App.Application.Context.GetString(Resource.String.label_tts_engine) + ": " +
                    Android.App.Application.Context.GetString(Resource.String.label_phone_engine);
                btn.SetOnClickListener(new Eltadex.Xamarin.Controls.Listeners.Click((v) =>
                {
                    Android.App.AlertDialog dialog = null;
                    // Dialog positions follow the enumeration order of TTSEngines.Values, and
                    // position 0 is treated as the phone's own engine.
                    dialog = Eltadex.Xamarin.Controls.Alert.Selection(Activity, string.Empty, _activity.TTSEngines.Values.ToArray(),
                    (int p) =>
                    {
                        // Any entry after the first selects an offline engine; its package is
                        // found by skipping p entries, so the keys and values must enumerate in
                        // the same order.
                        if (p > 0)
                        {
                            _isOfflineTTSProject = true;
                            _offlineEnginePackage = _activity.TTSEngines.Skip(p).First().Key;

                            _activity.MediaService.TTS.SetCurrentEngine(_offlineEnginePackage);
                            _activity.MediaService.TTS.GetEngineLanguages();
                            // Starts with the engine's current language so the voice button has a
                            // name to show before the user picks one.
                            _offlineLanguage = _activity.MediaService.TTS.GetCurrentLanguage();
                        }
                        else
                        {
                            _isOfflineTTSProject = false;
                        }

                        // An offline engine with no current language shows an empty name instead
                        // of throwing.
                        var offlineLangName = _isOfflineTTSProject
                        ? (_offlineLanguage != null) ? _offlineLanguage.Name : string.Empty
                        : _voice.Name;

                        using (var popupbtntext = View.FindViewById<Button>(Resource.Id.btnPoduceAudioFrom))
                            popupbtntext.Text = Android.App.Application.Context.GetString(Resource.String.label_voice) + ": " + (_isOfflineTTSProject ? offlineLangName : _voice.Name);
                        using (var btntext = View.FindViewById<Button>(Resource.Id.btnTTSEngine))
                            btntext.Text = Android.App.Application.Context.GetString(Resource.String.label_tts_engine) + ": " + (_isOfflineTTSProject ? _activity.TTSEngines.Skip(p).First().Value
                             : Android.App.Application.Context.GetString(Resource.String.label_phone_engine));

                        dialog.Dismiss();
                    }, 0);
                }));
            }

            using (var btn = view.FindViewById<Button>(Resource.Id.btnProjectOptions))
                btn.SetOnClickListener(new Click((v) =>
                {
                    // The request code here must match the one checked in OnActivityResult, or the
                    // returned options are ignored.
                    using (var intent = new Intent(_activity, Java.Lang.Class.FromType(typeof(ProjectTextEditingOptionsActivity))))
                    {
                        intent.SetFlags(ActivityFlags.ExcludeFromRecents);
                        StartActivityForResult(intent, 9382);
                    }
                }));

            return view;
        }

        void ToggleBtnTranslation(MobileVoice voice)
        {
            // A button whose Java peer is gone is looked up again from the fragment's view before
            // use.
            if (_btnTranslation == null || _btnTranslation.Handle == IntPtr.Zero)//sometimes the botton is disposed
                _btnTranslation = View.FindViewById<Button>(Resource.Id.btnTranslateFrom);
            // This also runs when translation is hidden, in which case the lookup returns the
            // hidden button.
            _btnTranslation.Enabled = !(voice.Id == 29); // 29 == ESL - English also speak -espeak offline language
            if (!_btnTranslation.Enabled)
                using (var toast = Toast.MakeText(Activity, Resource.String.toast_cannotTranslateToEspeak, ToastLength.Long))
                    toast.Show();
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // The View exists by now because OnCreateView has returned; when Source is missing,
            // the field keeps its layout text and the case is logged.
            if (_activity.Source != null)
            {
                var name = _activity.Source.GenerateProjectName(String.Empty);
                using (var txt = View.FindViewById<EditText>(Resource.Id.txtProjectName))
                    txt.Text = !String.IsNullOrEmpty(name) ? name : Android.App.Application.Context.GetString(Resource.String.label_projectnameinput);
            }
            else
            {
                AlvonixApp.LogExceptionOnServer(new Exception("Source is null on NewProjectFragment onactivitycreated"), "");
            }

        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            // Any other result, including a cancelled options screen, keeps the earlier _options.
            if (requestCode == 9382 && resultCode == ((int)Result.Ok))
            {
                _options = ActivityHelper.GetDataObject<MobileProjectTextEditingOptions>(data);
            }
            else
            {
                base.OnActivityResult(requestCode, resultCode, data);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Id 1 matches the item added in OnCreateOptionsMenu; every item is disposed and
            // reported as handled.
            if (item.ItemId == 1) // save
                CreateMobileProject();

            item.Dispose();
            return true;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // SetSaving calls SupportInvalidateOptionsMenu, which rebuilds this menu, so the save
            // item disappears while _isSaving is true.
            if (!_isSaving)
                menu.Add(1, 1, 1, Resource.String.title_save)
                    .SetIcon(Android.Resource.Drawable.IcMenuSave)
                    .SetShowAsAction(ShowAsAction.IfRoom | ShowAsAction.WithText);
        }

        public override void OnDestroy()
        {
            if (_btnTranslation != null)
                _btnTranslation.Dispose();

            _lstLanguages.Clear();
            base.OnDestroy();
        }

        /// <summary>
        /// async void means exceptions from Save are not observed by a caller; saving state is
        /// reset only on validation failure or a failed save.
        /// </summary>
        async void CreateMobileProject()
        {
            SetSaving(true);
            string name;
            using (var txt = View.FindViewById<EditText>(Resource.Id.txtProjectName))
                name = txt.Text;

            // Names shorter than two characters are rejected before any network or database work,
            // and the save item comes back.
            if (name.Length < 2)
            {
                using (var toast = Toast.MakeText(_activity, string.Format(Android.App.Application.Context.GetString(Resource.String.toast_namelengthrequirements), 2), ToastLength.Long))
                    toast.Show();
                SetSaving(false);
                return;
            }

            _activity.ShowActionBarLoading = true;

            // The engine package and locale are filled only for offline projects; online projects
            // store empty strings.
            var project = new MobileProject()
                                                {
                                                    OwnerId = MobileUser.Get(false).Id,
                                                    VoiceId = _voice.Id,
                                                    ReadingSpeed = MobileUserSettings.Get(true).ReadingSpeed,
                                                    Name = name,
                                                    IsOfflineTTS = _isOfflineTTSProject,
                                                    TTSEnginePackage = _isOfflineTTSProject ? !string.IsNullOrEmpty(_offlineEnginePackage)
                                                        ? _offlineEnginePackage
                                                        : _activity.MediaService.TTS.CurrentEngine.PackageName
                                                    : "",
                                                    LocaleString = _isOfflineTTSProject ? _offlineLanguage != null ? _offlineLanguage.LocaleString : "" : "",
                                                };

            SetTranslations(project);

            // Without options from the options screen, the project keeps whatever
            // TextEditingOptions its constructor gives.
            if (_options != null)
                project.TextEditingOptions = _options;
            project = await project.Save(true);

            // An Id above 0 is taken as proof the save succeeded; on success the activity takes
            // over and saving is not reset here.
            if (project != null && project.Id > 0)
            {
                using (var toast = Toast.MakeText(_activity, Resource.String.toast_projectsaved, ToastLength.Long))
                    toast.Show();
                _activity.OnNewProjectCreated(project);
            }
            else
            {
                using (var toast = Toast.MakeText(_activity, Resource.String.toast_projectcouldnotbesaved, ToastLength.Long))
                    toast.Show();
                SetSaving(false);
            }


            _activity.ShowActionBarLoading = false;
        }

        void SetSaving(bool isSaving)
        {
            _isSaving = isSaving;
            _activity.SupportInvalidateOptionsMenu();
        }

        void SetTranslations(MobileProject project)
        {
            // With no valid selection both translation ids are left unset.
            if (!IsSelectedTranslationValid(_translateFromVoiceId)) return;

            // The text is translated into the language of the chosen output voice.
            project.TextTranslatedToVoiceId = _voice.Id;
            // Maps the selected language name back to the first voice with that trimmed language
            // name; First throws if no voice matches.
            project.TextLanguageVoiceId = AlvonixActivity.AppSettings.Voices.First(t => t.LanguageName.Trim() == _lstLanguages.ElementAt(_translateFromVoiceId).Trim()).Id;
        }

        bool IsSelectedTranslationValid(int position)
        {
            // If the position lies beyond the list, the language names are appended again before
            // indexing.
            if (_lstLanguages == null || _lstLanguages.Count - 1 < position)
                SetTranslationLanguagesList();

            try
            {
                // Valid only when a real language is chosen, the voice is not 29, and the chosen
                // language differs from the voice's own; e.g. voice English with position 1
                // "English" gives false.
                return position > 0 && _voice.Id != 29 && _voice.LanguageName.Trim() != _lstLanguages.ElementAt(position);
            }
            catch (Exception ex)
            {
                // Any indexing failure is logged with the list size and voice count, and the
                // selection is treated as no translation.
                AlvonixApp.LogExceptionOnServer(ex, "Translation selection failed. Selected position: " + position + " list max position: "
                                                                +
                                                               (_lstLanguages != null ? (_lstLanguages.Count - 1).ToString() : "NULL LIST") + " voices count: "
                                                               + (AlvonixActivity.AppSettings == null || AlvonixActivity.AppSettings.Voices == null
                                                               ? "NULL"
                                                               : AlvonixActivity.AppSettings.Voices.Count.ToString()));
                return false;
            }
        }
    }
}
