/*
 * Holds Facebook login state and posts to the Graph API through the Facebook SDK's FacebookClient.
 * onLoggedIn builds the client from AccessToken and raises LoggedIn, so it must run before either
 * post method has a client to use. Both post methods run on a pool thread and report success as a
 * bool, returning false on any exception instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Facebook;

namespace Eltadex.Xamarin.Base.Social
{
    public class Facebook
    {
        protected readonly string appId;
        protected readonly string extendedPermissions;
        protected FacebookClient client;

        public class NotLoggedInException:Exception
        {
            public NotLoggedInException(Exception inner):base("User is not logged in", inner){}
        }

        public class GraphException:Exception
        {
            public GraphException(string graphFunction, Exception inner):base("Failing function: " + graphFunction, inner){}
        }

        public Action LoggedIn;
        public bool IsException { get; set; }
        public string AccessToken { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Derived from AccessToken being non-empty; setting false clears the token, while setting
        /// true changes nothing.
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                return !string.IsNullOrEmpty(AccessToken);
            }
            protected set
            {
                if (!value)
                {
                    AccessToken = String.Empty;
                }
            }
        }
        public IDictionary<string, object> UserDetails { get; set; }

        public Facebook(string appId, string extendedPermissions)
        {
            this.appId = appId;
            this.extendedPermissions = extendedPermissions;
        }

        protected void onLoggedIn()
        {
            // An empty token leaves any earlier client in place, but LoggedIn is still raised.
            if (!string.IsNullOrEmpty(AccessToken))
            {
                client = new FacebookClient(AccessToken);
            }
            if (LoggedIn != null)
            {
                LoggedIn();
            }
        }

        protected Task<bool> PostPhotoOnWall(string url, string message)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    var res = client.Post("/photos", new
                    {
                        url,
                        message
                    }) as IDictionary<string, object>;
                    // The anonymous object's url and message become the request parameters, and
                    // success is judged only by a post_id key in the reply.
                    return res != null && res.ContainsKey("post_id");
                }
                catch
                {
                    return false;
                }
            });
        }

        public Task<bool> PostMessageOnWall(string name, string link, string picUrl, string caption,
            string description)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    var res = client.Post("/me/feed", new
                    {
                        name,
                        link,
                        picture = picUrl,
                        caption,
                        description
                    }) as IDictionary<string, object>;
                    // A reply that is not a dictionary or has no id key counts as failure, as does
                    // any exception, including the one from a null client before login.
                    if (res == null || !res.ContainsKey("id"))
                    {
                        return false;
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            });
        }
    }
}
