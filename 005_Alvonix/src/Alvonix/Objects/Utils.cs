/*
 * Builds storage paths, a Google Drive read-only authenticator and store-page intents, and fills
 * the shared Network instance's request headers. Both path getters go through GetBaseDirectory,
 * which reads IsAlternateDirectory on every call, so changing the flag redirects every path built
 * afterwards. GetMobileUserFromFacebook adds a Facebook token header and turns the logged-in
 * profile into a MobileUser.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Eltadex.Xamarin.Base.Social;
using Eltadex.Xamarin.Infrastructure;
using Google.Apis.Authentication.OAuth2;
using Google.Apis.Drive.v2;
using Google.Apis.Util;
using static Objects.Enums;
using Objects.Mobile;

namespace Alvonix.Objects
{
	/// <summary>
	/// Alvonix Utils Class
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Gets or sets a value indicating whether [is alternate directory].
		/// </summary>
		/// <value>
		///   <c>true</c> if [is alternate directory]; otherwise, <c>false</c>.
		/// </value>
		public static bool IsAlternateDirectory { get; set; }

		/// <summary>
		/// Gets the base directory.
		/// </summary>
		/// <returns></returns>
		private static string GetBaseDirectory()
        {
            // True selects the documents folder from System.Environment; false selects the root of
            // Android external storage.
            if (IsAlternateDirectory)
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            }
			return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
        }

		/// <summary>
		/// Gets the MP3 path.
		/// </summary>
		/// <returns></returns>
        public static string GetMp3Path()
        {
            return Path.Combine(GetBaseDirectory(), "Alvonix/MP3");
        }

		/// <summary>
		/// Gets the docs path.
		/// </summary>
		/// <returns></returns>
        public static string GetDocsPath()
        {
            return Path.Combine(GetBaseDirectory(), "Alvonix/Docs");
        }

		/// <summary>
		/// Gets the google authenticator.
		/// </summary>
		/// <returns></returns>
		public static GoogleAuthenticator GetGoogleAuthenticator()
		{
			// Each call creates a new authenticator that requests only the Drive read-only scope,
			// passed as the string value of the scope enum.
			return new GoogleAuthenticator("YOUR_GOOGLE_CLIENT_ID", "YOUR_GOOGLE_CLIENT_SECRET", new[] { DriveService.Scopes.DriveReadonly.GetStringValue() });
		}

		/// <summary>
		/// Gets the app on market intent.
		/// </summary>
		/// <returns></returns>
        private static Intent GetAppOnMarketIntent()
        {
            var goToMarket = new Intent(Intent.ActionView);
            goToMarket.SetData(Android.Net.Uri.Parse("market://details?id=org.apache.cordova.Alvonix"));
            return goToMarket;
        }

		/// <summary>
		/// Shows the app on market.
		/// </summary>
		/// <param name="ctx">The CTX.</param>
        public static void ShowAppOnMarket(Context ctx)
        {
            // The intent is disposed once StartActivity returns.
            using (var intent = GetAppOnMarketIntent())
            {
				ctx.StartActivity(intent);
            }
        }

		/// <summary>
		/// Shows the app on market.
		/// </summary>
		/// <param name="act">The act.</param>
		/// <param name="requestCode">The request code.</param>
        public static void ShowAppOnMarket(Activity act, int requestCode)
        {
            using (var intent = GetAppOnMarketIntent())
            {
				// StartActivityForResult hands requestCode back to the calling activity's result
				// callback when the store page closes.
				act.StartActivityForResult(intent, requestCode);
            }
        }

        /// <summary>
        /// Sets the request headers.
        /// </summary>
        /// <param name="usr">The usr.</param>
        /// <param name="platform">The platform.</param>
        /// <param name="isOverride">if set to <c>true</c> [is override].</param>
        public static void SetRequestHeaders(MobileUser usr, Platform platform, bool isOverride = false)
        {
            if (usr == null)
                return;
            // Removing the four credential headers first lets the checks below re-add them from
            // this user instead of keeping earlier values.
            if (isOverride)
            {
                Eltadex.Xamarin.Instances.Network.Headers.Remove("v_id");
                Eltadex.Xamarin.Instances.Network.Headers.Remove("v_word");
                Eltadex.Xamarin.Instances.Network.Headers.Remove("v_met");
                Eltadex.Xamarin.Instances.Network.Headers.Remove("v_plat");
            }
            // If v_id is already present and isOverride is false, the method returns here. In that
            // case the other headers, the JSON post format and the base URL are set only on calls
            // that find v_id absent.
            if (!Eltadex.Xamarin.Instances.Network.Headers.ContainsKey("v_id"))
                Eltadex.Xamarin.Instances.Network.Headers.Add("v_id", usr.Id.ToString());
            else return;
            if (!Eltadex.Xamarin.Instances.Network.Headers.ContainsKey("v_word"))
                Eltadex.Xamarin.Instances.Network.Headers.Add("v_word", usr.Password);
            if (!Eltadex.Xamarin.Instances.Network.Headers.ContainsKey("v_met"))
                Eltadex.Xamarin.Instances.Network.Headers.Add("v_met", ((int)usr.LoginMethod).ToString());
            if (!Eltadex.Xamarin.Instances.Network.Headers.ContainsKey("v_plat"))
                Eltadex.Xamarin.Instances.Network.Headers.Add("v_plat", ((int)platform).ToString());
            // These settings apply to every later request made through the shared Network
            // instance.
            Eltadex.Xamarin.Instances.Network.RestSharpPostRequestFormat = Eltadex.Infrastructure.WebOperations.RestPostRequestFormat.JSON;
            Eltadex.Xamarin.Instances.Network.BaseUrl = "https://app.backend.example/api/";
        }

		/// <summary>
        ///Gets the mobile user from facebook.
		/// </summary>
		/// <returns></returns>
        public static MobileUser GetMobileUserFromFacebook()
        {
            // Returns null without touching the headers when Facebook is not logged in.
            if (Eltadex.Xamarin.Instances.Facebook.IsLoggedIn)
            {
                // Removing the header before adding it keeps one current token entry across
                // repeated calls.
                Eltadex.Xamarin.Instances.Network.Headers.Remove("v_fb_token");
                Eltadex.Xamarin.Instances.Network.Headers.Add("v_fb_token", Eltadex.Xamarin.Instances.Facebook.AccessToken);
                var birthday = new DateTime(2000, 1, 1);
                var firstName = string.Empty;
                var lastName = string.Empty;
                var email = string.Empty;
                bool gender = true;
                try
                {
                    // The fields are read in order inside one try. If a key is missing or a
                    // conversion fails, the empty catch keeps the values read before the failure
                    // and the defaults for the rest.
                    email = Eltadex.Xamarin.Instances.Facebook.UserDetails["email"].ToString();
                    firstName = Eltadex.Xamarin.Instances.Facebook.UserDetails["first_name"].ToString();
                    lastName = Eltadex.Xamarin.Instances.Facebook.UserDetails["last_name"].ToString();
                    gender = Eltadex.Xamarin.Instances.Facebook.UserDetails["gender"].ToString() == "male";
                    var bSplit = Eltadex.Xamarin.Instances.Facebook.UserDetails["birthday"].ToString().Split('/');
                    // The birthday is split on '/' and read as month, day and year from parts 0, 1
                    // and 2. Any count other than three parts gives DateTime.MinValue instead of
                    // the default set above.
                    birthday = bSplit.Length == 3 ? new DateTime(Convert.ToInt32(bSplit[2]), Convert.ToInt32(bSplit[0]), Convert.ToInt32(bSplit[1])) : DateTime.MinValue;
                }
                catch { }
                // The user id conversion is outside the try, so a non-numeric id throws to the
                // caller. The access token is stored as Password, which SetRequestHeaders sends as
                // v_word.
                return new MobileUser { FacebookId = System.Convert.ToDecimal(Eltadex.Xamarin.Instances.Facebook.UserId), FirstName = firstName, LastName = lastName, Email = email, Password = Eltadex.Xamarin.Instances.Facebook.AccessToken, Gender = gender, DateOfBirth = birthday, LoginMethod = LoginMethod.Facebook };
            }

            return null;
        }
	}
}
