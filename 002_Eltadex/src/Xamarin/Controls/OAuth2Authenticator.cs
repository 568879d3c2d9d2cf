/*
 * Runs an OAuth2 sign-in inside Xamarin.Auth's web redirect flow and keeps the resulting tokens in
 * a local SQLite table. GetAccessToken first tries a stored, unexpired token, then a stored
 * refresh token, and only after that sends the user to the login UI. The browser flow returns
 * either an access token in the URL fragment or a code, which RequestAccessToken exchanges for a
 * token. Every success raises Completed, whose handler merges the account into AccountTable, and
 * AccountTable writes to the database in the background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using SQLite;
using Uri = System.Uri;
using Xamarin.Auth;

namespace Eltadex.Xamarin.Controls
{
    public class OAuth2Authenticator : WebRedirectAuthenticator
    {
        /// <summary>
        /// Request code passed to StartActivityForResult whenever the login UI is launched.
        /// </summary>
        public const int REQUEST_CODE = 192;

        /// <summary>
        /// Cached token row for this client id and scope; it stays null until GetAccessToken or a
        /// successful Completed sets it.
        /// </summary>
        public AccountTable AccountProperties { get; private set; }

        public Account Account { get; set; }

        private readonly string _clientId;

        private readonly string _requestState;
        private readonly string _scope;
        private readonly Uri _authorizeUrl;
        private readonly Uri _redirectUrl;
        private readonly Uri _accessTokenUrl;

        /// <summary>
        /// Set once a code exchange has started, so loading the redirect page again does not send a
        /// second exchange.
        /// </summary>
        private bool _isWorking;

        /// <summary>
        /// Keeps the state-mismatch error from being raised more than once.
        /// </summary>
        private bool _reportedForgery;

        /// <summary>
        /// Both base arguments are the redirect url; the actual starting page comes from
        /// GetInitialUrlAsync.
        /// </summary>
        private OAuth2Authenticator(Uri redirectUrl, string clientSecret = null, Uri accessTokenUrl = null)
            : base(redirectUrl, redirectUrl)
        {
            if (redirectUrl == null)
            {
                throw new ArgumentNullException("redirectUrl");
            }

            _redirectUrl = redirectUrl;
            _accessTokenUrl = accessTokenUrl;

            // State is a random string of 16 lowercase letters
            var builder = new char[16];
            var bytes = new byte[builder.Length];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            for (int i = 0; i < builder.Length; i++)
            {
                // Each random byte picks a letter by its remainder mod 26: byte 200 gives 200 % 26
                // = 18, and 'a' + 18 is 's'.
                builder[i] = (char)('a' + bytes[i] % 26);
            }

            _requestState = new string(builder);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="OAuth2Authenticator" /> class.
        /// </summary>
        /// <param name="clientId">
        ///     The OAuth2 client id.
        /// </param>
        /// <param name="clientSecret">
        ///     The OAuth2 client secret.
        /// </param>
        /// <param name="authorizeUrl">
        ///     The authorize URL.
        /// </param>
        /// <param name="redirectUrl">
        ///     The redirect URL.
        /// </param>
        /// <param name="accessTokenUrl">
        ///     The URL used to request an access token.
        /// </param>
        public OAuth2Authenticator(string clientId, string clientSecret, Uri authorizeUrl, Uri redirectUrl,
            Uri accessTokenUrl, GetUsernameAsyncFunc getUsernameAsync = null, params string[] scopes)
            : this(redirectUrl, clientSecret, accessTokenUrl)
        {
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentException("clientId must be provided", "clientId");
            }

            _clientId = clientId;
            // A space goes before each scope, so {"read","write"} becomes " read write", and no
            // scopes give an empty string; this exact string is also the key of the cached token
            // row.
            _scope = (scopes ?? Enumerable.Empty<string>()).Aggregate(string.Empty, (o, s) => o + " " + s);

            if (authorizeUrl == null)
            {
                throw new ArgumentNullException("authorizeUrl");
            }

            _authorizeUrl = authorizeUrl;

            if (redirectUrl == null)
            {
                throw new ArgumentNullException("redirectUrl");
            }

            _redirectUrl = redirectUrl;

            if (accessTokenUrl == null)
            {
                throw new ArgumentNullException("accessTokenUrl");
            }

            _accessTokenUrl = accessTokenUrl;

            // After each successful sign-in the account is kept and its tokens are merged into the
            // cached row, loading that row first if GetAccessToken has not already done so.
            Completed += (s, e) =>
            {
                if (e.IsAuthenticated)
                {
                    Account = e.Account;
                    AccountProperties = AccountProperties ?? AccountTable.Get(_clientId, _scope);
                    AccountProperties.UpdateFromAccount(Account);
                }
            };
        }

        /// <summary>
        /// Builds one Authorization header from the cached token type and token, for example
        /// "Bearer abc123"; AccountProperties must already be loaded.
        /// </summary>
        public Dictionary<HttpRequestHeader, string> GetAuthenticationHeaders()
        {
            var headers = new Dictionary<HttpRequestHeader, string>();
            headers.Add(HttpRequestHeader.Authorization, AccountProperties.TokenType + " " + AccountProperties.AccessToken);
            return headers;
        }

        public async void GetAccessToken(Activity act)
        {
            // The database lookup and any refresh request run on a worker task; its result says
            // whether the user has to sign in interactively.
            var waitFree = await Task.Factory.StartNew(() =>
            {
                AccountProperties = AccountTable.Get(_clientId, _scope);
                if (AccountProperties.IsValid())
                {
                    // current is still valid, push it:
                    OnSucceeded("", AccountProperties.ToAccount().Properties);
                    return false;
                }
                else
                {
                    // An expired token with a stored refresh token is renewed without the user;
                    // RequestAccessTokenFromRefreshToken opens the login UI itself if the renewal
                    // is refused.
                    if (!string.IsNullOrEmpty(AccountProperties.RefreshToken))
                    {
                        RequestAccessTokenFromRefreshToken(act, AccountProperties.RefreshToken);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            });

            // Reached only when nothing cached can be used: a warning dialog is shown, and the
            // login UI opens after OK.
            if (waitFree)
            {
                // Declared as null first so that the OK handler can refer to the dialog and
                // dismiss it.
                AlertDialog dialog = null;
                dialog = Alert.Dialog(act, Resource.String.Important, Resource.String.oauth_warning, new List<View>(),
                    new KeyValuePair<string, EventHandler<DialogClickEventArgs>>("OK", (a, __) =>
                    {
                        dialog.Dismiss();
                        act.StartActivityForResult(GetUI(act), REQUEST_CODE);
                    }),
                    default(KeyValuePair<string, EventHandler<DialogClickEventArgs>>),
                    default(KeyValuePair<string, EventHandler<DialogClickEventArgs>>));
            }

        }

        private bool IsImplicit
        {
            get
            {
                return _accessTokenUrl == null;
            }
        }

        protected override void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            // A token in the fragment is reported as success right away, whatever the grant type.
            if (fragment.ContainsKey("access_token"))
            {
                base.OnSucceeded("", fragment);
                return;
            }

            if (!IsImplicit)
            {
                // In the code flow, OnBrowsingCompleted is signalled before the exchange starts,
                // and _isWorking makes later loads of the redirect page do nothing.
                if (query.ContainsKey("code"))
                {
                    if (!_isWorking)
                    {
                        OnBrowsingCompleted();

                        _isWorking = true;
                        RequestAccessToken(query["code"]);
                    }
                }
            }
            else
            {
                base.OnError("Expected auth token, got shit");
            }
        }

        private void RequestAccessTokenFromRefreshToken(Activity act, string refreshToken)
        {
            // Runs synchronously on the calling thread, which is the worker task when called from
            // GetAccessToken.
            var operation = new Eltadex.Infrastructure.WebOperations(_accessTokenUrl.AbsoluteUri, Eltadex.Infrastructure.WebOperations.RestPostRequestFormat.Normal);
            var result = operation.RestPost<Dictionary<string, string>>("", new
            {
                refresh_token = refreshToken,
                client_id = _clientId,
                grant_type = "refresh_token"
            });

            // Success needs status 200, a body and an access_token key; anything else leads to the
            // interactive login.
            if (result.StatusCode == HttpStatusCode.OK && result.Data != null && result.Data.ContainsKey("access_token"))
            {
                base.OnSucceeded("", result.Data);
            }
            else
            {
                //Begin login as normal:
                act.RunOnUiThread(() => act.StartActivityForResult(this.GetUI(act), OAuth2Authenticator.REQUEST_CODE));
            }
        }

        ///<summary>
        /// Retrieve the access token using the authentication code
        /// </summary>
        /// <param name="code">
        /// The authentication code
        /// </param>
        private void RequestAccessToken(string code)
        {
            // The code exchange posts on a worker task, so this method returns at once and the
            // outcome arrives through OnSucceeded or OnError.
            Task.Factory.StartNew(() =>
            {
                var operation = new Eltadex.Infrastructure.WebOperations(_accessTokenUrl.AbsoluteUri, Eltadex.Infrastructure.WebOperations.RestPostRequestFormat.Normal);
                var result = operation.RestPost<Dictionary<string, string>>("", new
                {
                    grant_type = "authorization_code",
                    code = code,
                    redirect_uri = _redirectUrl.AbsoluteUri,
                    client_id = _clientId
                });

                if (result.StatusCode == HttpStatusCode.OK && result.Data != null && result.Data.ContainsKey("access_token"))
                {
                    base.OnSucceeded("", result.Data);
                }
                else
                {
                    base.OnError("Unable to get access token");
                }
            });

        }

        public override Task<Uri> GetInitialUrlAsync()
        {
            // For example, client id "app", scope " read" and state "qwertyuiopasdfgh" give
            // ...?client_id=app&redirect_uri=<escaped
            // redirect>&response_type=code&scope=%20read&state=qwertyuiopasdfgh; response_type is
            // "token" only when there is no access token url.
            Uri url = new Uri(string.Format("{0}?client_id={1}&redirect_uri={2}&response_type={3}&scope={4}&state={5}",
                _authorizeUrl.AbsoluteUri, Uri.EscapeDataString(_clientId), Uri.EscapeDataString(_redirectUrl.AbsoluteUri),
                this.IsImplicit ? "token" : "code", Uri.EscapeDataString(this._scope), Uri.EscapeDataString(this._requestState)));

            // The url is already built, so a task that has already completed is returned.
            var tcs = new TaskCompletionSource<Uri>();
            tcs.SetResult(url);
            return tcs.Task;
        }

        protected override void OnPageEncountered(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            // Query and fragment parameters are merged, and a key found in both takes the
            // fragment's value.
            var parameters = new Dictionary<string, string>(query);
            foreach (var kv in fragment)
            {
                parameters[kv.Key] = kv.Value;
            }

            // If the state differs from the one sent, an error is raised and the page is not
            // passed on; pages without a state parameter go on to the base handling.
            if (parameters.ContainsKey("state") && parameters["state"] != _requestState && !_reportedForgery)
            {
                _reportedForgery = true;
                OnError("Invalid state from server. Possible forgery!");
            }
            else
            {
                base.OnPageEncountered(url, query, fragment);
            }
        }

        /// <summary>
        /// One SQLite row per client id and scope, holding the latest tokens and the serialized
        /// account; both keys are stored in lowercase.
        /// </summary>
        public class AccountTable
        {
            [AutoIncrement, PrimaryKey]
            public int Id { get; set; }

            public string ClientId { get; set; }
            public string ServiceScope { get; set; }

            public string AccessToken { get; set; }
            public string TokenType { get; set; }
            public DateTime ValidTill { get; set; }

            public string RefreshToken { get; set; }

            public string AccountSerialized { get; set; }

            /// <summary>
            /// Writes on a worker task, so the row may not be in the database yet when this
            /// returns; a row with Id below 1 has never been stored and is inserted, and any other
            /// row is updated.
            /// </summary>
            private void Save()
            {
                Task.Factory.StartNew(() =>
                {
                    ClientId = ClientId.ToLower();
                    ServiceScope = ServiceScope.ToLower();

                    if (Id < 1)
                        Instances.Database.Run(c => c.Insert(this));
                    else
                        Instances.Database.Run(c => c.Update(this));
                });
            }

            public void UpdateFromAccount(Account acct)
            {
                var requiredSaving = false;
                var refreshToken = acct.Properties.ContainsKey("refresh_token") ? acct.Properties["refresh_token"] : "";
                // A refresh token is taken only when it is present, non-empty and different from
                // the stored one.
                if (!string.IsNullOrEmpty(refreshToken) && refreshToken != RefreshToken)
                {
                    requiredSaving = true;
                    RefreshToken = acct.Properties["refresh_token"];
                }
                var accessTokenX = acct.Properties.ContainsKey("access_token") ? acct.Properties["access_token"] : "";
                // A new access token also updates the token type, the expiry and the serialized
                // account; the database is written only if something changed.
                if (!string.IsNullOrEmpty(accessTokenX) && AccessToken != accessTokenX)
                {
                    requiredSaving = true;
                    AccessToken = acct.Properties["access_token"];
                    if (acct.Properties.ContainsKey("token_type"))
                        TokenType = acct.Properties["token_type"];
                    if (acct.Properties.ContainsKey("expires_in"))
                        ValidTill = DateTime.Now.AddSeconds(Convert.ToInt32(acct.Properties["expires_in"]));

                    AccountSerialized = acct.Serialize();
                }

                if (requiredSaving)
                    Save();
            }

            public Account ToAccount()
            {
                // A row with no serialized account gives null.
                if (string.IsNullOrEmpty(AccountSerialized))
                    return null;

                return Account.Deserialize(AccountSerialized);
            }

            public bool IsValid()
            {
                // A new row keeps the default DateTime, so it never counts as valid.
                return ValidTill > DateTime.Now;
            }

            public static AccountTable Get(string clientId, string scope)
            {
                // Creates the table first if it does not exist yet.
                Instances.Database.Run(c => c.CreateTable<AccountTable>());
                // Loads the rows and matches them in memory against the lowercased arguments; if
                // nothing matches, an unsaved row (Id 0) with the given keys is returned.
                var accounts = Instances.Database.Run(c => c.Table<AccountTable>().AsEnumerable().FirstOrDefault(t => t.ClientId == clientId.ToLower() && t.ServiceScope == scope.ToLower()));
                return accounts ?? new AccountTable { ClientId = clientId, ServiceScope = scope };
            }
        }
    }
}
