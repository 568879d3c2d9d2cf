/*
 * Holds the user's reading and display preferences as a single SQLite row keyed by UserId, with a
 * static cached copy. Get reads the first row once and, when none exists, can return unsaved
 * built-in defaults tied to the current MobileUser. GetDefaultSettingsFromServer fills the table
 * from the server only when no row is stored. Update and the server path both write the row and
 * then replace the cache under _locker.
 */
using System.Linq;
using Alvonix.Droid;
using SQLite;
using System;
using System.Threading.Tasks;

namespace Objects.Mobile
{
	public class MobileUserSettings
	{
		private static readonly object _locker = new object();

		private static MobileUserSettings _userSettings = null;

		public string Locale { get; set; }
		public string DefaultOfflineTTSEngine { get; set; }
		[PrimaryKey]
		public long UserId { get; set; }
		public string UserInterfaceLanguage { get; set; }
		public int DefaultVoiceId { get; set; }
		public bool IsAutoPlayDocument { get; set; }
		public bool IsAutoPlayNextPage { get; set; }
		public short DocumentFontSize { get; set; }
		public short ReadingSpeed { get; set; }
		public bool IsTextBold { get; set; }
		public bool IsInvertColors { get; set; }
		public bool IsShowNoProjectsHelpDialog { get; set; }
		public bool IsShowDRMMessage { get; set; }

		public static MobileUserSettings Get(bool isAllowHardCodedDefaults = true)
		{
			// Once a row is found it stays cached, and a null result is queried again on the next
			// call.
			_userSettings = _userSettings ?? Eltadex.Xamarin.Instances.Database.Run(c => { return c.Table<MobileUserSettings>().FirstOrDefault(); });

			// These defaults are neither stored nor cached, and they are built only when a
			// MobileUser exists; otherwise null is returned.
			if (_userSettings == null && isAllowHardCodedDefaults && MobileUser.Get() != null)
				return new MobileUserSettings()
				{
					UserId = MobileUser.Get().Id,
					UserInterfaceLanguage = "english",
					DefaultVoiceId = 1,
					IsAutoPlayDocument = true,
					IsAutoPlayNextPage = true,
					DocumentFontSize = 20,
					ReadingSpeed = 0,
					IsShowNoProjectsHelpDialog = true,
					IsInvertColors = false,
					IsTextBold = false
				};

			return _userSettings;
		}

		public void DisableNoProjectsHelpDialog()
		{
			if (IsShowNoProjectsHelpDialog)
			{
				this.IsShowNoProjectsHelpDialog = false;
				Update();
			}
		}

		public void Update()
		{
			Eltadex.Xamarin.Instances.Database.RunAsync(c => { return c.InsertOrReplace(this); });
			lock (_locker) _userSettings = this;
		}

		public static string GetReadingSpeedName(int readingSpeed, string[] names)
		{
			// Offsets the speed by 3, so speed -3 maps to names[0] and speed 0 maps to names[3].
			return names[readingSpeed + 3];
		}

		public static Task GetDefaultSettingsFromServer()
		{
			return Task.Factory.StartNew(() =>
			{
				// Passing false makes Get return null instead of defaults, so the server is asked
				// only when no row is stored.
				if (MobileUserSettings.Get(false) == null)
				{
					try
					{
						var settings = Eltadex.Xamarin.Instances.Network.RestGet<MobileUserSettings>("users/GetDefaultUserSettings").Data;
						if (settings != null)
						{
							// The server defaults are bound to the current user's Id before
							// saving.
							settings.UserId = MobileUser.Get().Id;

							Eltadex.Xamarin.Instances.Database.Run(c => { return c.InsertOrReplace(settings); });

							lock (_locker) _userSettings = settings;
						}
					}
					catch (Exception ex)
					{
						// Errors are logged on the server and not rethrown.
						AlvonixApp.LogExceptionOnServer(ex, "");
					}
				}
			});
		}
	}
}
