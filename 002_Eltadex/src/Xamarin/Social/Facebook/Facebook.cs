/*
 * Drives Facebook login and posting from an Android activity. Login stores a success callback and
 * starts WebviewAuthActivity for a result, passing the app id, the permissions and the info flag
 * as intent extras. That activity works through Instances.Facebook, which the constructor sets, to
 * store the token and call OnLoggedIn. PostPhoto and PostOnWall log in first when needed, then
 * post, and record whether the post succeeded as the login state.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Eltadex.Xamarin.Social.Facebook
{
    public class Facebook : Base.Social.Facebook
    {
        /// <summary>
        /// Passed to StartActivityForResult, so the caller's OnActivityResult can recognise the
        /// login activity's result.
        /// </summary>
        public const int REQUEST_CODE = 2821;

        public Bitmap UserPhoto { get; set; }

        public Facebook(string appId, string extendedPermissions)
            : base(appId, extendedPermissions)
        {
            // The login activity updates whatever instance Instances.Facebook holds, so the
            // instance constructed last is the one that receives login results.
            Instances.Facebook = this;
        }

        /// <summary>
        /// Replaces any earlier success callback. With isGetFullInfo false, the activity fetches
        /// only the user id and skips the photo.
        /// </summary>
        public void Login(Activity act, bool isGetFullInfo = true, Action success = null)
        {
            LoggedIn = success;

            using (var intent = new Intent(act, typeof(WebviewAuthActivity)))
            {
                // These extra keys must match the ones WebviewAuthActivity.OnCreate reads.
                intent.PutExtra("AppId", appId);
                intent.PutExtra("ExtendedPermissions", extendedPermissions);
                intent.PutExtra("IsGetFullInfo", isGetFullInfo);
                act.StartActivityForResult(intent, REQUEST_CODE);
            }
        }

        /// <summary>
        /// With isOverrideLogin true, the default, every call forces a login because IsLoggedIn is
        /// cleared first; the post then runs from the login success callback.
        /// </summary>
        public void PostPhoto(Activity act, string url, string message, Action<bool> always = null, bool isOverrideLogin = true)
        {
            if (isOverrideLogin)
                IsLoggedIn = false;

            if (!IsLoggedIn)
            {
                Login(act, success: () =>
                {
                    PostPhotoImpl(url, message, always);
                });
            }
            else
            {
                PostPhotoImpl(url, message, always);
            }
        }

        public void PostOnWall(Activity act, string url, string name = "", string picUrl = "", string caption = "", string description = "", Action<bool> always = null, bool isOverrideLogin = true)
        {
            if (isOverrideLogin)
                IsLoggedIn = false;

            if (!IsLoggedIn)
            {
                Login(act, success: () =>
                {
                    PostOnWallImpl(url, name, picUrl, caption, description, always);
                });
            }
            else
            {
                PostOnWallImpl(url, name, picUrl, caption, description, always);
            }
        }

        void PostOnWallImpl(string url, string name = "", string picUrl = "", string caption = "", string description = "", Action<bool> always = null)
        {
            PostMessageOnWall(name, url, picUrl, caption, description).ContinueWith((res) =>
            {
                // A failed post marks the session as logged out, so the next call with
                // isOverrideLogin false logs in again. The always callback runs in this
                // continuation and is not marshalled to the UI thread here.
                IsLoggedIn = res.Result;

                if (always != null)
                    always(res.Result);
            });
        }

        void PostPhotoImpl(string url, string message, Action<bool> always = null)
        {
            PostPhotoOnWall(url, message).ContinueWith((res) =>
            {
                // Same login-state and callback handling as in PostOnWallImpl.
                IsLoggedIn = res.Result;

                if (always != null)
                    always(res.Result);
            });
        }

        /// <summary>
        /// WebviewAuthActivity calls this on the UI thread after the profile is stored and the
        /// activity has been finished.
        /// </summary>
        public void OnLoggedIn()
        {
            onLoggedIn();
        }
    }
}
