// Stand-in for the wrapper library's GoogleAuthenticator (Google.Apis.Authentication.OAuth2): the
// OAuth2 sign-in of Eltadex.Xamarin pointed at Google's endpoints for the given scopes. Whatever
// answers the sign-in (the Xamarin.Auth stand-in on this device) sets AccountProperties and raises
// Completed; GetAccessToken, Completed and AccountProperties come from the base class.
using System;
using Eltadex.Xamarin.Controls;

namespace Google.Apis.Authentication.OAuth2
{
    public partial class GoogleAuthenticator : OAuth2Authenticator
    {
        public const string AUTHORIZE_URL = "https://accounts.google.com/o/oauth2/auth";
        public const string ACCESS_TOKEN_URL = "https://accounts.google.com/o/oauth2/token";
        /// <summary>
        /// Installed apps get the code back on the loopback address.
        /// </summary>
        public const string REDIRECT_URL = "http://localhost";

        public GoogleAuthenticator(string clientId, string clientSecret, string[] scopes)
            : base(clientId, clientSecret, new Uri(AUTHORIZE_URL), new Uri(REDIRECT_URL), new Uri(ACCESS_TOKEN_URL), null, scopes)
        {
            Scopes = scopes;
        }

        public string[] Scopes { get; private set; }

        /// <summary>
        /// True once a sign-in has given an access token.
        /// </summary>
        public bool IsAuthenticated
        {
            get { return AccountProperties != null && !string.IsNullOrEmpty(AccountProperties.AccessToken); }
        }
    }
}
