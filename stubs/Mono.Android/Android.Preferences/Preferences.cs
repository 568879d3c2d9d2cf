// Stand-in for android.preference (PreferenceActivity, Preference and its kinds, PreferenceManager)
// as the app calls it. A preference keeps its key, texts and value; a change the user makes goes
// to its change listener first and is stored in the default shared preferences only when the
// listener accepts it. Hierarchies come from Hierarchies (by resource id, filled by the device) and
// are built from the preference XML by Inflate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Preferences
{
    public static partial class PreferenceManager
    {
        /// <summary>Preference hierarchies by resource id (Resource.Xml.* or a layout id).</summary>
        public static readonly Dictionary<int, Func<Context, PreferenceScreen>> Hierarchies = new Dictionary<int, Func<Context, PreferenceScreen>>();

        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
        }

        /// <summary>
        /// Builds a hierarchy from preference XML. Element names are the preference kinds; android:key,
        /// title, summary and defaultValue are read, and "@..." references go through resolve.
        /// </summary>
        public static PreferenceScreen Inflate(Context context, string xml, Func<string, string> resolve = null)
        {
            var root = XElement.Parse(xml);
            var screen = new PreferenceScreen(context);
            Fill(context, screen, root, resolve ?? (s => s));
            return screen;
        }

        static void Fill(Context context, PreferenceGroup group, XElement element, Func<string, string> resolve)
        {
            foreach (var child in element.Elements())
            {
                Preference preference;
                switch (child.Name.LocalName)
                {
                    case "PreferenceCategory": preference = new PreferenceCategory(context); break;
                    case "PreferenceScreen": preference = new PreferenceScreen(context); break;
                    case "CheckBoxPreference": preference = new CheckBoxPreference(context); break;
                    case "ListPreference": preference = new ListPreference(context); break;
                    case "EditTextPreference": preference = new EditTextPreference(context); break;
                    default: preference = new Preference(context); break;
                }
                preference.Key = Attribute(child, "key", s => s);
                preference.Title = Attribute(child, "title", resolve);
                preference.Summary = Attribute(child, "summary", resolve);
                preference.DefaultValue = Attribute(child, "defaultValue", resolve);
                var enabled = Attribute(child, "enabled", s => s);
                if (enabled != null)
                    preference.Enabled = enabled != "false";
                group.AddPreference(preference);
                if (preference is PreferenceGroup sub)
                    Fill(context, sub, child, resolve);
            }
        }

        static string Attribute(XElement element, string name, Func<string, string> resolve)
        {
            var attribute = element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
            if (attribute == null)
                return null;
            return attribute.Value.StartsWith("@") ? resolve(attribute.Value) : attribute.Value;
        }
    }

    public partial class Preference : Java.Lang.Object
    {
        public Preference(Context context)
        {
            Context = context;
        }

        protected Preference(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public Context Context { get; private set; }

        public string Key { get; set; }

        public string Title { get; set; }

        public string Summary { get; set; }

        public bool Enabled { get; set; } = true;

        /// <summary>The android:defaultValue of the XML, as text.</summary>
        public string DefaultValue { get; set; }

        public IOnPreferenceChangeListener OnPreferenceChangeListener { get; set; }

        public ISharedPreferences SharedPreferences
        {
            get { return PreferenceManager.GetDefaultSharedPreferences(Context); }
        }

        /// <summary>Asks the listener; no listener accepts every change.</summary>
        public bool CallChangeListener(Java.Lang.Object newValue)
        {
            return OnPreferenceChangeListener == null || OnPreferenceChangeListener.OnPreferenceChange(this, newValue);
        }

        /// <summary>The user sets a new value (the device's entry point); false when refused.</summary>
        public bool Change(Java.Lang.Object newValue)
        {
            if (!Enabled || !CallChangeListener(newValue))
                return false;
            Persist(newValue);
            return true;
        }

        /// <summary>Stores an accepted value under the key.</summary>
        protected virtual void Persist(Java.Lang.Object newValue)
        {
            if (string.IsNullOrEmpty(Key))
                return;
            using (var editor = SharedPreferences.Edit())
            {
                editor.PutString(Key, newValue == null ? null : newValue.ToString());
                editor.Commit();
            }
        }

        public partial interface IOnPreferenceChangeListener : IJavaObject
        {
            bool OnPreferenceChange(Preference preference, Java.Lang.Object newValue);
        }
    }

    public partial class PreferenceGroup : Preference
    {
        readonly List<Preference> preferences = new List<Preference>();

        public PreferenceGroup(Context context)
            : base(context)
        {
        }

        public int PreferenceCount
        {
            get { return preferences.Count; }
        }

        public Preference GetPreference(int index)
        {
            return preferences[index];
        }

        public bool AddPreference(Preference preference)
        {
            preferences.Add(preference);
            return true;
        }

        /// <summary>Searches this group and the groups inside it.</summary>
        public Preference FindPreference(string key)
        {
            foreach (var preference in preferences)
            {
                if (preference.Key == key)
                    return preference;
                var found = (preference as PreferenceGroup)?.FindPreference(key);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public partial class PreferenceScreen : PreferenceGroup
    {
        public PreferenceScreen(Context context)
            : base(context)
        {
        }
    }

    public partial class PreferenceCategory : PreferenceGroup
    {
        public PreferenceCategory(Context context)
            : base(context)
        {
        }
    }

    public partial class CheckBoxPreference : Preference
    {
        bool? isChecked;

        public CheckBoxPreference(Context context)
            : base(context)
        {
        }

        /// <summary>The stored value, else the XML default; setting it stores it.</summary>
        public bool Checked
        {
            get { return isChecked ?? (Key != null && SharedPreferences.Contains(Key) ? SharedPreferences.GetBoolean(Key, false) : DefaultValue == "true"); }
            set
            {
                isChecked = value;
                if (Key != null)
                    using (var editor = SharedPreferences.Edit())
                    {
                        editor.PutBoolean(Key, value);
                        editor.Commit();
                    }
            }
        }

        /// <summary>The user taps the box: the listener gets the new state as a Java boolean.</summary>
        public bool Toggle()
        {
            return Change(new Java.Lang.Boolean(!Checked));
        }

        protected override void Persist(Java.Lang.Object newValue)
        {
            Checked = Convert.ToBoolean(newValue.ToString());
        }
    }

    public partial class DialogPreference : Preference
    {
        public DialogPreference(Context context)
            : base(context)
        {
        }

        public string DialogTitle { get; set; }
    }

    public partial class EditTextPreference : DialogPreference
    {
        public EditTextPreference(Context context)
            : base(context)
        {
        }

        public string Text
        {
            get { return Key != null ? SharedPreferences.GetString(Key, DefaultValue) : DefaultValue; }
            set { Persist(value); }
        }
    }

    public partial class ListPreference : DialogPreference
    {
        string[] entries = new string[0];
        string[] entryValues = new string[0];

        public ListPreference(Context context)
            : base(context)
        {
        }

        public void SetEntries(string[] entries)
        {
            this.entries = entries ?? new string[0];
        }

        public string[] GetEntries()
        {
            return entries;
        }

        public void SetEntryValues(string[] entryValues)
        {
            this.entryValues = entryValues ?? new string[0];
        }

        public string[] GetEntryValues()
        {
            return entryValues;
        }

        public string Value
        {
            get { return Key != null ? SharedPreferences.GetString(Key, DefaultValue) : DefaultValue; }
            set { Persist(value); }
        }

        /// <summary>The user picks an entry: the listener gets its value as a Java string.</summary>
        public bool PickEntry(int index)
        {
            return Change(new Java.Lang.String(entryValues[index]));
        }
    }

    /// <summary>
    /// An activity that shows a preference hierarchy. Tapping a preference goes through
    /// OnPreferenceTreeClick first, which may consume it.
    /// </summary>
    public partial class PreferenceActivity : Activity
    {
        public PreferenceActivity()
        {
        }

        protected PreferenceActivity(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public PreferenceScreen PreferenceScreen { get; set; }

        /// <summary>Adds the hierarchy of the resource to the screen (which it creates when missing).</summary>
        public void AddPreferencesFromResource(int preferencesResId)
        {
            Func<Context, PreferenceScreen> build;
            lock (PreferenceManager.Hierarchies)
                if (!PreferenceManager.Hierarchies.TryGetValue(preferencesResId, out build))
                    throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + preferencesResId.ToString("x"));

            var screen = build(this);
            if (PreferenceScreen == null)
            {
                PreferenceScreen = screen;
                return;
            }
            for (int i = 0; i < screen.PreferenceCount; i++)
                PreferenceScreen.AddPreference(screen.GetPreference(i));
        }

        public Preference FindPreference(string key)
        {
            return PreferenceScreen == null ? null : PreferenceScreen.FindPreference(key);
        }

        public virtual bool OnPreferenceTreeClick(PreferenceScreen preferenceScreen, Preference preference)
        {
            return false;
        }

        /// <summary>
        /// The user taps the preference with the key; true when OnPreferenceTreeClick consumed the
        /// tap, so the preference's own dialog or toggle does not follow.
        /// </summary>
        public bool ClickPreference(string key)
        {
            var preference = FindPreference(key);
            return preference != null && OnPreferenceTreeClick(PreferenceScreen, preference);
        }
    }
}
