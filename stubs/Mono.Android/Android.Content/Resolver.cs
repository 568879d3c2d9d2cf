// Stand-in for android.content.ContentResolver, ISharedPreferences, android.content.pm and
// android.content.res, as the project reads them.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Database;
using Android.Runtime;

namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();

        /// <summary>
        /// Queries a content Uri. File Uris answer the columns the app asks for (_data and
        /// _display_name) from the file itself; other providers are not on the device.
        /// </summary>
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            if (uri == null || uri.Scheme != "file")
                return null;
            var path = uri.Path;
            var row = new Dictionary<string, string>
            {
                { Android.Provider.MediaStore.MediaColumns.Data, path },
                { Android.Provider.OpenableColumns.DisplayName, System.IO.Path.GetFileName(path) },
            };
            return new Android.Headless.RowsCursor(projection ?? new List<string>(row.Keys).ToArray(), new List<Dictionary<string, string>> { row });
        }

        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            if (uri.Scheme == "file" || uri.Scheme == null)
                return File.OpenRead(uri.Path);
            throw new FileNotFoundException("No content provider: " + uri);
        }

        public Stream OpenOutputStream(Android.Net.Uri uri)
        {
            return File.Create(uri.Path);
        }
    }

    public partial interface ISharedPreferences : IJavaObject
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
    }

    public partial interface ISharedPreferencesEditor : IJavaObject
    {
        void Apply();
        ISharedPreferencesEditor Clear();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
    }
}

namespace Android.Content.PM
{
    public partial class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>The app's own package (the only one installed on the device).</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Android.Headless.Device.PackageName)
                throw new NameNotFoundException(packageName);
            return new PackageInfo
            {
                PackageName = packageName,
                VersionCode = Android.Headless.Device.VersionCode,
                VersionName = Android.Headless.Device.VersionName,
            };
        }

        public partial class NameNotFoundException : Java.Lang.Throwable
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public int VersionCode { get; set; }
        public string VersionName { get; set; }
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Services = 4,
        MetaData = 128,
        Signatures = 64,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
        Behind = 3,
        Sensor = 4,
        Nosensor = 5,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        KeyboardHidden = 32,
        ScreenSize = 1024,
        Locale = 4,
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The app's resource values by id. The device fills Values (strings, string and int arrays,
    /// colours) from the app's resources; an id it does not hold is not found, as on Android.
    /// </summary>
    public partial class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        /// <summary>Resource values by id: string, string[], int[], int (colour), bool.</summary>
        public static readonly Dictionary<int, object> Values = new Dictionary<int, object>();

        readonly Android.Util.DisplayMetrics displayMetrics = new Android.Util.DisplayMetrics();
        readonly Configuration configuration = new Configuration();

        public Android.Util.DisplayMetrics DisplayMetrics
        {
            get { return displayMetrics; }
        }

        public Configuration Configuration
        {
            get { return configuration; }
        }

        T Value<T>(int id)
        {
            lock (Values)
                if (Values.TryGetValue(id, out var value) && value is T found)
                    return found;
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        public string GetString(int id)
        {
            return Value<string>(id);
        }

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            return string.Format(Value<string>(id), formatArgs);
        }

        public string GetText(int id)
        {
            return Value<string>(id);
        }

        public string[] GetStringArray(int id)
        {
            return Value<string[]>(id);
        }

        public int[] GetIntArray(int id)
        {
            return Value<int[]>(id);
        }

        public Android.Graphics.Color GetColor(int id)
        {
            return new Android.Graphics.Color(Value<int>(id));
        }

        public bool GetBoolean(int id)
        {
            return Value<bool>(id);
        }

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            if (config != null)
                configuration.Locale = config.Locale;
        }

        public partial class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public partial class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
    }

    /// <summary>The app's assets: files in the device's assets folder.</summary>
    public partial class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(Android.Headless.Device.Folder("assets"), fileName));
        }

        public string[] List(string path)
        {
            var dir = Path.Combine(Android.Headless.Device.Folder("assets"), path ?? "");
            return Directory.Exists(dir) ? Array.ConvertAll(Directory.GetFileSystemEntries(dir), Path.GetFileName) : new string[0];
        }
    }
}
