/*
 * Drives the settings screen through the headless device and checks that what the user picks there
 * is stored and read back. A guest opens Settings and changes every preference by tapping rows and
 * pressing dialog entries. The test then forgets the loaded settings and returns to the projects
 * screen, and both MobileUserSettings and the reopened screen must hold the same values.
 * OpenSettings is the shared way in. Dispose runs AppStart.NewInstall after each test, so the next
 * test in the "Device screens" collection starts from a new install.
 */
using System;
using System.Linq;
using Alvonix.Droid;
using Alvonix.Droid.Activities;
using Android.OS;
using Android.Preferences;
using Objects.Mobile;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;

namespace Alvonix.Tests
{
    /// <summary>
    /// The settings screen: what the user changes there is what the user's settings then hold.
    /// </summary>
    [Collection("Device screens")]
    public class AppSettingsScreenTests : IDisposable
    {
        public void Dispose()
        {
            AppStart.NewInstall();
        }

        /// <summary>
        /// Picks the Settings menu entry, then waits until the current activity is a
        /// SettingsActivity whose offline TTS engine list has at least one entry value. The test
        /// later takes entry 0 of that list, so returning sooner could leave nothing to pick. A
        /// null entry array makes the comparison false, and the wait keeps polling.
        /// </summary>
        static SettingsActivity OpenSettings()
        {
            SettingsActivity screen = null;
            Device.PickMenu("Settings");
            Assert.True(Device.WaitFor(() => (screen = Device.CurrentActivity as SettingsActivity) != null
                && ((ListPreference)screen.FindPreference("settings_offline_tts_engine")).GetEntryValues()?.Length > 0));
            return screen;
        }

        [Fact]
        public void EverySettingIsSavedAndReadBackOnTheNextStart()
        {
            AppStart.NewGuest();
            var screen = OpenSettings();
            Assert.Equal(screen.GetString(R.String.pref_title_account_pages_left).Fill(MobileUser.Get().PagesLeft), screen.FindPreference("settings_account_pages_left").Title);
            Assert.Equal(screen.GetString(R.String.pref_summary_account_subscription_none), screen.FindPreference("settings_account_subscription").Summary);
            var settings = AlvonixActivity.AppSettings;
            var voice = settings.Voices.Single(v => v.Name == "Alvonix Français");
            // Index 5 of the speed values matches the dialog entry "5" pressed below, so this is
            // the value ReadingSpeed must hold afterwards.
            var speed = screen.Resources.GetIntArray(R.Array.settings_voice_speed_array_values)[5];
            var engine = ((ListPreference)screen.FindPreference("settings_offline_tts_engine")).GetEntryValues()[0];
            var fontSize = settings.AllowedFontSize.Last();

            Device.Tap("settings_voice_default_voice");
            // The dialog entry is the voice's position in settings.Voices, passed as a string.
            Device.PressDialog(settings.Voices.IndexOf(voice).ToString());
            Device.Tap("settings_voice_speed");
            Device.PressDialog("5");
            Device.Tap("settings_offline_tts_engine");
            Device.PressDialog("0");
            // Each auto-play checkbox is tapped once to toggle it, and the read-back expects both
            // to be false. Invert colours and bold are tapped once each, and both are expected
            // true.
            Device.Tap("settings_auto_play_project");
            Device.Tap("settings_auto_play_next_page");
            Device.Tap("settings_ui_font_size");
            // Count - 1 picks the last allowed font size, the same value held in fontSize.
            Device.PressDialog((settings.AllowedFontSize.Count - 1).ToString());
            Device.Tap("settings_ui_invert_colors");
            Device.Tap("settings_ui_bold");
            Device.Tap("settings_ui_locale");
            // The entry is the position of "es" in the language values. Picking it changes the
            // screen's configuration language straight away, which is checked next.
            Device.PressDialog(Array.IndexOf(screen.Resources.GetStringArray(R.Array.settings_ui_language_array_values), "es").ToString());

            Assert.Equal("es", screen.Resources.Configuration.Locale.Language);
            Assert.Equal(screen.GetString(R.String.pref_title_ui_font_size).Fill(fontSize), screen.FindPreference("settings_ui_font_size").Title);
            var db = Eltadex.Xamarin.Instances.Database;
            // The locale reaches the first MobileUserSettings row only later, so the test polls
            // the database before finishing the screen.
            Assert.True(Device.WaitFor(() => db.Run(c => c.Table<MobileUserSettings>().First()).Locale == "es"));
            screen.Finish();

            // The next start reads what was stored.
            AppStart.ForgetSettings();
            AppStart.BackOnProjects();
            screen = OpenSettings();
            var saved = MobileUserSettings.Get();
            // Boxed values compare equal only when their types match, so the int casts put both
            // arrays in the same types before they are compared element by element.
            Assert.Equal(new object[] { (int)voice.Id, speed, engine, false, false, fontSize, true, true, "es" },
                new object[] { saved.DefaultVoiceId, (int)saved.ReadingSpeed, saved.DefaultOfflineTTSEngine, saved.IsAutoPlayDocument, saved.IsAutoPlayNextPage,
                    (int)saved.DocumentFontSize, saved.IsInvertColors, saved.IsTextBold, saved.Locale });
            Assert.Equal(voice.Name, screen.FindPreference("settings_voice_default_voice").Summary);
            Assert.False(((CheckBoxPreference)screen.FindPreference("settings_auto_play_project")).Checked);
            Assert.True(((CheckBoxPreference)screen.FindPreference("settings_ui_bold")).Checked);
        }
    }
}
