/*
 * Base class for a type kept as a single cached row in its SQLite table, reached through
 * Instances.Database. Instance loads the first row lazily. SaveAsync makes this object the cached
 * one and upserts it. Delete clears the cache and removes this object's row.
 */
using System;
using System.Linq;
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
namespace Eltadex.Xamarin.Objects
{
	public abstract class Singleton<T> where T : class, new()
    {

        /// <summary>
        /// A static field in a generic class exists once per closed type T, so each derived type
        /// keeps its own cache.
        /// </summary>
        private static T _instance;

        /// <summary>
        /// Return Instance, Load From Database When null
        /// </summary>
        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    // When the table is empty this stays null, so every access queries the
                    // database again.
                    _instance = Instances.Database.Run(x => x.Table<T>().FirstOrDefault());
                }

                return _instance;
            }
        }

        /// <summary>
        /// Delete Current Instance From Database
        /// </summary>
        public void Delete()
        {
            // Clears the cache even when this object is not the one currently cached.
            _instance = null;
            Instances.Database.Run(t => t.Delete(this as T));
        }

        /// <summary>
        /// Save as an instance to the Database aSync
        /// </summary>
        public async void SaveAsync()
        {
            // Instance returns this object right away, before the row is written. Because the
            // method is async void, callers cannot await the write, and exceptions from it are not
            // returned to them.
            _instance = this as T;
            await Instances.Database.RunAsync(t => t.InsertOrReplace(this as T));
        }
	}
}
