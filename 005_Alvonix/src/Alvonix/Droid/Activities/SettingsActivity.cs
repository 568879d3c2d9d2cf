/*
 * Builds the app's settings screen on top of the platform preference framework and keeps it in
 * step with the per-user settings object. OnCreate loads the preference XML, fills the list
 * preferences from app settings and resource arrays, and sets titles and summaries from the
 * current user and their settings. It also registers this activity as the change listener for most
 * preferences. OnCreate binds to the media player service, and the offline TTS engine list is
 * filled only later, in OnServiceConnected. OnPreferenceChange writes each edited value into
 * MobileUserSettings, refreshes the matching label and saves the settings.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
using Objects.Mobile;
using Orientation = Android.Content.PM.ScreenOrientation;
using Alvonix.Droid.Services.Player;

namespace Alvonix.Droid.Activities
{
    [Activity(Label = "@string/menu_settings", ScreenOrientation = Orientation.Portrait, Icon = "@drawable/icon")]
    public class SettingsActivity : PreferenceActivity, Preference.IOnPreferenceChangeListener, IServiceConnection
    {
        private ListPreference _prefDefaultVoice;
        private ListPreference _prefReadingSpeed;
        private ListPreference _prefFontSize;
        private ListPreference _prefLocale;
        private ListPreference _prefOfflineTTSEngine;
        private string[] _speedNames;
        private MediaPlayerServiceBinder _binder;

        protected override void OnCreate(Bundle bundle)
        {
            // The window feature is requested before base.OnCreate because window features must be
            // requested before content is added; the spinner it enables stays visible until
            // OnServiceConnected hides it.
            RequestWindowFeature(WindowFeatures.IndeterminateProgress);
            base.OnCreate(bundle);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            SetProgressBarIndeterminateVisibility(true);
            AddPreferencesFromResource(Resource.Xml.preferences);
            
            // This preference is only looked up here; its entries, summary and listener are filled
            // in OnServiceConnected, once the service binder exists.
            _prefOfflineTTSEngine = (ListPreference) FindPreference("settings_offline_tts_engine");

            // AutoCreate starts the service if needed, and the connection callbacks arrive on this
            // activity through IServiceConnection.
            using (var intent = new Intent(this, typeof(MediaPlayerService)))
                BindService(intent, this, Bind.AutoCreate);

            using (var pref = FindPreference("settings_account_subscription"))
            {
                // The expiration check comes first, so any user whose expiration is in the past
                // shows the "none" text even when IsLifetimeUser is set. A lifetime user gets the
                // subscription type name with "Subscription" removed and uppercased, so a name
                // like "LifetimeSubscription" shows as "LIFETIME". Anyone else sees the expiration
                // date in MM/dd/yyyy form.
                if (MobileUser.Get(false).SubscriptionExpiration < DateTime.Now)
                    pref.Summary = GetString(Resource.String.pref_summary_account_subscription_none);
                else if (MobileUser.Get(false).IsLifetimeUser)
                    pref.Summary = MobileUser.Get(false).SubscriptionType.ToString().Replace("Subscription", "").ToUpper();
                else
                    pref.Summary = GetString(Resource.String.pref_summary_account_subscription).Fill(MobileUser.Get(false).SubscriptionExpiration.ToString("MM/dd/yyyy"));
            }

            using (var pref = FindPreference("settings_account_pages_left"))
            {
                pref.Title = GetString(Resource.String.pref_title_account_pages_left).Fill(MobileUser.Get(false).PagesLeft);
            }

            _prefDefaultVoice = (ListPreference) FindPreference("settings_voice_default_voice");
            // Entries show voice names and the stored values are voice ids as strings;
            // OnPreferenceChange parses the id back. Single throws unless exactly one voice
            // matches the saved default id.
            _prefDefaultVoice.SetEntries(AlvonixActivity.AppSettings.Voices.Select(v => v.Name).ToArray());
            _prefDefaultVoice.SetEntryValues(AlvonixActivity.AppSettings.Voices.Select(v => v.Id.ToString()).ToArray());
            _prefDefaultVoice.Summary = AlvonixActivity.AppSettings.Voices.Single(t => t.Id == MobileUserSettings.Get(true).DefaultVoiceId).Name;
            _prefDefaultVoice.OnPreferenceChangeListener = this;

            // The speed names are kept in a field because GetReadingSpeedTitle also needs them
            // when the speed changes later. The integer speed values become strings because list
            // preference values are strings.
            _speedNames = Resources.GetStringArray(Resource.Array.settings_voice_speed_array_names);
            var speeds = Resources.GetIntArray(Resource.Array.settings_voice_speed_array_values).Select(i => i.ToString()).ToArray();

            _prefReadingSpeed = (ListPreference) FindPreference("settings_voice_speed");
            _prefReadingSpeed.SetEntries(_speedNames);
            _prefReadingSpeed.SetEntryValues(speeds);
            _prefReadingSpeed.Title = GetReadingSpeedTitle(MobileUserSettings.Get(true).ReadingSpeed);
            _prefReadingSpeed.OnPreferenceChangeListener = this;

            using (var checkbox = (CheckBoxPreference) FindPreference("settings_auto_play_project"))
            {
                checkbox.Checked = MobileUserSettings.Get(true).IsAutoPlayDocument;
                checkbox.OnPreferenceChangeListener = this;
            }
            
            using (var checkbox = (CheckBoxPreference) FindPreference("settings_auto_play_next_page"))
            {
                checkbox.Checked = MobileUserSettings.Get(true).IsAutoPlayNextPage;
                checkbox.OnPreferenceChangeListener = this;
            }
            
            _prefFontSize = (ListPreference) FindPreference("settings_ui_font_size");
            _prefFontSize.SetEntries(AlvonixActivity.AppSettings.AllowedFontSize.Select(t => t.ToString()).ToArray());
            // Entries and values are the same strings, so the selected value is the font size text
            // itself, which OnPreferenceChange parses with Convert.ToInt16.
            _prefFontSize.SetEntryValues(_prefFontSize.GetEntries());
            _prefFontSize.Title = GetString(Resource.String.pref_title_ui_font_size).Fill(MobileUserSettings.Get(true).DocumentFontSize);
            _prefFontSize.OnPreferenceChangeListener = this;
            
            _prefLocale = (ListPreference) FindPreference("settings_ui_locale");
            _prefLocale.SetEntries(Resources.GetStringArray(Resource.Array.settings_ui_language_array_names));
            _prefLocale.SetEntryValues(Resources.GetStringArray(Resource.Array.settings_ui_language_array_values));
            _prefLocale.Title = GetString(Resource.String.pref_title_ui_default_language);
            _prefLocale.OnPreferenceChangeListener = this;
            
            // The checked state is set from the user settings first, and the change listeners are
            // attached afterwards through separate lookups of the same keys.
            using (var checkbox = (CheckBoxPreference) FindPreference("settings_ui_invert_colors"))
                checkbox.Checked = MobileUserSettings.Get(true).IsInvertColors;
            using (var checkbox = (CheckBoxPreference) FindPreference("settings_ui_bold"))
                checkbox.Checked = MobileUserSettings.Get(true).IsTextBold;
            using (var pref = FindPreference("settings_ui_invert_colors"))
                pref.OnPreferenceChangeListener = this;
            using (var pref = FindPreference("settings_ui_bold"))
                pref.OnPreferenceChangeListener = this;
        }

        protected override void OnStart()
        {
            // Reports the activity start to the analytics tracker; OnStop reports the matching
            // stop.
            EasyTracker.Instance.ActivityStart(this);
            base.OnStart();
        }

        protected override void OnStop()
        {
            EasyTracker.Instance.ActivityStop(this);
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            // Any exception from UnbindService is swallowed so that teardown still disposes the
            // cached preference wrappers and reaches base.OnDestroy.
            try { UnbindService(this); }
            catch { }

            if (_prefDefaultVoice != null) _prefDefaultVoice.Dispose();
            if (_prefReadingSpeed != null) _prefReadingSpeed.Dispose();
            if (_prefFontSize != null) _prefFontSize.Dispose();
            if (_prefLocale != null) _prefLocale.Dispose();
            if (_prefOfflineTTSEngine != null) _prefOfflineTTSEngine.Dispose();
            
            base.OnDestroy();
        }

        /// <summary>
        /// Fill inserts the display name chosen by GetReadingSpeedName for this speed, using the
        /// names loaded in OnCreate, into the title template.
        /// </summary>
        private string GetReadingSpeedTitle(int speed)
        {
            return GetString(Resource.String.pref_title_voice_speed).Fill(MobileUserSettings.GetReadingSpeedName(speed, _speedNames));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The Up button starts ProjectsActivity as a new task and returns false. Every other
            // item gets the default handling.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                item.Dispose();
                ProjectsActivity.StartAsNewTask(this);
                return false;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Every branch parses newValue from its string form. Update runs once after the switch,
        /// even for keys that no case matches. Returning true lets the framework accept the new
        /// value.
        /// </summary>
        public bool OnPreferenceChange(Preference preference, global::Java.Lang.Object newValue)
        {
            var mus = MobileUserSettings.Get(true);
            switch (preference.Key)
            {
                case "settings_voice_default_voice":
                    // The value is a voice id string taken from the entry values set in OnCreate.
                    var id = Convert.ToInt32(newValue.ToString());
                    mus.DefaultVoiceId = id;
                    _prefDefaultVoice.Summary = AlvonixActivity.AppSettings.Voices.Single(t => t.Id == id).Name;
                    break;
                case "settings_voice_speed":
                    // Speed values come from the resource integer array, and Convert.ToInt16
                    // throws on text outside the short range.
                    var speed = Convert.ToInt16(newValue.ToString());
                    mus.ReadingSpeed = speed;
                    _prefReadingSpeed.Title = GetReadingSpeedTitle(speed);
                    break;
                case "settings_auto_play_project":
                    // Checkbox values arrive as boxed booleans whose text is "true" or "false",
                    // and Convert.ToBoolean parses that text.
                    mus.IsAutoPlayDocument = Convert.ToBoolean(newValue.ToString());
                    break;
                case "settings_auto_play_next_page":
                    mus.IsAutoPlayNextPage = Convert.ToBoolean(newValue.ToString());
                    break;
                case "settings_ui_font_size":
                    var fontSize = Convert.ToInt16(newValue.ToString());
                    mus.DocumentFontSize = fontSize;
                    _prefFontSize.Title = GetString(Resource.String.pref_title_ui_font_size).Fill(fontSize);
                    break;
                case "settings_ui_invert_colors":
                    mus.IsInvertColors = Convert.ToBoolean(newValue.ToString());
                    break;
                case "settings_ui_bold":
                    mus.IsTextBold = Convert.ToBoolean(newValue.ToString());
                    break;
                case "settings_ui_locale":
                    mus.Locale = newValue.ToString();
                    // The new locale is applied straight away from the updated settings object.
                    AlvonixActivity.SetNonDefaultLocale(mus);
                    break;
                case "settings_offline_tts_engine":
                    mus.DefaultOfflineTTSEngine = newValue.ToString();
                    // This case only runs after OnServiceConnected has attached the listener, so
                    // _binder is already set. The summary here becomes the engine's Label, while
                    // OnServiceConnected shows the PackageName.
                    _binder.Service.TTS.SetCurrentEngine(mus.DefaultOfflineTTSEngine);
                    _prefOfflineTTSEngine.Summary = _binder.Service.TTS.CurrentEngine.Label;
                    break;
            }
            // Saves whatever the case above changed; newValue is then disposed because the handler
            // is done with it.
            mus.Update();
            newValue.Dispose();
            return true;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // If local TTS is not available, the engine preference is disabled and never gets a
            // listener.
            _binder = (MediaPlayerServiceBinder)service;
            if (_binder != null && _binder.Service.IsLocalTTSAvailable)
            {
                _prefOfflineTTSEngine.SetEntries(_binder.Service.TTS.AvailableEngines.Select(t => t.Label).ToArray());
                _prefOfflineTTSEngine.SetEntryValues(_binder.Service.TTS.AvailableEngines.Select(t => t.PackageName).ToArray());
                // The summary is empty when there is no current engine or it has no package name.
                _prefOfflineTTSEngine.Summary = _binder.Service.TTS.CurrentEngine == null || _binder.Service.TTS.CurrentEngine.PackageName == null
                                                    ? string.Empty
                                                    : _binder.Service.TTS.CurrentEngine.PackageName;
                _prefOfflineTTSEngine.OnPreferenceChangeListener = this;
            }
            else
                _prefOfflineTTSEngine.Enabled = false;
            // The spinner enabled in OnCreate is hidden in both branches.
            SetProgressBarIndeterminateVisibility(false);
        }

        /// <summary>
        /// Nothing happens on disconnect; _binder keeps its last reference.
        /// </summary>
        public void OnServiceDisconnected(ComponentName name)
        {
        }
    }
}
