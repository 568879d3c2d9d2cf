/*
 * Keeps one settings record for the mobile client in a static field, backed by a disk cache and a
 * single SQLite row. Get serves the in-memory copy unless a refresh is requested. Otherwise it
 * tries the disk cache and then the database, filling in properties that have no column.
 * GetAppSettings downloads settings from the server, stamps the install details and hands the
 * result to Set, which replaces the in-memory copy, the row and the stored voices.
 * MobileVersionDiff compares dotted version strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eltadex.Xamarin;
using Eltadex.Xamarin.Objects;
using Newtonsoft.Json;
using SQLite;
using Alvonix.Objects;
using Alvonix.Objects.ProjectFile;
using Eltadex.Xamarin.Infrastructure;
using System.Threading.Tasks;

namespace Objects.Mobile
{
    public class AppSettings
    {
        /// <summary>
        /// Names the most significant version part in which the app trails the latest version; None
        /// means it does not trail.
        /// </summary>
        public enum VersionPart
        {
            None = 0 ,
            Revision = 1,
            Minor = 2,
            Major = 3
        }

        /// <summary>
        /// Process-wide copy shared by Get, GetAsync and Set.
        /// </summary>
        private static AppSettings _appSettings;

        public const string CACHE_NAME = "AppSettings";

        private int _id = 1;

        /// <summary>
        /// The setter ignores its value and keeps 1, so the table holds at most one settings row,
        /// which InsertOrReplace overwrites.
        /// </summary>
        [PrimaryKey]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = 1;
            }
        }

        /// <summary>
        /// Ignore keeps this and the other marked properties out of the SQLite table. After a
        /// database load, Get refills Voices from the MobileVoice table and sets the other lists
        /// itself.
        /// </summary>
        [IgnoreAttribute]
        public List<MobileVoice> Voices
        {
            get;
            set;
        }

        [IgnoreAttribute]
        public bool IsFirstUse
        {
            get;
            set;
        }

        public string InstalledVersion
        {
            get;
            set;
        }

        public int InstalledBuild
        {
            get;
            set;
        }
        [IgnoreAttribute]
        public MobileStore Store
        {
            get;
            set;
        }
        [IgnoreAttribute]
        public List<string> SupportedFileExtensions
        {
            get;
            set;
        }

        [IgnoreAttribute]
        public List<MobileCategory> Categories
        {
            get;
            set;
        }

        public int UsagesBeforeAskToRate
        {
            get;
            set;
        }

        public string LatestAppVersion
        {
            get;
            set;
        }

        [IgnoreAttribute]
        public List<Int32> AllowedFontSize
        {
            get;
            set;
        }

        [IgnoreAttribute]
        public List<int> AllowedFileSources
        {
            get;
            set;
        }
        [IgnoreAttribute]
        public List<int> SubscriptionPromotionPages
        {
            get;
            set;
        }
        
        public short ConverterQueryServerDelayMS
        {
            get;
            set;
        }

        public int InterstitialLoadTimeoutMS
        {
            get;
            set;
        }

        public int MaximumFileSize
        {
            get;
            set;
        }

        public int DailyFreePages
        {
            get;
            set;
        }

        public int MinNumberOfLinesToShowTextBanner
        {
            get;
            set;
        }
        
        public string BottomBannerAdUnit
        {
            get;
            set;
        }

        public string TextBannerAdUnit
        {
            get;
            set;
        }
        
        public string LoadInterstitialAdUnit
        {
            get;
            set;
        }

        public string ExitInterstitialAdUnit
        {
            get;
            set;
        }

        public string ProjectInterstitialAdUnit
        {
            get;
            set;
        }

        public bool IsTranslationAvailable
        {
            get;
            set;
        }
        [IgnoreAttribute]
        public StartupMessage Message
        {
            get;
            set;
        }

        /// <summary>
        /// Excluded from both storage and JSON. Get and GetAppSettings rebuild it from
        /// ProjectFileSource.
        /// </summary>
        [IgnoreAttribute]
        [JsonIgnoreAttribute]
        public List<ProjectFileSource> ProjectFileSources
        {
            get;
            set;
        }        

        /// <summary>
        /// Compares the given app version with LatestAppVersion, which must already be set.
        /// </summary>
        public VersionPart DiffrenceFromLatestVersion(string appVer)
        {
            return MobileVersionDiff(appVer, LatestAppVersion);
        }

        /// <summary>
        /// Both strings are split on dots and parsed as integers, so each needs at least three
        /// numeric parts; only the first three are compared. A part is reported only when the
        /// latest is higher there and all earlier parts are equal. For example, "1.2.3" against
        /// "1.3.0" gives Minor, against "1.2.5" gives Revision, and "2.0.0" against "1.9.9" gives
        /// None.
        /// </summary>
        public static VersionPart MobileVersionDiff(string appVer, string comparedTo)
        {
            var versArray = comparedTo.Split('.');
            List<int> latestVerParts = versArray.Select(int.Parse).ToList();
           
            var appVerArray = appVer.Split('.');
            List<int> currentVerParts = appVerArray.Select(int.Parse).ToList();

            VersionPart vp = VersionPart.None;

            if (latestVerParts[0] > currentVerParts[0])
            {
                vp = VersionPart.Major;
            }
            else if (latestVerParts[0] == currentVerParts[0] && latestVerParts[1] > currentVerParts[1])
            {
                vp = VersionPart.Minor;
            }
            else if (latestVerParts[0] == currentVerParts[0] && latestVerParts[1] == currentVerParts[1] && latestVerParts[2] > currentVerParts[2])
            {
                vp = VersionPart.Revision;
            }

            return vp;
        }

        /// <summary>
        /// Returns null when neither the disk cache nor the database has settings.
        /// </summary>
        public static AppSettings Get(bool isRefresh = false)
        {
            if (!isRefresh && _appSettings != null)
            {
                return _appSettings;
            }

            _appSettings = DiskCache.Get<AppSettings>(CACHE_NAME);

            // Only a database load needs these fill-ins, because the list properties have no
            // column.
            if (_appSettings == null)
            {
                _appSettings = Instances.Database.Run(c => c.Table<AppSettings>().FirstOrDefault());

                if (_appSettings == null)
                    return null;


                _appSettings.SubscriptionPromotionPages = new List<int>();
                _appSettings.SupportedFileExtensions = new List<string>();

                _appSettings.Voices = Instances.Database.Run(c => c.Table<MobileVoice>().Select(t => t).ToList());
                _appSettings.AllowedFontSize = Consts.OFFLINE_ALLOWED_FONT_SIZES;
              
            }

            // Recomputed on every cache or database load, including when the disk cache supplied
            // the rest.
            _appSettings.ProjectFileSources = ProjectFileSource.GetAll();
            return _appSettings;
        }

        /// <summary>
        /// Forces a refresh on a background task, bypassing the in-memory copy.
        /// </summary>
        public static Task<AppSettings> GetAsync()
        {
            return Task<AppSettings>.Factory.StartNew(() => Get(true));
        }

        /// <summary>
        /// Replaces the in-memory copy first, then writes the row and swaps the whole MobileVoice
        /// table for the new Voices list.
        /// </summary>
        public static void Set(AppSettings appSettings)
        {
            _appSettings = appSettings;

            Instances.Database.Run(c =>
            {
                c.InsertOrReplace(_appSettings);

                c.DeleteAll<MobileVoice>();
                c.InsertAll(_appSettings.Voices); 


            }); 
        }

        /// <summary>
        /// Fetches settings from the server on a background task. The install details and first-use
        /// flag come from the caller and overwrite whatever the response held.
        /// </summary>
        public static Task<AppSettings> GetAppSettings(string verName, int build, bool isFirstUse = false)
        {
            return Task<AppSettings>.Factory.StartNew(() =>
            {
                var appSettings = Instances.Network.RestGet<AppSettings>("users/GetAppSettings").Data;
                appSettings.IsFirstUse = isFirstUse;
                appSettings.InstalledVersion = verName;
                appSettings.InstalledBuild = build;
                // Built from the server's AllowedFileSources list.
                appSettings.ProjectFileSources = ProjectFileSource.GetAll(appSettings.AllowedFileSources);

                // Sorted by name before Set stores them.
                appSettings.Voices = appSettings.Voices.OrderBy(t => t.Name).ToList();

                Set(appSettings);
                return appSettings;
            });
        }
    }
}
