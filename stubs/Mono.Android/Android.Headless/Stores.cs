// The device's stores behind the Android stand-ins: shared preferences kept in memory per name,
// and a cursor over plain rows for the content resolver.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Database;

namespace Android.Headless
{
    /// <summary>
    /// One named preferences file: held in memory and saved, on each commit, as
    /// data/&lt;package&gt;/shared_prefs/&lt;name&gt;.txt under the device folder (one "type key value" line each).
    /// </summary>
    public sealed partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> files = new Dictionary<string, SharedPreferences>();

        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly string path;

        SharedPreferences(string name)
        {
            path = System.IO.Path.Combine(Device.Folder("data", Device.PackageName, "shared_prefs"), Uri.EscapeDataString(name) + ".txt");
            if (!System.IO.File.Exists(path))
                return;
            foreach (var line in System.IO.File.ReadAllLines(path))
            {
                var parts = line.Split(new[] { ' ' }, 3);
                if (parts.Length < 3)
                    continue;
                var key = Uri.UnescapeDataString(parts[1]);
                var text = Uri.UnescapeDataString(parts[2]);
                switch (parts[0])
                {
                    case "bool": values[key] = bool.Parse(text); break;
                    case "int": values[key] = int.Parse(text, CultureInfo.InvariantCulture); break;
                    case "long": values[key] = long.Parse(text, CultureInfo.InvariantCulture); break;
                    case "float": values[key] = float.Parse(text, CultureInfo.InvariantCulture); break;
                    default: values[key] = text; break;
                }
            }
        }

        public static SharedPreferences Get(string name)
        {
            lock (files)
            {
                if (!files.TryGetValue(name ?? "", out var prefs))
                    files[name ?? ""] = prefs = new SharedPreferences(name ?? "");
                return prefs;
            }
        }

        void Save()
        {
            var lines = new List<string>();
            foreach (var kv in values)
            {
                var type = kv.Value is bool ? "bool" : kv.Value is int ? "int" : kv.Value is long ? "long" : kv.Value is float ? "float" : "string";
                lines.Add(type + " " + Uri.EscapeDataString(kv.Key) + " " + Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
            }
            System.IO.File.WriteAllLines(path, lines);
        }

        public IDictionary<string, object> All
        {
            get { lock (values) return new Dictionary<string, object>(values); }
        }

        public bool Contains(string key)
        {
            lock (values) return values.ContainsKey(key);
        }

        T Read<T>(string key, T defValue)
        {
            lock (values)
            {
                if (!values.TryGetValue(key, out var v))
                    return defValue;
                if (v is T t)
                    return t;
                throw new InvalidCastException(key + " holds " + v.GetType().Name);
            }
        }

        public bool GetBoolean(string key, bool defValue) { return Read(key, defValue); }
        public float GetFloat(string key, float defValue) { return Read(key, defValue); }
        public int GetInt(string key, int defValue) { return Read(key, defValue); }
        public long GetLong(string key, long defValue) { return Read(key, defValue); }
        public string GetString(string key, string defValue) { return Read(key, defValue); }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            readonly List<string> removed = new List<string>();
            bool clear;

            public Editor(SharedPreferences owner)
            {
                this.owner = owner;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, value); }
            public ISharedPreferencesEditor PutFloat(string key, float value) { return Put(key, value); }
            public ISharedPreferencesEditor PutInt(string key, int value) { return Put(key, value); }
            public ISharedPreferencesEditor PutLong(string key, long value) { return Put(key, value); }
            public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, value); }

            public ISharedPreferencesEditor Remove(string key)
            {
                removed.Add(key);
                return this;
            }

            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            public bool Commit()
            {
                lock (owner.values)
                {
                    if (clear)
                        owner.values.Clear();
                    foreach (var key in removed)
                        owner.values.Remove(key);
                    foreach (var kv in changes)
                    {
                        if (kv.Value == null)
                            owner.values.Remove(kv.Key);
                        else
                            owner.values[kv.Key] = kv.Value;
                    }
                    owner.Save();
                }
                return true;
            }

            /// <summary>
            /// In this stub Apply writes the file at once, just as Commit does, while Android's
            /// apply updates memory at once and writes to disk in the background.
            /// </summary>
            public void Apply()
            {
                Commit();
            }
        }
    }

    /// <summary>A cursor over rows of named string columns.</summary>
    public sealed partial class RowsCursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns;
        readonly List<Dictionary<string, string>> rows;
        int position = -1;

        public RowsCursor(string[] columns, List<Dictionary<string, string>> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public int Count { get { return rows.Count; } }
        public int Position { get { return position; } }

        public bool MoveToPosition(int p)
        {
            position = Math.Max(-1, Math.Min(p, rows.Count));
            return position >= 0 && position < rows.Count;
        }

        public bool MoveToFirst() { return MoveToPosition(0); }
        public bool MoveToNext() { return MoveToPosition(position + 1); }

        public int GetColumnIndex(string columnName)
        {
            return Array.IndexOf(columns, columnName);
        }

        public string GetString(int columnIndex)
        {
            return rows[position].TryGetValue(columns[columnIndex], out var v) ? v : null;
        }

        /// <summary>
        /// A missing value makes the parse throw here, while Android's SQLite cursors return 0 for
        /// a null column.
        /// </summary>
        public int GetInt(int columnIndex) { return int.Parse(GetString(columnIndex), CultureInfo.InvariantCulture); }
        public long GetLong(int columnIndex) { return long.Parse(GetString(columnIndex), CultureInfo.InvariantCulture); }

        /// <summary>
        /// Close does nothing in this stub, so the rows stay readable afterwards, unlike Android,
        /// where reading from a closed cursor throws.
        /// </summary>
        public void Close()
        {
        }
    }
}
