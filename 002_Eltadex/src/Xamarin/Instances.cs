/*
 * A process-wide registry of shared services. FileSystem, Database and Network are created on
 * first access. DeviceInfo and Facebook stay null until the app assigns them.
 */
using System.Security.Cryptography;
using System.Security.AccessControl;
using RestSharp;
using Android.Hardware;
using Java.Lang;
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
using Eltadex.Xamarin.Base.Infrastructure;
using Eltadex.Xamarin.Base.SQLite;
using Eltadex.Xamarin.Infrastructure;
using Eltadex.Xamarin.Social.Facebook;
using Network = Eltadex.Xamarin.Infrastructure.Network;

namespace Eltadex.Xamarin
{
	public static class Instances
    {
		private static FileSystem _fileSystem;
		public static FileSystem FileSystem
        {
            get
            {
                return _fileSystem ?? (_fileSystem = new FileSystem());
            }
        }

		private static Database _database;
		public static Database Database
        {
            get
            {
                // First access builds FileSystem as well if needed and opens the database under
                // its Database folder; the setter replaces the instance, and later gets return the
                // replacement.
                return _database ?? (_database = new Database(FileSystem.Database.FullName + "default.db"));
            }

            set { _database = value; }
        }

		/// <summary>
		/// Never set in this class; null until the app assigns it.
		/// </summary>
		public static Device DeviceInfo { get; set; }
		private static Network _network;
		public static Network Network
        {
            get
            {
                // A single shared Network, so its BaseUrl, headers and cookies apply to every
                // caller.
                return _network ?? (_network = new Network());
            }
        }

        public static Eltadex.Xamarin.Social.Facebook.Facebook Facebook { get; set; }
    }
}
