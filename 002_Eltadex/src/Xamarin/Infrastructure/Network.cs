/*
 * Extends WebOperations with app-level helpers: a blocking download into the temp directory, a
 * typed POST that swallows failures, and a connectivity check. The Instances registry holds the
 * shared instance.
 */
using System;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Threading.Tasks;
using RestSharp;
using Android.Hardware;
using Android.Content;
using Android.Graphics;
using Xamarin.Contacts;
using Android.Media;
using SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Android.OS;
using Android.App;
using Android.Net;
using Json = Eltadex.Xamarin.Base.Infrastructure.Json;
using Eltadex.Infrastructure;
namespace Eltadex.Xamarin.Infrastructure
{
	public class Network : WebOperations
    {
		public static void DownloadFile(string url, string fileName)
        {
            // Blocking; the file is written to Instances.FileSystem.Temp under fileName.
            WebOperations.DownloadFile(url, Instances.FileSystem.Temp, fileName);
        }

        /// <summary>
        /// Uses the instance's BaseUrl and default body format. The task yields default(T) both
        /// when an exception is thrown and when the response has no deserialized data, so for
        /// reference types null covers both cases.
        /// </summary>
        public Task<T> Post<T>(String address, object data) where T : new()
        {
            return Task<T>.Factory.StartNew(() =>
            {
                try
                {
                    var x = RestPost<T>(address, data);
                    return x.Data;
                }
                #region catches

                catch (Exception)
                {
                    return default(T);
                }
                #endregion
            });
        }

		public static bool IsNetworkAvailable(Context ctx)
        {
            using (var cm = ctx.GetSystemService(Context.ConnectivityService) as ConnectivityManager)
            {
                // True only when the connectivity service exists and reports an active network
                // that is connected.
                return cm != null && cm.ActiveNetworkInfo != null && cm.ActiveNetworkInfo.IsConnected;
            }
        }
    }
}
