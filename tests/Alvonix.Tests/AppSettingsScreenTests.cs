using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Alvonix.Droid.Activities;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Objects.Mobile;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;
using Values = Android.Content.Res.Resources;

namespace Alvonix.Tests
{
    /// <summary>
    /// The settings screen: what the user changes there is what the user's settings then hold.
    /// </summary>
    [Collection("Device screens")]
    public class AppSettingsScreenTests
    {
        static string ResourceFile(string path)
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "005_Alvonix")))
                dir = dir.Parent;
            return File.ReadAllText(Path.Combine(dir.FullName, "005_Alvonix", "Resources", path));
        }

        [Fact]
        public void ChangedSettingsAreSavedAndShown()
        {
            AppStrings.Ensure();
            Values.Values[R.Array.settings_voice_speed_array_names] = new[] { "-3", "-2", "-1", "Normal", "+1", "+2", "+3" };
            Values.Values[R.Array.settings_voice_speed_array_values] = new[] { -3, -2, -1, 0, 1, 2, 3 };
            Values.Values[R.Array.settings_ui_language_array_names] = new[] { "English" };
            Values.Values[R.Array.settings_ui_language_array_values] = new[] { "en" };
            Values.Values[R.String.pref_title_ui_font_size] = "Font size: {0}";
            PreferenceManager.Hierarchies[R.Xml.preferences] = ctx => PreferenceManager.Inflate(ctx, ResourceFile("xml/preferences.xml"),
                r => (string)Values.Values[(int)typeof(R.String).GetField(r.Substring(r.IndexOf('/') + 1)).GetValue(null)]);
            var db = Eltadex.Xamarin.Instances.Database;
            db.Populate(typeof(MobileUser), typeof(MobileUserSettings), typeof(AppSettings), typeof(MobileVoice));
            db.Run(c => c.InsertOrReplace(new MobileUser { Id = 1 }));
            var seeded = new MobileUserSettings { UserId = 1, DefaultVoiceId = 3, DocumentFontSize = 20 };
            db.Run(c => c.InsertOrReplace(seeded));
            // The app keeps its settings in memory once read (an earlier test's user may be there).
            seeded.Update();
            MobileUser.Get(true);
            AppSettings.Set(new AppSettings { Voices = new List<MobileVoice> { new MobileVoice { Id = 3, Name = "Anna" } }, AllowedFontSize = new List<int> { 16, 20, 24 } });
            int crashes = Device.Crashes.Count;

            Device.StartActivity(Application.Context, new Intent(Application.Context, typeof(SettingsActivity)), -1);
            SettingsActivity screen = null;
            for (int i = 0; i < 100 && (screen = AppStrings.Screen<SettingsActivity>()) == null; i++)
            {
                Looper.MainLooper.WaitIdle();
                Thread.Sleep(50);
            }
            Looper.MainLooper.WaitIdle();

            Assert.Equal(crashes, Device.Crashes.Count);
            Assert.Equal("Anna", screen.FindPreference("settings_voice_default_voice").Summary);
            var fontSize = (ListPreference)screen.FindPreference("settings_ui_font_size");
            Assert.Equal(new[] { "16", "20", "24" }, fontSize.GetEntryValues());
            Assert.True(fontSize.PickEntry(2));
            Assert.True(((CheckBoxPreference)screen.FindPreference("settings_ui_bold")).Toggle());

            Assert.Equal("Font size: 24", fontSize.Title);
            Assert.Equal(24, MobileUserSettings.Get().DocumentFontSize);
            Assert.True(MobileUserSettings.Get().IsTextBold);
            for (int i = 0; i < 40 && !db.Run(c => c.Table<MobileUserSettings>().First()).IsTextBold; i++)
                Thread.Sleep(50);
            Assert.True(db.Run(c => c.Table<MobileUserSettings>().First()).IsTextBold);
            screen.Finish();
            Looper.MainLooper.WaitIdle();
        }
    }
}
