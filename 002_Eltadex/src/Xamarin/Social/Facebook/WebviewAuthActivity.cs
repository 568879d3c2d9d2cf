/*
 * Runs the Facebook token login inside an Android WebView and returns the outcome as the activity
 * result. OnCreate reads the extras sent by Facebook.Login, builds the login URL and loads it, and
 * FBWebClient checks each finished page for the OAuth redirect. When a token arrives, the token is
 * stored on Instances.Facebook and the profile (and the photo, if full info is wanted) is fetched
 * in the background. The activity then finishes with Ok and calls OnLoggedIn on the UI thread.
 * Cancellation or a failed profile request finishes with Canceled, and FbWebChromeClient shows
 * load progress in the title.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Facebook;
using Android.Graphics;

namespace Eltadex.Xamarin.Social.Facebook
{
    [Activity(Label = "Facebook Login")]
    public class WebviewAuthActivity : Activity
    {
        /// <summary>
        /// Used only to build the login URL; the page callbacks create their own clients.
        /// </summary>
        private FacebookClient _fb;

        string _url;
        string _appId;
        string _extendedPermissions;
        bool _isGetFullInfo;

        public WebView WebView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _fb = new FacebookClient();

            _appId = Intent.GetStringExtra("AppId");
            _extendedPermissions = Intent.GetStringExtra("ExtendedPermissions");
            // Defaults to true when the extra is missing, which requests the full profile and the
            // photo.
            _isGetFullInfo = Intent.GetBooleanExtra("IsGetFullInfo", true);

            _url = GetFacebookLoginUrl(_appId, _extendedPermissions);

            WebView = new WebView(this);
            WebView.Settings.JavaScriptEnabled = true;

            //Zoom
            WebView.Settings.SetSupportZoom(true);
            WebView.Settings.BuiltInZoomControls = true;
            WebView.Settings.LoadWithOverviewMode = true;
            WebView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            WebView.ScrollbarFadingEnabled = true;
            WebView.VerticalScrollBarEnabled = true;
            WebView.HorizontalScrollBarEnabled = true;

            //Webview handler
            WebView.SetWebViewClient(new FBWebClient(this));            
            WebView.SetWebChromeClient(new FbWebChromeClient(this));

            // -1 for both sizes is MatchParent, so the WebView fills the window.
            AddContentView(WebView, new ViewGroup.LayoutParams(-1, -1));
            WebView.LoadUrl(_url);
        }

        protected override void OnDestroy()
        {
            WebView.Dispose();
            base.OnDestroy();
        }

        /// <summary>
        /// Builds a token-flow URL. The response_type token asks Facebook to return the access
        /// token in the redirect to login_success.html, which FBWebClient then parses. Scope is
        /// added only when permissions are given.
        /// </summary>
        private string GetFacebookLoginUrl(string appId, string extendedPermissions)
        {
            var parameters = new System.Collections.Generic.Dictionary<string, object>();
            parameters["client_id"] = appId;
            parameters["redirect_uri"] = "https://www.facebook.com/connect/login_success.html";
            parameters["response_type"] = "token";
            parameters["display"] = "touch";

            if (!string.IsNullOrEmpty(extendedPermissions))
                parameters["scope"] = extendedPermissions;

            var url = _fb.GetLoginUrl(parameters).AbsoluteUri;

            return url;
        }

        #region FbWebClient

        /// <summary>
        /// Keeps the parent activity so it can read its flags, hide its WebView and finish it.
        /// </summary>
        class FBWebClient : WebViewClient
        {
            private readonly WebviewAuthActivity parentActivity;

            public FBWebClient(WebviewAuthActivity parentActivity)
            {
                this.parentActivity = parentActivity;
            }

            /// <summary>
            /// Runs for every page the view finishes loading. TryParseOAuthCallbackUrl fails for
            /// ordinary login pages, so only the redirect that carries the OAuth result goes
            /// further.
            /// </summary>
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

                var fb = new FacebookClient();
                FacebookOAuthResult oauthResult;

                if (!fb.TryParseOAuthCallbackUrl(new Uri(url), out oauthResult))
                    return;

                if (oauthResult.IsSuccess)
                {                    
                    var accessToken = oauthResult.AccessToken;
                    LoginSucceded(accessToken);
                }
                else
                {
                    // user cancelled
                    LoginSucceded(string.Empty);
                }
            }

            /// <summary>
            /// An empty token means cancellation or error and ends the activity as Canceled at
            /// once. Otherwise the view is hidden behind a progress dialog while the profile loads.
            /// </summary>
            private void LoginSucceded(string accessToken)
            {
                if (string.IsNullOrEmpty(accessToken))
                {
                    parentActivity.SetResult(Result.Canceled);
                    parentActivity.Finish();
                    return;
                }

                //hiding webview
                parentActivity.WebView.Visibility = ViewStates.Invisible;

                // show loader (progress bar)
                var loader = ProgressDialog.Show(
                    parentActivity, parentActivity.GetString(Resource.String.loading_title),
                    parentActivity.GetString(Resource.String.loading_content));
                
                var fb = new FacebookClient(accessToken);
                
                #region REST

                // The token is stored before the profile request, so it stays set even if that
                // request fails.
                Instances.Facebook.AccessToken = accessToken;

                // Requests the whole "me" object, or only its id when full info was not asked for.
                // The continuation runs off the UI thread, so each UI step below goes through
                // RunOnUiThread.
                fb.GetTaskAsync(parentActivity._isGetFullInfo ? "me" : "me?fields=id").ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Flags the failure on the shared instance before the activity ends as
                        // Canceled.
                        Instances.Facebook.IsException = true;
                        parentActivity.RunOnUiThread(() =>
                        {                            
                            loader.Dismiss();
                            parentActivity.SetResult(Result.Canceled);
                            parentActivity.Finish();
                        });
                        return;
                    }                    

                    var me = (System.Collections.Generic.IDictionary<string, object>)t.Result;

                    // The id is read in both modes because "me?fields=id" still returns it, and
                    // the photo URL needs it.
                    Instances.Facebook.UserId = (string)me["id"];
                    Instances.Facebook.UserDetails = me;                    
                    
                    if (parentActivity._isGetFullInfo)
                    {
                        var photoUrl = string.Format("https://graph.facebook.com/{0}/picture?type={1}&access_token={2}", Instances.Facebook.UserId, "square", accessToken);
                        try
                        {
                            // The photo downloads synchronously in this background continuation,
                            // so the activity finishes only after the bitmap or its failure.
                            Instances.Facebook.UserPhoto = BitmapFactory.DecodeStream(new Java.Net.URL(photoUrl).OpenStream());
                        }
                        catch (Exception)
                        {
                            // The profile request succeeded, so login still completes without a photo.
                            Instances.Facebook.UserPhoto = null;
                        }
                    }

                    parentActivity.RunOnUiThread(() =>
                    {                        
                        loader.Dismiss();
                        parentActivity.SetResult(Result.Ok);
                        parentActivity.Finish();
                        // OnLoggedIn runs after Finish has been requested, with the token, user
                        // details and photo already stored.
                        Instances.Facebook.OnLoggedIn();
                    });
                });
                #endregion                
            }
        }
        #endregion

        #region FbWebChromeClient

        class FbWebChromeClient : WebChromeClient
        {
            private readonly Activity _mParentActivity;

            public FbWebChromeClient(Activity parentActivity)
            {
                _mParentActivity = parentActivity;
            }

            /// <summary>
            /// Activity.SetProgress uses a scale of 0 to 10000, so page progress of 0 to 100 is
            /// multiplied by 100: 45% becomes 4500.
            /// </summary>
            public override void OnProgressChanged(Android.Webkit.WebView view, int newProgress)
            {
                _mParentActivity.Title = string.Format("Loading {0}%", newProgress);
                _mParentActivity.SetProgress(newProgress * 100);
                
                if (newProgress == 100)
                {
                    // When loading completes, the title goes back to its fixed label.
                    _mParentActivity.Title = "Facebook Login";
                }
            }
        }
        #endregion
    }
}
