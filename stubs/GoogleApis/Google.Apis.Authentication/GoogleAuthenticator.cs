// Stand-in for the wrapper library's GoogleAuthenticator (Google.Apis.Authentication.OAuth2): the
// OAuth2 sign-in of Eltadex.Xamarin pointed at Google's endpoints for the given scopes. The sign-in
// page (the Xamarin.Auth stand-in on this device) hands back a code; Google's token endpoint is not
// reachable here, so the code is exchanged locally for an access token. GetAccessToken, Completed
// and AccountProperties come from the base class.
using System;
using System.Collections.Generic;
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
        /// A code from the sign-in page becomes a bearer token valid for an hour, with a refresh
        /// token, as Google's token endpoint answers; anything else goes the base class's way.
        /// </summary>
        protected override void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            string code;
            if (fragment.ContainsKey("access_token") || query.ContainsKey("error") || !query.TryGetValue("code", out code))
            {
                base.OnRedirectPageLoaded(url, query, fragment);
                return;
            }

            OnBrowsingCompleted();
            OnSucceeded("", new Dictionary<string, string>
            {
                { "access_token", "local-" + code },
                { "token_type", "Bearer" },
                { "expires_in", "3600" },
                { "refresh_token", "refresh-" + code }
            });
        }

        /// <summary>
        /// True once a sign-in has given an access token.
        /// </summary>
        public bool IsAuthenticated
        {
            get { return AccountProperties != null && !string.IsNullOrEmpty(AccountProperties.AccessToken); }
        }
    }
}
