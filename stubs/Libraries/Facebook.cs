// Stand-in for the Facebook C# SDK (FacebookClient, FacebookOAuthResult): a local test account is
// signed in on the device, so the login page sends the browser straight back to the redirect
// address with that account's token; the Graph calls answer from that account and keep what is
// posted. No network is used.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Facebook
{
    public class FacebookClient
    {
        /// <summary>The local test account: its id, name, e-mail, profile (birthday as MM/DD/YYYY) and the token it signs in with.</summary>
        public static readonly Dictionary<string, object> TestUser = new Dictionary<string, object>
        {
            { "id", "100000000000001" },
            { "name", "Test User" },
            { "first_name", "Test" },
            { "last_name", "User" },
            { "email", "test@localhost" },
            { "gender", "female" },
            { "birthday", "07/15/1990" },
        };

        public static string TestUserToken = "local-test-user-token";

        /// <summary>What has been posted, by path, oldest first.</summary>
        public static readonly List<KeyValuePair<string, IDictionary<string, object>>> Posted = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public FacebookClient()
        {
        }

        public FacebookClient(string accessToken)
        {
            AccessToken = accessToken;
        }

        public string AccessToken { get; set; }

        static IDictionary<string, object> ToDictionary(object parameters)
        {
            if (parameters == null)
                return new Dictionary<string, object>();
            if (parameters is IDictionary<string, object> dict)
                return dict;
            return parameters.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(parameters));
        }

        /// <summary>
        /// The login address. The test account is signed in already and consents, so it is the
        /// redirect address carrying the account's token (or the error "access_denied" when the
        /// request names no app).
        /// </summary>
        public Uri GetLoginUrl(object parameters)
        {
            var p = ToDictionary(parameters);
            var redirect = p.TryGetValue("redirect_uri", out var r) && r != null ? r.ToString() : "https://www.facebook.com/connect/login_success.html";
            if (!p.TryGetValue("client_id", out var appId) || string.IsNullOrEmpty(appId as string))
                return new Uri(redirect + "?error=access_denied&error_description=" + Uri.EscapeDataString("No app id"));
            return new Uri(redirect + "#access_token=" + Uri.EscapeDataString(TestUserToken) + "&expires_in=5183999");
        }

        /// <summary>True for an address carrying a login result (a token or an error).</summary>
        public bool TryParseOAuthCallbackUrl(Uri url, out FacebookOAuthResult result)
        {
            result = null;
            var values = new Dictionary<string, string>();
            foreach (var part in new[] { url.Query, url.Fragment })
                foreach (var pair in part.TrimStart('?', '#').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var kv = pair.Split(new[] { '=' }, 2);
                    values[Uri.UnescapeDataString(kv[0])] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : "";
                }
            if (!values.ContainsKey("access_token") && !values.ContainsKey("error"))
                return false;
            result = new FacebookOAuthResult(values);
            return true;
        }

        void RequireToken()
        {
            if (AccessToken != TestUserToken)
                throw new FacebookOAuthException("An active access token must be used to query information about the current user.");
        }

        /// <summary>Reads "me" (optionally "me?fields=a,b") of the signed-in account.</summary>
        public object Get(string path)
        {
            RequireToken();
            var parts = path.TrimStart('/').Split(new[] { '?' }, 2);
            if (parts[0] != "me")
                throw new FacebookApiException("Unknown path " + parts[0]);
            var fields = parts.Length > 1 ? WebFields(parts[1]) : null;
            return TestUser.Where(kv => fields == null || fields.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        static string[] WebFields(string query)
        {
            var field = query.Split('&').FirstOrDefault(q => q.StartsWith("fields="));
            return field?.Substring(7).Split(',');
        }

        public Task<object> GetTaskAsync(string path)
        {
            return Task.Run(() => Get(path));
        }

        /// <summary>Posts to the account's feed or photos; the answer carries the new post's id.</summary>
        public object Post(string path, object parameters)
        {
            RequireToken();
            var values = ToDictionary(parameters);
            int n;
            lock (Posted)
            {
                Posted.Add(new KeyValuePair<string, IDictionary<string, object>>(path, values));
                n = Posted.Count;
            }
            var id = TestUser["id"] + "_" + n;
            if (path.TrimEnd('/').EndsWith("/photos"))
                return new Dictionary<string, object> { { "id", n.ToString() }, { "post_id", id } };
            return new Dictionary<string, object> { { "id", id } };
        }

        public Task<object> PostTaskAsync(string path, object parameters)
        {
            return Task.Run(() => Post(path, parameters));
        }
    }

    public class FacebookOAuthResult
    {
        internal FacebookOAuthResult(IDictionary<string, string> values)
        {
            values.TryGetValue("access_token", out var token);
            values.TryGetValue("error", out var error);
            values.TryGetValue("error_description", out var description);
            AccessToken = token;
            Error = error;
            ErrorDescription = description;
        }

        public bool IsSuccess
        {
            get { return !string.IsNullOrEmpty(AccessToken) && string.IsNullOrEmpty(Error); }
        }

        public string AccessToken { get; private set; }

        public string Error { get; private set; }

        public string ErrorDescription { get; private set; }
    }

    public class FacebookApiException : Exception
    {
        public FacebookApiException(string message) : base(message) { }
    }

    public class FacebookOAuthException : FacebookApiException
    {
        public FacebookOAuthException(string message) : base(message) { }
    }
}
