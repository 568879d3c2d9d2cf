/*
 * Converts between stored voice records and Language objects, keeping the locale as a
 * pipe-separated language and country pair and looking languages up among the app's configured
 * voices.
 */
using System;
using System.Linq;

using Java.Util;

using Eltadex.Xamarin.Objects.TTS;

using Alvonix.Droid.Activities;

namespace Objects.Mobile
{
	public class MobileVoice
	{
		public const int VOICE_WE_DONT_HAVE = 29;

		[SQLite.PrimaryKey]
		public short Id { get; set; }
		public string Name { get; set; }
		public string LanguageName { get; set; }
		public string AndroidLocale { get; set; }

		public Language ToLanguage()
		{
			if (string.IsNullOrEmpty(AndroidLocale))
				return null;
			// Expects the form language|country, so "en|US" gives Locale("en", "US").
			var loc = AndroidLocale.Split('|');
			using (var locale = new Locale(loc[0], loc[1]))
				return new Language(locale);
		}

		public static MobileVoice FromLanguage(Language language, bool isOverrideName = true)
		{
			if (language == null)
				return null;
			// Tries an exact locale match first, then a voice whose first two locale characters
			// equal the language code, else builds a placeholder record.
			var newDb = AlvonixActivity.AppSettings.Voices.FirstOrDefault(v => v.AndroidLocale == language.LocaleString) ?? AlvonixActivity.AppSettings.Voices.FirstOrDefault(v => !string.IsNullOrEmpty(v.AndroidLocale) && v.AndroidLocale.Substring(0, 2) == language.Code)
				?? new MobileVoice	{ Id = VOICE_WE_DONT_HAVE, AndroidLocale = language.LocaleString, Name = language.Name };
			// Matched voices are class instances, so this renames the stored entry itself.
			if (isOverrideName)
				newDb.Name = language.Name;
			return newDb;
		}
	}
}
