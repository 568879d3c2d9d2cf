/*
 * Resolves three app directories once, at construction. Documents and Database both point at the
 * MyDocuments special folder. Temp prefers the external cache directory and falls back to the
 * internal cache when the external one is missing or has an empty path.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.AccessControl;
using RestSharp;
using Android.Hardware;
using Android.Content;
using Android.Graphics;
using Xamarin.Contacts;
using Android.Media;
using SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Android.App;
using Android.Net;
namespace Eltadex.Xamarin.Infrastructure
{
	public class FileSystem
    {
        public DirectoryInfo Documents { get; protected set; }

        // Local Cache, Temporary Purpose, External when aviable
        public DirectoryInfo Temp { get; protected set; }

        public DirectoryInfo Database { get; protected set; }

        public FileSystem()
        {
            Documents = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            // ExternalCacheDir can be null when shared storage is not available, which is why the
            // internal CacheDir is the fallback.
            Temp = new DirectoryInfo(Application.Context.ExternalCacheDir != null && !String.IsNullOrEmpty(Application.Context.ExternalCacheDir.AbsolutePath) ? Application.Context.ExternalCacheDir.AbsolutePath :
                                        Application.Context.CacheDir.AbsolutePath);
            Database = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
        }
    }
}
