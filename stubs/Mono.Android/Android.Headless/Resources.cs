// The device's resource table: the app's resource ids and their names (by reflection over the
// app's Resource class and Android.Resource), the values from Resources/values/*.xml (strings,
// string and int arrays, colours, booleans, integers) and the layouts from Resources/layout/*.xml
// and Resources/xml/*.xml, which the inflater builds into view trees.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Headless
{
    public static partial class Device
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>Resource kinds as resource references name them ("@string/x") by the nested class of Resource.</summary>
        static readonly Dictionary<string, string> kinds = new Dictionary<string, string>
        {
            { "Animation", "anim" }, { "Animator", "animator" }, { "Array", "array" }, { "Attribute", "attr" },
            { "Boolean", "bool" }, { "Color", "color" }, { "Dimension", "dimen" }, { "Drawable", "drawable" },
            { "Id", "id" }, { "Integer", "integer" }, { "Layout", "layout" }, { "Menu", "menu" },
            { "Raw", "raw" }, { "String", "string" }, { "Style", "style" }, { "Xml", "xml" },
        };

        static readonly Dictionary<string, int> idsByName = new Dictionary<string, int>();
        static readonly Dictionary<string, int> idsByLowerName = new Dictionary<string, int>();
        static readonly Dictionary<int, string> namesById = new Dictionary<int, string>();
        static readonly Dictionary<int, XElement> xmlById = new Dictionary<int, XElement>();
        static int nextFreeId = 0x7f7f0000;

        /// <summary>The app's Resource class (null until the device has loaded an app).</summary>
        public static Type ResourceClass { get; private set; }

        /// <summary>The folder the app's resources are read from (values/, layout/, xml/).</summary>
        public static string ResourceDirectory { get; private set; }

        static void AddIds(Type resource, string prefix)
        {
            foreach (var nested in resource.GetNestedTypes())
            {
                if (!kinds.TryGetValue(nested.Name, out var kind))
                    continue;
                foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.FieldType != typeof(int))
                        continue;
                    var key = prefix + kind + "/" + field.Name;
                    var id = (int)field.GetValue(null);
                    idsByName[key] = id;
                    idsByLowerName[key.ToLowerInvariant()] = id;
                    if (!namesById.ContainsKey(id) || prefix.Length == 0)
                        namesById[id] = key;
                }
            }
        }

        /// <summary>
        /// Reads the app's resources: the ids of its Resource class and of Android.Resource, the
        /// values under dir/values and the layouts under dir/layout and dir/xml.
        /// </summary>
        public static void LoadResources(Type resourceClass, string dir)
        {
            lock (idsByName)
            {
                ResourceClass = resourceClass;
                ResourceDirectory = dir;
                AddIds(typeof(Android.Resource), "android:");
                if (resourceClass != null)
                    AddIds(resourceClass, "");
            }
            // The platform's own row layouts: one text view with the id android:id/text1.
            foreach (var platformLayout in new[] { Android.Resource.Layout.SimpleListItem1, Android.Resource.Layout.SimpleSpinnerItem, Android.Resource.Layout.SimpleSpinnerDropDownItem })
                lock (LayoutInflater.Layouts)
                    LayoutInflater.Layouts[platformLayout] = (context, parent) => new TextView(context)
                    {
                        Id = Android.Resource.Id.Text1,
                        LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent),
                    };
            if (dir == null || !Directory.Exists(dir))
                return;
            var valuesDir = Path.Combine(dir, "values");
            if (Directory.Exists(valuesDir))
                foreach (var file in Directory.GetFiles(valuesDir, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                    LoadValues(XDocument.Load(file).Root);
            foreach (var kind in new[] { "layout", "xml", "anim", "menu" })
            {
                var folder = Path.Combine(dir, kind);
                if (!Directory.Exists(folder))
                    continue;
                foreach (var file in Directory.GetFiles(folder, "*.xml"))
                {
                    var id = IdOf(kind, Path.GetFileNameWithoutExtension(file));
                    if (id == 0)
                        continue;
                    var root = XDocument.Load(file).Root;
                    lock (xmlById)
                        xmlById[id] = root;
                    if (root.Name.LocalName == "PreferenceScreen")
                    {
                        // A preference hierarchy (Resources/xml, or a layout named in code).
                        var xml = root.ToString();
                        lock (Android.Preferences.PreferenceManager.Hierarchies)
                            Android.Preferences.PreferenceManager.Hierarchies[id] = context => Android.Preferences.PreferenceManager.Inflate(context, xml, text => ResolveText(context, text));
                    }
                    else if (kind == "anim")
                        lock (Android.Views.Animations.AnimationUtils.Animations)
                            Android.Views.Animations.AnimationUtils.Animations[id] = () => Animation(root);
                    else if (kind == "layout")
                        lock (LayoutInflater.Layouts)
                            LayoutInflater.Layouts[id] = (context, parent) => Inflate(root, context, parent);
                }
            }
        }

        /// <summary>The id of a resource by kind and name ("string", "app_name"), or 0. Drawables ignore case.</summary>
        public static int IdOf(string kind, string name)
        {
            lock (idsByName)
            {
                var key = kind + "/" + name;
                if (idsByName.TryGetValue(key, out var id))
                    return id;
                if (kind == "drawable" && idsByLowerName.TryGetValue(key.ToLowerInvariant(), out id))
                    return id;
                return 0;
            }
        }

        /// <summary>The id a reference names ("@string/x", "@+id/x", "@android:id/list"), or 0.</summary>
        public static int IdOfReference(string reference)
        {
            if (string.IsNullOrEmpty(reference) || reference[0] != '@')
                return 0;
            var r = reference.Substring(1).TrimStart('+');
            var slash = r.IndexOf('/');
            if (slash < 0)
                return 0;
            return IdOf(r.Substring(0, slash), r.Substring(slash + 1));
        }

        /// <summary>The name of a resource id ("id/bLogin", "android:id/content"), or null.</summary>
        public static string NameOf(int id)
        {
            lock (idsByName)
                return namesById.TryGetValue(id, out var name) ? name : null;
        }

        /// <summary>The XML of a layout or xml resource (preference screens are read from it), or null.</summary>
        public static XElement ResourceXml(int id)
        {
            lock (xmlById)
                return xmlById.TryGetValue(id, out var root) ? root : null;
        }

        #region values

        static void Put(string kind, string name, object value)
        {
            var id = IdOf(kind, name);
            if (id == 0)
                return;
            lock (Android.Content.Res.Resources.Values)
                Android.Content.Res.Resources.Values[id] = value;
        }

        static void LoadValues(XElement root)
        {
            // Strings first, so arrays and other values can refer to them.
            foreach (var e in root.Elements("string"))
                Put("string", (string)e.Attribute("name"), Unescape(e.Value));
            foreach (var e in root.Elements())
            {
                var name = (string)e.Attribute("name");
                switch (e.Name.LocalName)
                {
                    case "string-array":
                        Put("array", name, e.Elements("item").Select(i => ValueText(i.Value)).ToArray());
                        break;
                    case "integer-array":
                        Put("array", name, e.Elements("item").Select(i => int.Parse(ValueText(i.Value), CultureInfo.InvariantCulture)).ToArray());
                        break;
                    case "array":
                        Put("array", name, e.Elements("item").Select(i => ValueText(i.Value)).ToArray());
                        break;
                    case "color":
                        Put("color", name, ParseColor(e.Value.Trim()));
                        break;
                    case "bool":
                        Put("bool", name, e.Value.Trim() == "true");
                        break;
                    case "integer":
                        Put("integer", name, int.Parse(e.Value.Trim(), CultureInfo.InvariantCulture));
                        break;
                }
            }
        }

        /// <summary>A value's text: a reference to a string resource is resolved, other text unescaped.</summary>
        static string ValueText(string text)
        {
            var id = IdOfReference(text.Trim());
            if (id != 0)
            {
                lock (Android.Content.Res.Resources.Values)
                    if (Android.Content.Res.Resources.Values.TryGetValue(id, out var value) && value is string s)
                        return s;
            }
            return Unescape(text);
        }

        /// <summary>Android's string escapes (\n, \t, \', \", \\), and surrounding quotes dropped.</summary>
        static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
                text = text.Substring(1, text.Length - 2);
            var sb = new System.Text.StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    var n = text[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                }
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>#RGB, #ARGB, #RRGGBB or #AARRGGBB as an ARGB int.</summary>
        static int ParseColor(string text)
        {
            var hex = text.TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            if (hex.Length == 6)
                hex = "FF" + hex;
            return unchecked((int)uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }

        /// <summary>The text of an attribute value: a string reference is looked up, plain text kept.</summary>
        public static string ResolveText(Context context, string value)
        {
            if (value == null)
                return null;
            if (value.StartsWith("@string/", StringComparison.Ordinal) || value.StartsWith("@android:string/", StringComparison.Ordinal))
            {
                var id = IdOfReference(value);
                return id != 0 ? (context ?? Android.App.Application.Context).GetString(id) : value;
            }
            return Unescape(value);
        }

        #endregion

        #region animations

        /// <summary>
        /// A "%" or "%p" suffix is dropped, so "50%" reads as 50 absolute units, unlike Android,
        /// where it means 50 percent of the view's own size, or of the parent's size with p.
        /// </summary>
        static float Float(XElement e, string name, float defaultValue)
        {
            var text = Attr(e, name);
            return text == null ? defaultValue : float.Parse(text.TrimEnd('%', 'p'), CultureInfo.InvariantCulture);
        }

        /// <summary>An animation resource's element as the animation it describes.</summary>
        static Android.Views.Animations.Animation Animation(XElement e)
        {
            Android.Views.Animations.Animation a;
            switch (e.Name.LocalName)
            {
                case "set":
                    var set = new Android.Views.Animations.AnimationSet(true);
                    foreach (var child in e.Elements())
                        set.AddAnimation(Animation(child));
                    a = set;
                    break;
                case "alpha":
                    a = new Android.Views.Animations.AlphaAnimation(Float(e, "fromAlpha", 1f), Float(e, "toAlpha", 1f));
                    break;
                case "scale":
                    a = new Android.Views.Animations.ScaleAnimation(Float(e, "fromXScale", 1f), Float(e, "toXScale", 1f), Float(e, "fromYScale", 1f), Float(e, "toYScale", 1f));
                    break;
                case "translate":
                    a = new Android.Views.Animations.TranslateAnimation(Float(e, "fromXDelta", 0f), Float(e, "toXDelta", 0f), Float(e, "fromYDelta", 0f), Float(e, "toYDelta", 0f));
                    break;
                default:
                    throw new Android.Content.Res.Resources.NotFoundException("Unknown animation name: " + e.Name.LocalName);
            }
            if (Attr(e, "duration") != null)
                a.Duration = long.Parse(Attr(e, "duration"), CultureInfo.InvariantCulture);
            if (Attr(e, "startOffset") != null)
                a.StartOffset = long.Parse(Attr(e, "startOffset"), CultureInfo.InvariantCulture);
            if (Attr(e, "fillAfter") == "true")
                a.FillAfter = true;
            return a;
        }

        #endregion

        #region inflation

        static readonly string[] viewNamespaces = { "Android.Widget", "Android.Views", "Android.Webkit" };

        /// <summary>The view class an element names: a platform widget by its simple name, or a class by its full name.</summary>
        static Type ViewType(string element)
        {
            if (element.IndexOf('.') < 0)
            {
                foreach (var ns in viewNamespaces)
                {
                    var t = typeof(View).Assembly.GetType(ns + "." + element, false);
                    if (t != null)
                        return t;
                }
                return null;
            }
            // Java package names (android.support.v4.view.ViewPager) become .NET namespaces
            // (Android.Support.V4.View.ViewPager); the app's own views are named as in .NET.
            var parts = element.Split('.');
            var dotnet = string.Join(".", parts.Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1)));
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = assembly.GetType(element, false) ?? assembly.GetType(dotnet, false);
                if (t != null)
                    return t;
            }
            return null;
        }

        static string Attr(XElement e, string name)
        {
            return (string)e.Attribute(XName.Get(name, AndroidNs));
        }

        /// <summary>
        /// A unit suffix is dropped without any scaling in this stub, so "16dp" or "16sp" gives 16
        /// pixels at every density, unlike Android, which multiplies dp and sp by the display
        /// density; text that does not start with a number gives 0.
        /// </summary>
        static int Dimension(string value)
        {
            if (value == null)
                return ViewGroup.LayoutParams.WrapContent;
            switch (value)
            {
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
            }
            var digits = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            return double.TryParse(digits, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? (int)d : 0;
        }

        /// <summary>Builds the view tree of a layout element, as LayoutInflater does on Android.</summary>
        public static View Inflate(XElement element, Context context, ViewGroup parent)
        {
            var name = element.Name.LocalName;
            // Only the include tag's android:id carries over to the included root in this stub,
            // while Android also applies the layout_width, layout_height and other layout_
            // attributes given on the include tag; a merge root, which Android inflates into the
            // parent, is looked up here as a view class and fails.
            if (name == "include")
            {
                var layout = IdOfReference((string)element.Attribute("layout"));
                var included = ResourceXml(layout) ?? throw new InflateException("Included layout not found: " + (string)element.Attribute("layout"));
                var view = Inflate(included, context, parent);
                var includeId = Attr(element, "id");
                if (includeId != null)
                    view.Id = ViewId(includeId);
                return view;
            }
            var type = ViewType(name) ?? throw new InflateException("Binary XML: error inflating class " + name);
            var attrs = new XmlAttributeSet(element);
            View v;
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) });
            if (withAttrs != null)
                v = (View)withAttrs.Invoke(new object[] { context, attrs });
            else
            {
                // Android's inflater builds views only through the (Context, AttributeSet)
                // constructor and fails without it, while this stub falls back to a (Context)
                // constructor that receives no attributes.
                var plain = type.GetConstructor(new[] { typeof(Context) }) ?? throw new InflateException("Binary XML: class " + name + " has no (Context, IAttributeSet) constructor");
                v = (View)plain.Invoke(new object[] { context });
            }
            Apply(v, element, context, parent);
            if (v is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Inflate(child, context, group));
            return v;
        }

        static int ViewId(string reference)
        {
            var id = IdOfReference(reference);
            if (id != 0)
                return id;
            // An id the app's Resource class does not hold gets a fresh one, as aapt would give.
            var slash = reference.IndexOf('/');
            lock (idsByName)
            {
                id = nextFreeId++;
                var key = "id/" + reference.Substring(slash + 1);
                idsByName[key] = id;
                idsByLowerName[key.ToLowerInvariant()] = id;
                namesById[id] = key;
            }
            return id;
        }

        /// <summary>
        /// This stub applies only the attributes handled below, so styles, themes, margins, gravity
        /// and every other attribute in the layout have no effect on the built view.
        /// </summary>
        static void Apply(View v, XElement e, Context context, ViewGroup parent)
        {
            var id = Attr(e, "id");
            if (id != null)
                v.Id = ViewId(id);
            var width = Dimension(Attr(e, "layout_width"));
            var height = Dimension(Attr(e, "layout_height"));
            var weight = Attr(e, "layout_weight");
            if (parent is LinearLayout)
                v.LayoutParameters = new LinearLayout.LayoutParams(width, height, weight == null ? 0f : float.Parse(weight, CultureInfo.InvariantCulture));
            else
                v.LayoutParameters = new ViewGroup.LayoutParams(width, height);
            switch (Attr(e, "visibility"))
            {
                case "gone": v.Visibility = ViewStates.Gone; break;
                case "invisible": v.Visibility = ViewStates.Invisible; break;
            }
            if (Attr(e, "enabled") == "false")
                v.Enabled = false;
            if (Attr(e, "clickable") == "true")
                v.Clickable = true;
            var padding = Attr(e, "padding");
            if (padding != null)
            {
                var p = Dimension(padding);
                v.SetPadding(p, p, p, p);
            }
            else if (Attr(e, "paddingLeft") != null || Attr(e, "paddingTop") != null || Attr(e, "paddingRight") != null || Attr(e, "paddingBottom") != null)
            {
                v.SetPadding(Dimension(Attr(e, "paddingLeft") ?? "0"), Dimension(Attr(e, "paddingTop") ?? "0"), Dimension(Attr(e, "paddingRight") ?? "0"), Dimension(Attr(e, "paddingBottom") ?? "0"));
            }
            if (v is LinearLayout linear)
                linear.Orientation = Attr(e, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
            if (v is TextView text)
            {
                var t = Attr(e, "text");
                if (t != null)
                    text.Text = ResolveText(context, t);
                var hint = Attr(e, "hint");
                if (hint != null)
                    text.Hint = ResolveText(context, hint);
                text.AutoLinkWeb = Attr(e, "autoLink") is string links && (links.Contains("web") || links == "all");
            }
            if (v is ImageView image)
            {
                var src = IdOfReference(Attr(e, "src"));
                if (src != 0)
                    image.SetImageResource(src);
            }
        }

        #endregion
    }

    /// <summary>The attributes of one layout element, as custom views receive them in their constructor.</summary>
    public sealed partial class XmlAttributeSet : Java.Lang.Object, Android.Util.IAttributeSet
    {
        readonly XElement element;

        public XmlAttributeSet(XElement element)
        {
            this.element = element;
        }

        public int AttributeCount
        {
            get { return element.Attributes().Count(a => !a.IsNamespaceDeclaration); }
        }

        /// <summary>The raw value of an attribute (namespace null for the android: one), or null.</summary>
        public string GetAttributeValue(string namespaceUri, string name)
        {
            var attr = element.Attribute(XName.Get(name, namespaceUri ?? "http://schemas.android.com/apk/res/android")) ?? element.Attribute(name);
            return attr?.Value;
        }
    }
}
