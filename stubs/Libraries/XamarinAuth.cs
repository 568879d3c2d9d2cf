// Stand-in for Xamarin.Auth (Authenticator, WebAuthenticator, WebRedirectAuthenticator, Account):
// the sign-in page is shown in a WebView activity, and on the device a local test account signs
// in there and consents, so the provider redirects back with a code or a token. No network is
// used by the sign-in page itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Auth
{
    public delegate Task<string> GetUsernameAsyncFunc(IDictionary<string, string> accountProperties);

    public class Account
    {
        public Account()
            : this("", null)
        {
        }

        public Account(string username)
            : this(username, null)
        {
        }

        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username ?? "";
            Properties = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
        }

        public string Username { get; set; }

        public Dictionary<string, string> Properties { get; private set; }

        /// <summary>The account as URL-encoded pairs, the user name first.</summary>
        public string Serialize()
        {
            return string.Join("&", new[] { new KeyValuePair<string, string>("__username__", Username) }.Concat(Properties)
                .Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? "")));
        }

        public static Account Deserialize(string serializedString)
        {
            var account = new Account();
            foreach (var pair in (serializedString ?? "").Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split(new[] { '=' }, 2);
                var key = Uri.UnescapeDataString(kv[0]);
                var value = kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : "";
                if (key == "__username__")
                    account.Username = value;
                else
                    account.Properties[key] = value;
            }
            return account;
        }
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account)
        {
            Account = account;
        }

        public bool IsAuthenticated
        {
            get { return Account != null; }
        }

        public Account Account { get; private set; }
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(string message, Exception exception = null)
        {
            Message = message;
            Exception = exception;
        }

        public string Message { get; private set; }

        public Exception Exception { get; private set; }
    }

    public abstract class Authenticator
    {
        bool completed;

        public string Title { get; set; }

        public bool AllowCancel { get; set; } = true;

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        public event EventHandler<AuthenticatorErrorEventArgs> Error;

        public bool HasCompleted
        {
            get { return completed; }
        }

        public void OnSucceeded(Account account)
        {
            if (completed)
                return;
            completed = true;
            Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));
        }

        public void OnSucceeded(string username, IDictionary<string, string> accountProperties)
        {
            OnSucceeded(new Account(username, accountProperties));
        }

        public void OnCancelled()
        {
            if (completed)
                return;
            completed = true;
            Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(null));
        }

        public void OnError(string message)
        {
            Error?.Invoke(this, new AuthenticatorErrorEventArgs(message));
        }

        public void OnError(Exception ex)
        {
            Error?.Invoke(this, new AuthenticatorErrorEventArgs(ex.Message, ex));
        }

        /// <summary>The intent of the activity that shows the sign-in page.</summary>
        public Intent GetUI(Context context)
        {
            var intent = new Intent(context, typeof(WebAuthenticatorActivity));
            intent.PutExtra(WebAuthenticatorActivity.StateKey, WebAuthenticatorActivity.Keep(this));
            return intent;
        }
    }

    public abstract class WebAuthenticator : Authenticator
    {
        /// <summary>
        /// This flag is never read in this stub, so no cookies are cleared before the sign-in page
        /// loads. Xamarin.Auth's Android activity clears them when it is true.
        /// </summary>
        public bool ClearCookiesBeforeLogin { get; set; } = true;

        public abstract Task<Uri> GetInitialUrlAsync();

        public virtual void OnPageLoading(Uri url)
        {
        }

        public virtual void OnPageLoaded(Uri url)
        {
        }

        /// <summary>The browser part is over (the page has been left for good).</summary>
        public event EventHandler BrowsingCompleted;

        protected virtual void OnBrowsingCompleted()
        {
            BrowsingCompleted?.Invoke(this, EventArgs.Empty);
        }
    }

    public class WebRedirectAuthenticator : WebAuthenticator
    {
        readonly Uri initialUrl;
        readonly Uri redirectUrl;

        public WebRedirectAuthenticator(Uri initialUrl, Uri redirectUrl)
        {
            this.initialUrl = initialUrl;
            this.redirectUrl = redirectUrl;
        }

        public Uri RedirectUrl
        {
            get { return redirectUrl; }
        }

        public override Task<Uri> GetInitialUrlAsync()
        {
            return Task.FromResult(initialUrl);
        }

        public override void OnPageLoaded(Uri url)
        {
            OnPageEncountered(url, Parse(url.Query), Parse(url.Fragment));
        }

        /// <summary>A page the browser reached; the redirect page ends the sign-in.</summary>
        protected virtual void OnPageEncountered(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            if (redirectUrl != null && url.Host == redirectUrl.Host && url.AbsolutePath == redirectUrl.AbsolutePath)
                OnRedirectPageLoaded(url, query, fragment);
        }

        /// <summary>The provider sent the browser back: an error, or the account's values.</summary>
        protected virtual void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            var all = new Dictionary<string, string>(query);
            foreach (var kv in fragment)
                all[kv.Key] = kv.Value;
            if (all.TryGetValue("error", out var error))
                OnError(all.TryGetValue("error_description", out var description) ? description : error);
            else
                OnSucceeded("", all);
        }

        internal static Dictionary<string, string> Parse(string part)
        {
            var values = new Dictionary<string, string>();
            foreach (var pair in (part ?? "").TrimStart('?', '#').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split(new[] { '=' }, 2);
                values[Uri.UnescapeDataString(kv[0])] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
            }
            return values;
        }
    }

    /// <summary>
    /// Shows the sign-in page. On the device the local test account (LocalUser) signs in and
    /// consents: the browser is sent to the redirect address with a code (or, for the token flow,
    /// a token) and the request's state, as a provider does.
    /// </summary>
    [Activity(Label = "Web Authenticator")]
    public class WebAuthenticatorActivity : Activity
    {
        internal const string StateKey = "StateKey";

        static readonly Dictionary<string, Authenticator> waiting = new Dictionary<string, Authenticator>();

        /// <summary>The local test account that signs in.</summary>
        public static string LocalUser = "test@localhost";

        Authenticator _authenticator;
        Android.Webkit.WebView _webView;

        internal static string Keep(Authenticator authenticator)
        {
            var key = Guid.NewGuid().ToString("N");
            lock (waiting)
                waiting[key] = authenticator;
            return key;
        }

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            lock (waiting)
                waiting.TryGetValue(Intent.GetStringExtra(StateKey) ?? "", out _authenticator);
            var web = _authenticator as WebAuthenticator;
            if (web == null)
            {
                SetResult(Result.Canceled);
                Finish();
                return;
            }
            _authenticator.Completed += (s, e) =>
            {
                SetResult(e.IsAuthenticated ? Result.Ok : Result.Canceled);
                Finish();
            };
            _webView = new Android.Webkit.WebView(this);
            _webView.SetWebViewClient(new Client(this, web));
            SetContentView(_webView);
            var initial = await web.GetInitialUrlAsync();
            _webView.LoadUrl(initial.AbsoluteUri);
        }

        public override void OnBackPressed()
        {
            if (_authenticator != null && _authenticator.AllowCancel)
                _authenticator.OnCancelled();
            else
                base.OnBackPressed();
        }

        /// <summary>The local account consents on the provider's page: the browser goes to the redirect address.</summary>
        void Consent(Uri page)
        {
            var query = WebRedirectAuthenticator.Parse(page.Query);
            if (!query.TryGetValue("redirect_uri", out var redirect))
                return;
            var state = query.TryGetValue("state", out var s) ? "&state=" + Uri.EscapeDataString(s) : "";
            var secret = Guid.NewGuid().ToString("N");
            var back = query.TryGetValue("response_type", out var type) && type == "token"
                ? redirect + "#access_token=" + secret + "&token_type=Bearer&expires_in=3600" + state
                : redirect + (redirect.Contains("?") ? "&" : "?") + "code=" + secret + state;
            _webView.LoadUrl(back);
        }

        class Client : Android.Webkit.WebViewClient
        {
            readonly WebAuthenticatorActivity _activity;
            readonly WebAuthenticator _authenticator;

            public Client(WebAuthenticatorActivity activity, WebAuthenticator authenticator)
            {
                _activity = activity;
                _authenticator = authenticator;
            }

            public override void OnPageStarted(Android.Webkit.WebView view, string url, Android.Graphics.Bitmap favicon)
            {
                _authenticator.OnPageLoading(new Uri(url));
            }

            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                var uri = new Uri(url);
                _authenticator.OnPageLoaded(uri);
                // The stub answers every finished page whose query holds redirect_uri= at once, as
                // long as the authenticator has not completed. It does not wait for anyone to act
                // on the page, and it treats the redirect page itself, which lacks that parameter,
                // only through OnPageLoaded.
                if (!_authenticator.HasCompleted && uri.Query.Contains("redirect_uri="))
                    _activity.Consent(uri);
            }
        }
    }
}
