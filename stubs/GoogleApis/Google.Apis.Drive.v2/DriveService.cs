// Stand-in for the Google Drive API v2 client (Google.Apis.Drive.v2.DriveService and
// Google.Apis.Drive.v2.Data.File) as the app calls it. There is no Google Drive here: the user's
// Drive is a folder on the device (RootFolder), and its files are what the service lists.
using System;
using System.IO;
using Google.Apis.Authentication.OAuth2;
using StringValue = Eltadex.Xamarin.Infrastructure.Utils.StringValueAttribute;

namespace Google.Apis.Drive.v2
{
    public partial class DriveService
    {
        /// <summary>
        /// The scopes the app asks for; the string values are Google's scope URLs, read through
        /// Eltadex's GetStringValue.
        /// </summary>
        public enum Scopes
        {
            [StringValue("https://www.googleapis.com/auth/drive.readonly")]
            DriveReadonly
        }

        static string rootFolder;

        /// <summary>
        /// The folder that stands in for the signed-in user's Drive; by default "GoogleDrive" on
        /// the device's external storage.
        /// </summary>
        public static string RootFolder
        {
            get { return rootFolder ?? Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "GoogleDrive"); }
            set { rootFolder = value; }
        }

        public DriveService(GoogleAuthenticator authenticator)
        {
            Authenticator = authenticator;
        }

        public GoogleAuthenticator Authenticator { get; private set; }

        /// <summary>
        /// Drive answers only a signed-in user.
        /// </summary>
        internal void CheckAuthenticated()
        {
            if (Authenticator == null || !Authenticator.IsAuthenticated)
                throw new UnauthorizedAccessException("Drive needs a signed-in Google account.");
        }
    }
}

namespace Google.Apis.Drive.v2.Data
{
    /// <summary>
    /// A Drive file: its id is its path under DriveService.RootFolder.
    /// </summary>
    public partial class File
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string MimeType { get; set; }
        public long? FileSize { get; set; }
    }
}
