using System;
using System.IO;
using Eltadex.Xamarin.Base.Infrastructure;
using Eltadex.Xamarin.Infrastructure;

namespace Eltadex.Xamarin.Objects
{
    /// <summary>
    /// Objects kept as JSON files in the cache folder, so they outlive the activity that stored
    /// them (and the process). A key maps to the MD5 of its text.
    /// </summary>
    public static class DiskCache
    {
        private static readonly object _locker = new object();

        private static string GetPath(string key)
        {
            var dir = Path.Combine(Instances.FileSystem.Temp.FullName, "DiskCache");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, Utils.MD5Encryption(key));
        }

        public static void Add(string key, object value)
        {
            lock (_locker)
                File.WriteAllText(GetPath(key), Json.Serialize(value));
        }

        /// <summary>
        /// The stored object, or default(T) when nothing is stored under the key or it no longer
        /// reads as T.
        /// </summary>
        public static T Get<T>(string key)
        {
            lock (_locker)
            {
                var path = GetPath(key);
                if (!File.Exists(path))
                    return default(T);
                try
                {
                    return Json.Deserialize<T>(File.ReadAllText(path));
                }
                catch (Newtonsoft.Json.JsonException)
                {
                    return default(T);
                }
            }
        }
    }
}
