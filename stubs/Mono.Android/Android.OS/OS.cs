// Stand-in for android.os: Bundle, Build, Binder/IBinder, Environment and the enums the
// project names.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android.OS
{
    public partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle other)
        {
            // A null source gives an empty bundle here. Android's copy constructor throws
            // NullPointerException on null.
            if (other != null)
                foreach (var kv in other.values)
                    values[kv.Key] = kv.Value;
        }

        public Bundle(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public int Size() { return values.Count; }
        public bool IsEmpty { get { return values.Count == 0; } }
        /// <summary>
        /// The keys come back as a copy, so removing from the list leaves the bundle unchanged.
        /// Android's keySet is backed by the bundle, so removing a key from it removes that key
        /// from the bundle.
        /// </summary>
        public ICollection<string> KeySet() { return new List<string>(values.Keys); }
        public bool ContainsKey(string key) { return values.ContainsKey(key); }
        public void Remove(string key) { values.Remove(key); }
        public void Clear() { values.Clear(); }
        public void PutAll(Bundle other) { foreach (var kv in other.values) values[kv.Key] = kv.Value; }

        public void PutString(string key, string value) { values[key] = value; }
        public void PutBoolean(string key, bool value) { values[key] = value; }
        public void PutInt(string key, int value) { values[key] = value; }
        public void PutLong(string key, long value) { values[key] = value; }
        public void PutFloat(string key, float value) { values[key] = value; }
        public void PutDouble(string key, double value) { values[key] = value; }
        public void PutStringArray(string key, string[] value) { values[key] = value; }
        public void PutIntArray(string key, int[] value) { values[key] = value; }
        public void PutParcelable(string key, IParcelable value) { values[key] = value; }
        public void PutBundle(string key, Bundle value) { values[key] = value; }

        public string GetString(string key) { return GetString(key, null); }
        public string GetString(string key, string defaultValue) { return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public bool GetBoolean(string key) { return GetBoolean(key, false); }
        public bool GetBoolean(string key, bool defaultValue) { return values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue; }
        public int GetInt(string key) { return GetInt(key, 0); }
        public int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public long GetLong(string key) { return GetLong(key, 0L); }
        public long GetLong(string key, long defaultValue) { return values.TryGetValue(key, out var v) && v is long l ? l : defaultValue; }
        public float GetFloat(string key) { return GetFloat(key, 0f); }
        public float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public double GetDouble(string key) { return values.TryGetValue(key, out var v) && v is double d ? d : 0d; }
        public string[] GetStringArray(string key) { return values.TryGetValue(key, out var v) ? v as string[] : null; }
        public int[] GetIntArray(string key) { return values.TryGetValue(key, out var v) ? v as int[] : null; }
        public Bundle GetBundle(string key) { return values.TryGetValue(key, out var v) ? v as Bundle : null; }
        public Java.Lang.Object GetParcelable(string key) { return values.TryGetValue(key, out var v) ? v as Java.Lang.Object : null; }

        /// <summary>The value under the key as a Java object (values are boxed as Java would).</summary>
        public Java.Lang.Object Get(string key)
        {
            if (!values.TryGetValue(key, out var v) || v == null)
                return null;
            switch (v)
            {
                case Java.Lang.Object o: return o;
                case string s: return new Java.Lang.String(s);
                case bool b: return new Java.Lang.Boolean(b);
                case int i: return new Java.Lang.Integer(i);
                case long l: return new Java.Lang.Long(l);
                // A float or double stored with PutFloat or PutDouble comes back as a Java string
                // here. Android returns a Float or a Double.
                default: return new Java.Lang.String(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }

    public partial interface IParcelable : IJavaObject
    {
    }

    public partial interface IBinder : IJavaObject
    {
    }

    public partial class Binder : Java.Lang.Object, IBinder
    {
        public Binder()
        {
        }

        public Binder(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    public enum BuildVersionCodes
    {
        Base = 1, Donut = 4, Eclair = 5, Froyo = 8, Gingerbread = 9, GingerbreadMr1 = 10,
        Honeycomb = 11, HoneycombMr1 = 12, HoneycombMr2 = 13, IceCreamSandwich = 14, IceCreamSandwichMr1 = 15,
        JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19,
    }

    public static partial class Build
    {
        /// <summary>The device's model name (settable by the device; ALVONIX_DEVICE_MODEL names another, e.g. KFTT for a Kindle).</summary>
        public static string Model = System.Environment.GetEnvironmentVariable("ALVONIX_DEVICE_MODEL") ?? "Headless";

        public static string Manufacturer = "Alvonix";

        public static partial class VERSION
        {
            /// <summary>The API level the device reports.</summary>
            public static BuildVersionCodes SdkInt = BuildVersionCodes.Kitkat;

            public static string Release = "4.4";
        }
    }

    public static partial class Environment
    {
        public const string MediaMounted = "mounted";

        public static string DirectoryDownloads = "Download";
        public static string DirectoryPictures = "Pictures";
        public static string DirectoryMusic = "Music";
        public static string DirectoryDocuments = "Documents";

        /// <summary>The device's shared storage (a folder under the device root).</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get { return new Java.IO.File(Android.Headless.Device.Folder("sdcard")); }
        }

        public static string ExternalStorageState
        {
            // Always mounted in this stub. Android reports the storage's current state, such as
            // removed or unmounted.
            get { return MediaMounted; }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(Android.Headless.Device.Folder("sdcard", type));
        }
    }
}
