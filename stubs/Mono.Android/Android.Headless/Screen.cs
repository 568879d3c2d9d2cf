// The device's screen and touch: what the user sees (the activity on top, its views with their
// ids and texts, its menu and tabs, an open dialog, the latest toast) and what the user does
// (tap, type, pick a row, open the menu, pick a tab, press a dialog button, go back, share a
// file). Every touch runs on the UI thread, as Android delivers input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Views;
using Android.Widget;

namespace Android.Headless
{
    public static partial class Device
    {
        #region what is on screen

        /// <summary>The dialog on top of the screen (one shown in the activity on screen), or null.</summary>
        public static Dialog OpenDialog
        {
            get
            {
                var activity = CurrentActivity;
                lock (Dialogs)
                    return activity == null ? null : Dialogs.LastOrDefault(d => d.IsShowing && d.Context == activity);
            }
        }

        /// <summary>The latest toast shown, or null.</summary>
        public static Toast LatestToast
        {
            get { lock (Toasts) return Toasts.LastOrDefault(); }
        }

        static int toastsPrinted;
        static int crashesPrinted;
        static int viewedPrinted;

        static object Property(object target, string name)
        {
            try { return target?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(target); }
            catch (TargetInvocationException) { return null; }
        }

        static object Call(object target, string name, params object[] args)
        {
            var method = target?.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length &&
                    m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            if (method == null)
                throw new InvalidOperationException(target?.GetType().Name + " has no " + name);
            return method.Invoke(target, args);
        }

        /// <summary>The action bar of an activity (the support one when it has it), or null.</summary>
        static object ActionBarOf(Activity activity)
        {
            return Property(activity, "SupportActionBar") ?? Property(activity, "ActionBar");
        }

        /// <summary>The view the action bar shows beside its title (SetCustomView, while shown), or null.</summary>
        static View CustomViewOf(Activity activity)
        {
            var bar = ActionBarOf(activity);
            return bar != null && Property(bar, "DisplayShowCustomEnabled") is true ? Property(bar, "CustomView") as View : null;
        }

        /// <summary>The action bar's tab titles, with the selected one's index (-1 when it shows no tabs).</summary>
        public static IList<string> Tabs(Activity activity, out int selected)
        {
            selected = -1;
            var tabs = new List<string>();
            var bar = ActionBarOf(activity);
            if (bar == null || !(Property(bar, "TabCount") is int count))
                return tabs;
            var current = Property(bar, "SelectedTab");
            for (int i = 0; i < count; i++)
            {
                var tab = Call(bar, "GetTabAt", i);
                if (tab == current)
                    selected = i;
                tabs.Add(Convert.ToString(Property(tab, "Text")));
            }
            return tabs;
        }

        static string Label(View v)
        {
            var sb = new StringBuilder(v.GetType().Name);
            var name = v.Id > 0 || v.Id < -1 ? NameOf(v.Id) : null;
            if (name != null)
                sb.Append(" #").Append(name.Substring(name.IndexOf('/') + 1));
            if (v is TextView t)
            {
                sb.Append(" \"").Append((t.Text ?? "").Replace("\n", "\\n")).Append('"');
                if (!string.IsNullOrEmpty(t.Hint) && string.IsNullOrEmpty(t.Text))
                    sb.Append(" (hint: ").Append(t.Hint).Append(')');
            }
            if (Property(v, "Checked") is bool on)
                sb.Append(on ? " [x]" : " [ ]");
            if (v is ImageView image && image.ImageResource != 0)
                sb.Append(" (image ").Append(NameOf(image.ImageResource) ?? image.ImageResource.ToString()).Append(')');
            if (v is ImageView picture && picture.ImageBitmap != null)
                sb.Append(" (bitmap ").Append(picture.ImageBitmap.Width).Append('x').Append(picture.ImageBitmap.Height).Append(')');
            if (v is ProgressBar bar)
                sb.Append(bar.Indeterminate ? " (busy)" : " (" + bar.Progress + "/" + bar.Max + ")");
            if (v is Android.Webkit.WebView web && web.Url != null)
                sb.Append(" (").Append(web.Url).Append(web.Title == null ? "" : " \"" + web.Title + "\"").Append(')');
            if (v is Spinner spinner)
                sb.Append(" (row ").Append(spinner.SelectedItemPosition).Append(')');
            if (!v.Enabled)
                sb.Append(" (disabled)");
            return sb.ToString();
        }

        static void Describe(View v, StringBuilder sb, int depth, string prefix)
        {
            if (v.Visibility != ViewStates.Visible)
                return;
            // A list with no rows shows its empty view in its place.
            if (v is ListView empty && empty.Rows.Count == 0 && empty.EmptyView != null)
                v = empty.EmptyView;
            sb.Append(' ', depth * 2).Append(prefix).Append(Label(v)).Append('\n');
            if (v is ViewGroup group)
            {
                var rows = group is AdapterView && !(group is Spinner);
                for (int i = 0; i < group.ChildCount; i++)
                    Describe(group.GetChildAt(i), sb, depth + 1, rows ? "[" + i + "] " : "");
            }
        }

        static void Describe(PreferenceGroup group, StringBuilder sb, int depth)
        {
            for (int i = 0; i < group.PreferenceCount; i++)
            {
                var p = group.GetPreference(i);
                sb.Append(' ', depth * 2 + 2).Append(p.GetType().Name);
                if (!string.IsNullOrEmpty(p.Key))
                    sb.Append(" #").Append(p.Key);
                if (!string.IsNullOrEmpty(p.Title))
                    sb.Append(" \"").Append(p.Title).Append('"');
                if (!string.IsNullOrEmpty(p.Summary))
                    sb.Append(" (").Append(p.Summary).Append(')');
                switch (p)
                {
                    case CheckBoxPreference box: sb.Append(box.Checked ? " [x]" : " [ ]"); break;
                    case ListPreference list: sb.Append(" = ").Append(list.Value); break;
                    case EditTextPreference edit: sb.Append(" = ").Append(edit.Text); break;
                }
                if (!p.Enabled)
                    sb.Append(" (disabled)");
                sb.Append('\n');
                if (p is PreferenceGroup inner)
                    Describe(inner, sb, depth + 1);
            }
        }

        static void DescribeMenu(IMenu menu, StringBuilder sb, string prefix)
        {
            foreach (var item in ((Menu)menu).Items.OrderBy(i => i.Order).Where(i => i.IsVisible))
            {
                sb.Append(prefix).Append(item.TitleFormatted);
                if (!item.IsEnabled)
                    sb.Append(" (disabled)");
                sb.Append('\n');
                if (item.HasSubMenu)
                    DescribeMenu(item.SubMenu, sb, prefix + "  ");
            }
        }

        /// <summary>The screen as text: the activity on top and its views, menu, tabs, dialog and toast.</summary>
        public static string Screen()
        {
            string text = null;
            Ui.Send(() => text = DescribeScreen());
            return text;
        }

        static string DescribeScreen()
        {
            var sb = new StringBuilder();
            var activity = CurrentActivity;
            if (activity == null)
            {
                sb.Append("(no activity: the app is closed)\n");
            }
            else
            {
                Activities.TryGetValue(activity.GetType(), out var declared);
                var title = Property(ActionBarOf(activity), "Title") as string ?? activity.Title ?? ResolveText(activity, declared?.Label);
                sb.Append("== ").Append(activity.GetType().Name);
                if (!string.IsNullOrEmpty(title))
                    sb.Append(" \"").Append(title).Append('"');
                sb.Append('\n');
                var tabs = Tabs(activity, out var selected);
                if (tabs.Count > 0)
                    sb.Append("tabs: ").Append(string.Join("  ", tabs.Select((t, i) => "[" + i + "] " + t + (i == selected ? " *" : "")))).Append('\n');
                if (CustomViewOf(activity) is View custom)
                {
                    sb.Append("action bar:\n");
                    Describe(custom, sb, 1, "");
                }
                if (activity.CurrentActionMode is ActionMode mode && !mode.IsFinished)
                {
                    sb.Append("action mode:\n");
                    DescribeMenu(mode.Menu, sb, "  ");
                }
                for (int i = 0; i < activity.ContentRoot.ChildCount; i++)
                    Describe(activity.ContentRoot.GetChildAt(i), sb, 1, "");
                if (activity is PreferenceActivity settings && settings.PreferenceScreen != null)
                    Describe(settings.PreferenceScreen, sb, 0);
                if (activity.OptionsMenu is Menu options && options.Items.Any(i => i.IsVisible))
                {
                    sb.Append("menu:\n");
                    DescribeMenu(activity.OptionsMenu, sb, "  ");
                }
            }
            var dialog = OpenDialog;
            if (dialog != null)
            {
                sb.Append("dialog");
                if (!string.IsNullOrEmpty(dialog.Title))
                    sb.Append(" \"").Append(dialog.Title).Append('"');
                sb.Append(":\n");
                if (dialog is AlertDialog alert)
                {
                    if (!string.IsNullOrEmpty(alert.Message))
                        sb.Append("  ").Append(alert.Message).Append('\n');
                    if (alert.Items != null)
                        for (int i = 0; i < alert.Items.Length; i++)
                            sb.Append("  [").Append(i).Append("] ").Append(alert.Items[i]).Append(i == alert.CheckedItem ? " *" : "").Append('\n');
                    if (alert.View != null)
                        Describe(alert.View, sb, 1, "");
                    var buttons = new[] { DialogButtonType.Positive, DialogButtonType.Neutral, DialogButtonType.Negative }
                        .Where(b => alert.GetButtonText(b) != null)
                        .Select(b => "[" + b.ToString().ToLowerInvariant() + "] " + alert.GetButtonText(b)).ToList();
                    if (buttons.Count > 0)
                        sb.Append("  buttons: ").Append(string.Join("  ", buttons)).Append('\n');
                }
            }
            lock (NotificationManager.Shown)
                foreach (var shown in NotificationManager.Shown)
                    sb.Append("notification ").Append(shown.Key).Append(": ").Append(shown.Value.ContentTitle)
                      .Append(string.IsNullOrEmpty(shown.Value.ContentText) ? "" : " - " + shown.Value.ContentText)
                      .Append(shown.Value.Actions.Count == 0 ? "" : " [" + string.Join(", ", shown.Value.Actions.Select(a => a.Key)) + "]").Append('\n');
            int toastCount;
            lock (Toasts)
                toastCount = Toasts.Count;
            var toast = LatestToast;
            if (toast != null && (toast.IsShowing || toastCount > toastsPrinted))
                sb.Append("toast: ").Append(toast.Text).Append('\n');
            toastsPrinted = toastCount;
            lock (Viewed)
            {
                foreach (var address in Viewed.Skip(viewedPrinted))
                    sb.Append("opened in another app: ").Append(address).Append('\n');
                viewedPrinted = Viewed.Count;
            }
            lock (Crashes)
            {
                foreach (var crash in Crashes.Skip(crashesPrinted))
                    sb.Append("crash: ").Append(crash.GetType().Name).Append(": ").Append(crash.Message).Append('\n');
                crashesPrinted = Crashes.Count;
            }
            return sb.ToString();
        }

        #endregion

        #region touch

        /// <summary>The views the user can reach: an open dialog's, then the activity's.</summary>
        static IEnumerable<View> Roots()
        {
            var dialog = OpenDialog;
            if (dialog != null)
            {
                // A dialog is modal: the activity behind it takes no touches.
                if (dialog is AlertDialog alert && alert.View != null)
                    yield return alert.View;
                yield break;
            }
            var activity = CurrentActivity;
            if (activity != null)
                yield return activity.ContentRoot;
            if (activity != null && CustomViewOf(activity) is View custom)
                yield return custom;
        }

        static void NoDialog()
        {
            if (OpenDialog != null)
                throw new InvalidOperationException("A dialog is open (press one of its buttons, or back)");
        }

        static IEnumerable<View> Visible(View v)
        {
            if (v.Visibility != ViewStates.Visible)
                yield break;
            yield return v;
            if (v is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var inner in Visible(group.GetChildAt(i)))
                        yield return inner;
        }

        /// <summary>
        /// The visible view with that id name ("bLogin"), or else with that text, or else a field
        /// with that hint, or else the first of that class ("ListView", for views without an id),
        /// or else the image showing that drawable ("navigation_next"); throws when there is none.
        /// </summary>
        public static View Find(string idOrText)
        {
            var id = IdOf("id", idOrText);
            if (id == 0)
                id = IdOf("android:id", idOrText);
            var all = Roots().SelectMany(Visible).ToList();
            var view = (id != 0 ? all.FirstOrDefault(v => v.Id == id) : null)
                ?? all.OfType<TextView>().FirstOrDefault(t => string.Equals(t.Text, idOrText, StringComparison.OrdinalIgnoreCase))
                ?? all.OfType<EditText>().FirstOrDefault(t => string.Equals(t.Hint, idOrText, StringComparison.OrdinalIgnoreCase))
                ?? all.FirstOrDefault(v => string.Equals(v.GetType().Name, idOrText, StringComparison.OrdinalIgnoreCase))
                ?? all.OfType<ImageView>().FirstOrDefault(i => i.ImageResource != 0 && NameOf(i.ImageResource) == "drawable/" + idOrText);
            if (view == null)
                throw new InvalidOperationException("No view \"" + idOrText + "\" on the screen");
            return view;
        }

        static void Touch(Action action)
        {
            Ui.Send(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // What the app's code throws on the UI thread is uncaught there: the app's
                    // handlers hear it first, as on a phone (the device's refusals of a touch are
                    // not the app's).
                    var error = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    if (ThrownByDevice(error) || !Android.Runtime.AndroidEnvironment.RaiseUnhandled(error))
                        throw;
                }
            });
            Settle();
        }

        static bool ThrownByDevice(Exception e)
        {
            for (var type = e.TargetSite?.DeclaringType; type != null; type = type.DeclaringType)
                if (type == typeof(Device))
                    return true;
            return false;
        }

        /// <summary>
        /// Lets the UI thread run what the touch started (posts due now and a short while after),
        /// and waits, as a user would, while a progress dialog is up (at most 15 seconds).
        /// </summary>
        public static void Settle(int millis = 300)
        {
            Ui.WaitIdle();
            Thread.Sleep(millis);
            var end = DateTime.UtcNow.AddSeconds(15);
            while (DateTime.UtcNow < end)
            {
                Dialog open = null;
                Ui.Send(() => open = OpenDialog);
                if (!(open is ProgressDialog))
                    break;
                Thread.Sleep(100);
            }
            Ui.WaitIdle();
        }

        /// <summary>Waits (up to the timeout) until the condition holds, checked on the UI thread.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMillis = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            while (true)
            {
                var met = false;
                Ui.Send(() => met = condition());
                if (met)
                    return true;
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(50);
            }
        }

        /// <summary>The user taps a view (found by id name or text).</summary>
        public static void Tap(string idOrText)
        {
            Touch(() =>
            {
                if (OpenDialog == null && CurrentActivity is PreferenceActivity settings && FindPreference(settings, idOrText) is Preference preference)
                {
                    TapPreference(settings, preference);
                    return;
                }
                var view = Find(idOrText);
                if (!view.PerformClick() && view is TextView && !view.Enabled)
                    throw new InvalidOperationException(idOrText + " is disabled");
            });
        }

        static Preference FindPreference(PreferenceGroup group, string keyOrTitle)
        {
            for (int i = 0; i < group.PreferenceCount; i++)
            {
                var p = group.GetPreference(i);
                if (p.Key == keyOrTitle || string.Equals(p.Title, keyOrTitle, StringComparison.OrdinalIgnoreCase))
                    return p;
                if (p is PreferenceGroup inner && FindPreference(inner, keyOrTitle) is Preference found)
                    return found;
            }
            return null;
        }

        static Preference FindPreference(PreferenceActivity settings, string keyOrTitle)
        {
            return settings.PreferenceScreen == null ? null : FindPreference(settings.PreferenceScreen, keyOrTitle);
        }

        /// <summary>
        /// The user taps a preference: OnPreferenceTreeClick may take the tap; else a check box
        /// toggles, a list opens its choices and a text preference its text field (as dialogs).
        /// </summary>
        static void TapPreference(PreferenceActivity settings, Preference preference)
        {
            if (!preference.Enabled)
                throw new InvalidOperationException((preference.Title ?? preference.Key) + " is disabled");
            if (!string.IsNullOrEmpty(preference.Key) && settings.ClickPreference(preference.Key))
                return;
            var title = (preference as DialogPreference)?.DialogTitle ?? preference.Title;
            switch (preference)
            {
                case CheckBoxPreference box:
                    box.Toggle();
                    break;
                case ListPreference list:
                    var values = list.GetEntryValues();
                    new AlertDialog.Builder(settings)
                        .SetTitle(title)
                        .SetSingleChoiceItems(list.GetEntries(), Array.IndexOf(values, list.Value), (s, e) =>
                        {
                            list.PickEntry(e.Which);
                            ((Dialog)s).Dismiss();
                        })
                        .SetNegativeButton("Cancel", (s, e) => { })
                        .Show();
                    break;
                case EditTextPreference edit:
                    var field = new EditText(settings) { Id = Android.Resource.Id.Edit, Text = edit.Text ?? "" };
                    new AlertDialog.Builder(settings)
                        .SetTitle(title)
                        .SetView(field)
                        .SetPositiveButton("OK", (s, e) => edit.Change(new Java.Lang.String(field.Text)))
                        .SetNegativeButton("Cancel", (s, e) => { })
                        .Show();
                    break;
            }
        }

        /// <summary>The user types into a text field (its text is replaced), or drags a seek bar to a position.</summary>
        public static void Type(string idOrText, string text)
        {
            Touch(() =>
            {
                // A menu item's search field (by the item's title): the query is typed and sent
                // with the keyboard's search key.
                var search = (CurrentActivity?.OptionsMenu as Menu)?.Items.Where(i => i.IsVisible && string.Equals(i.TitleFormatted, idOrText, StringComparison.OrdinalIgnoreCase))
                    .Select(i => i.ActionView).OfType<SearchView>().FirstOrDefault();
                if (search != null && OpenDialog == null)
                {
                    search.SetQuery(text, true);
                    return;
                }
                if (Find(idOrText) is SeekBar bar)
                {
                    if (!bar.Enabled)
                        throw new InvalidOperationException(idOrText + " is disabled");
                    bar.Drag(int.Parse(text));
                    return;
                }
                if (!(Find(idOrText) is TextView field))
                    throw new InvalidOperationException(idOrText + " is not a text field");
                field.Text = text;
            });
        }

        /// <summary>The view the user means, refused when it is a list without that row (a list's rows on screen, a spinner's choices).</summary>
        static View ListWithRow(string idOrText, int row)
        {
            var view = Find(idOrText);
            var rows = view is Spinner spinner ? spinner.Adapter?.Count ?? 0 : view is AdapterView list ? list.ChildCount : -1;
            if (rows >= 0 && (row < 0 || row >= rows))
                throw new InvalidOperationException(idOrText + " has no row " + row);
            return view;
        }

        /// <summary>The user taps a row of a list, spinner or expandable list.</summary>
        public static void Item(string idOrText, int row)
        {
            Touch(() =>
            {
                switch (ListWithRow(idOrText, row))
                {
                    case ExpandableListView tree: tree.PerformRowClick(row); break;
                    case Spinner spinner: spinner.SetSelection(row); break;
                    case AdapterView list: list.PerformItemClick(row); break;
                    default: throw new InvalidOperationException(idOrText + " is not a list");
                }
            });
        }

        /// <summary>The user long-presses a row of a list.</summary>
        public static void LongItem(string idOrText, int row)
        {
            Touch(() =>
            {
                if (!(ListWithRow(idOrText, row) is AdapterView list))
                    throw new InvalidOperationException(idOrText + " is not a list");
                list.PerformItemLongClick(row);
            });
        }

        /// <summary>The options menu items (with submenu items after their parent), as the user can pick them.</summary>
        public static IList<IMenuItem> MenuItems()
        {
            var items = new List<IMenuItem>();
            Ui.Send(() =>
            {
                void Add(IMenu menu)
                {
                    foreach (var item in ((Menu)menu).Items.OrderBy(i => i.Order).Where(i => i.IsVisible))
                    {
                        items.Add(item);
                        if (item.HasSubMenu)
                            Add(item.SubMenu);
                    }
                }
                var menu = CurrentActivity?.OptionsMenu;
                if (menu != null)
                    Add(menu);
            });
            return items;
        }

        /// <summary>The user picks a menu item by title (or item id); the activity, then its fragments, get it.</summary>
        public static void PickMenu(string titleOrId)
        {
            ActionMode mode = null;
            Ui.Send(() => mode = CurrentActivity?.CurrentActionMode);
            var action = mode == null || mode.IsFinished ? null : ((Menu)mode.Menu).Items
                .FirstOrDefault(i => string.Equals(i.TitleFormatted, titleOrId, StringComparison.OrdinalIgnoreCase) || i.ItemId.ToString() == titleOrId);
            if (action != null)
            {
                // The contextual action bar covers the action bar: its items go to its callback.
                NoDialog();
                Touch(() => mode.ClickItem(action.ItemId));
                return;
            }
            var item = MenuItems().FirstOrDefault(i => string.Equals(i.TitleFormatted, titleOrId, StringComparison.OrdinalIgnoreCase))
                ?? MenuItems().FirstOrDefault(i => i.ItemId.ToString() == titleOrId);
            if (item == null)
                throw new InvalidOperationException("No menu item \"" + titleOrId + "\"");
            if (!item.IsEnabled)
                throw new InvalidOperationException(titleOrId + " is disabled");
            NoDialog();
            Touch(() => { var activity = CurrentActivity; if (!activity.OnOptionsItemSelected(item)) activity.FragmentsItemSelected(item); });
        }

        /// <summary>The user picks an action bar tab; its listener is told through the action bar.</summary>
        public static void Tab(int index)
        {
            Touch(() =>
            {
                NoDialog();
                var bar = ActionBarOf(CurrentActivity) ?? throw new InvalidOperationException("The screen has no action bar");
                Call(bar, "SelectTab", Call(bar, "GetTabAt", index) ?? throw new InvalidOperationException("No tab " + index));
            });
        }

        /// <summary>
        /// The user presses a button of the open dialog: positive, negative or neutral, a button's
        /// text, a list item's number, or a view in the dialog's own layout.
        /// </summary>
        public static void PressDialog(string button)
        {
            Touch(() =>
            {
                var dialog = OpenDialog ?? throw new InvalidOperationException("No dialog is open");
                if (dialog is AlertDialog alert)
                {
                    foreach (DialogButtonType type in Enum.GetValues(typeof(DialogButtonType)))
                    {
                        if (string.Equals(type.ToString(), button, StringComparison.OrdinalIgnoreCase) || string.Equals(alert.GetButtonText(type), button, StringComparison.OrdinalIgnoreCase))
                        {
                            alert.Click(type);
                            return;
                        }
                    }
                    if (alert.Items != null && int.TryParse(button, out var row))
                    {
                        alert.ClickItem(row);
                        return;
                    }
                }
                Find(button).PerformClick();
            });
        }

        /// <summary>The user presses Back: an open dialog is cancelled (when it may be), else an action mode ends, else the activity gets OnBackPressed.</summary>
        public static void Back()
        {
            Touch(() =>
            {
                var dialog = OpenDialog;
                if (dialog != null)
                    dialog.Cancel();
                else if (CurrentActivity?.CurrentActionMode is ActionMode mode && !mode.IsFinished)
                    mode.Finish();
                else
                    CurrentActivity?.OnBackPressed();
            });
        }

        static readonly Dictionary<string, string> mimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".txt", "text/plain" }, { ".pdf", "application/pdf" }, { ".epub", "application/epub+zip" },
            { ".mobi", "application/x-mobipocket-ebook" }, { ".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" }, { ".png", "image/png" }, { ".html", "text/html" },
        };

        /// <summary>
        /// Another app hands the app a file: an ACTION_SEND intent with the file's type and a
        /// stream extra (and the text itself for plain text), to the activity whose intent filter
        /// takes it.
        /// </summary>
        public static void Share(string file)
        {
            var path = Path.GetFullPath(file);
            if (!File.Exists(path))
                throw new FileNotFoundException("No such file", path);
            var intent = new Intent(Intent.ActionSend);
            intent.AddFlags(ActivityFlags.NewTask);
            intent.SetType(mimeTypes.TryGetValue(Path.GetExtension(path), out var type) ? type : "application/octet-stream");
            intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(path)));
            if (intent.Type == "text/plain")
                intent.PutExtra(Intent.ExtraText, File.ReadAllText(path));
            StartActivity(App, intent, -1);
            Settle();
        }

        /// <summary>
        /// The user taps a notification's action button by its title, or the notification itself
        /// by its title: its pending intent is sent.
        /// </summary>
        public static void PressNotification(string actionOrTitle)
        {
            PendingIntent intent;
            lock (NotificationManager.Shown)
                intent = NotificationManager.Shown.Values.SelectMany(n => n.Actions)
                    .FirstOrDefault(a => string.Equals(a.Key, actionOrTitle, StringComparison.OrdinalIgnoreCase)).Value
                    ?? NotificationManager.Shown.Values.FirstOrDefault(n => string.Equals(n.ContentTitle, actionOrTitle, StringComparison.OrdinalIgnoreCase))?.ContentIntent;
            if (intent == null)
                throw new InvalidOperationException("No notification or notification action \"" + actionOrTitle + "\"");
            Touch(intent.Send);
        }

        /// <summary>The device's network goes on or off (the connectivity broadcast is sent).</summary>
        public static void Network(bool on)
        {
            SetConnected(on);
            Settle();
        }

        /// <summary>Time passes: the UI thread runs what falls due meanwhile.</summary>
        public static void Wait(int millis)
        {
            Settle(millis);
        }

        #endregion
    }
}
