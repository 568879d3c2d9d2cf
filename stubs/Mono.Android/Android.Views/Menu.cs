// Stand-in for android.view menus (IMenu, ISubMenu, IMenuItem, MenuInflater), ActionMode,
// ViewTreeObserver and Window. An options menu is built through the activity's
// OnCreateOptionsMenu (then its fragments'), and choosing an item goes to OnOptionsItemSelected.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Views
{
    public partial interface IMenu : IJavaObject
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(string title);
        IMenuItem Add(int titleRes);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        ISubMenu AddSubMenu(string title);
        ISubMenu AddSubMenu(int titleRes);
        ISubMenu AddSubMenu(int groupId, int itemId, int order, string title);
        ISubMenu AddSubMenu(int groupId, int itemId, int order, int titleRes);
        void SetGroupVisible(int group, bool visible);
        void SetGroupEnabled(int group, bool enabled);
        void RemoveItem(int id);
        void Clear();
    }

    public partial interface ISubMenu : IMenu
    {
        IMenuItem Item { get; }
        ISubMenu SetIcon(int iconRes);
        ISubMenu SetHeaderTitle(string title);
    }

    public partial interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        int Order { get; }
        string TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool HasSubMenu { get; }
        ISubMenu SubMenu { get; }
        View ActionView { get; }
        int Icon { get; }
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetTitle(string title);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetActionView(View view);
        void SetShowAsAction(ShowAsAction actionEnum);
    }

    [Flags]
    public enum ShowAsAction
    {
        Never = 0,
        IfRoom = 1,
        Always = 2,
        WithText = 4,
        CollapseActionView = 8,
    }

    /// <summary>A menu as the app fills it.</summary>
    public partial class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();
        readonly Android.Content.Context context;

        public Menu(Android.Content.Context context)
        {
            this.context = context;
        }

        public IList<IMenuItem> Items
        {
            get { return items.Cast<IMenuItem>().ToList(); }
        }

        public int Size() { return items.Count; }
        public IMenuItem GetItem(int index) { return items[index]; }

        /// <summary>The item with the id, here or in a submenu.</summary>
        public IMenuItem FindItem(int id)
        {
            foreach (var item in items)
            {
                if (item.ItemId == id)
                    return item;
                var inner = item.SubMenu?.FindItem(id);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        MenuItem AddItem(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(groupId, itemId, order, title);
            // Items stay in the order they were added in this stub, and Order is only stored.
            // Android's menu places each item by its order value, so GetItem indices can differ.
            items.Add(item);
            return item;
        }

        string Text(int res) { return context.GetString(res); }

        public IMenuItem Add(string title) { return AddItem(0, 0, 0, title); }
        public IMenuItem Add(int titleRes) { return Add(Text(titleRes)); }
        public IMenuItem Add(int groupId, int itemId, int order, string title) { return AddItem(groupId, itemId, order, title); }
        public IMenuItem Add(int groupId, int itemId, int order, int titleRes) { return Add(groupId, itemId, order, Text(titleRes)); }
        public ISubMenu AddSubMenu(string title) { return AddSubMenu(0, 0, 0, title); }
        public ISubMenu AddSubMenu(int titleRes) { return AddSubMenu(Text(titleRes)); }
        public ISubMenu AddSubMenu(int groupId, int itemId, int order, int titleRes) { return AddSubMenu(groupId, itemId, order, Text(titleRes)); }

        public ISubMenu AddSubMenu(int groupId, int itemId, int order, string title)
        {
            var item = AddItem(groupId, itemId, order, title);
            item.Sub = new SubMenu(context, item);
            return item.Sub;
        }

        public void SetGroupVisible(int group, bool visible) { foreach (var i in items.Where(i => i.GroupId == group)) i.SetVisible(visible); }
        public void SetGroupEnabled(int group, bool enabled) { foreach (var i in items.Where(i => i.GroupId == group)) i.SetEnabled(enabled); }
        /// <summary>
        /// Removes every item with the id here, whereas Android's menu removes only the first item
        /// that has it.
        /// </summary>
        public void RemoveItem(int id) { items.RemoveAll(i => i.ItemId == id); }
        public void Clear() { items.Clear(); }
    }

    public partial class SubMenu : Menu, ISubMenu
    {
        internal SubMenu(Android.Content.Context context, IMenuItem item)
            : base(context)
        {
            Item = item;
        }

        public IMenuItem Item { get; }
        public string HeaderTitle { get; private set; }

        public ISubMenu SetIcon(int iconRes) { Item.SetIcon(iconRes); return this; }
        public ISubMenu SetHeaderTitle(string title) { HeaderTitle = title; return this; }
    }

    public partial class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal SubMenu Sub;

        internal MenuItem(int groupId, int itemId, int order, string title)
        {
            GroupId = groupId;
            ItemId = itemId;
            Order = order;
            TitleFormatted = title;
        }

        public int ItemId { get; }
        public int GroupId { get; }
        public int Order { get; }
        public string TitleFormatted { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool HasSubMenu { get { return Sub != null; } }
        public ISubMenu SubMenu { get { return Sub; } }
        public View ActionView { get; private set; }
        public int Icon { get; private set; }
        public ShowAsAction ShowAsAction { get; private set; }

        public IMenuItem SetIcon(int iconRes) { Icon = iconRes; return this; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }
        public void SetShowAsAction(ShowAsAction actionEnum) { ShowAsAction = actionEnum; }
    }

    /// <summary>Fills menus from menu resources; the app builds its menus in code, so it only passes this along.</summary>
    public partial class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Android.Content.Context context)
        {
            Context = context;
        }

        public Android.Content.Context Context { get; }

        public void Inflate(int menuRes, IMenu menu)
        {
            // Always throws in this stub, whatever menu is passed. Android's MenuInflater fills
            // the menu from the XML resource.
            throw new InflateException("Menu resource #0x" + menuRes.ToString("x") + " is not on the device");
        }
    }

    /// <summary>A contextual action bar: its menu comes from the callback, its items go back to it.</summary>
    public partial class ActionMode : Java.Lang.Object
    {
        readonly ICallback callback;

        internal ActionMode(Android.Content.Context context, ICallback callback)
        {
            this.callback = callback;
            Menu = new Menu(context);
        }

        public string Title { get; set; }

        public IMenu Menu { get; }

        public bool IsFinished { get; private set; }

        internal bool Start()
        {
            if (!callback.OnCreateActionMode(this, Menu))
                return false;
            callback.OnPrepareActionMode(this, Menu);
            return true;
        }

        /// <summary>The user taps an item of the action bar.</summary>
        public bool ClickItem(int itemId)
        {
            var item = Menu.FindItem(itemId);
            return item != null && callback.OnActionItemClicked(this, item);
        }

        public void Invalidate()
        {
            callback.OnPrepareActionMode(this, Menu);
        }

        public void Finish()
        {
            if (IsFinished)
                return;
            IsFinished = true;
            callback.OnDestroyActionMode(this);
        }

        public partial interface ICallback : IJavaObject
        {
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            bool OnCreateActionMode(ActionMode mode, IMenu menu);
            void OnDestroyActionMode(ActionMode mode);
            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }
    }

    /// <summary>Tells its listeners when the view tree it belongs to has been laid out (DispatchOnGlobalLayout).</summary>
    public sealed partial class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> listeners = new List<IOnGlobalLayoutListener>();

        public bool IsAlive
        {
            // Always true in this stub. On Android an observer stops being alive once its view
            // tree is replaced or detached, and calls on it then throw.
            get { return true; }
        }

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            lock (listeners)
                listeners.Add(listener);
        }

        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            lock (listeners)
                listeners.Remove(listener);
        }

        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener listener)
        {
            RemoveOnGlobalLayoutListener(listener);
        }

        public void DispatchOnGlobalLayout()
        {
            List<IOnGlobalLayoutListener> targets;
            lock (listeners)
                targets = new List<IOnGlobalLayoutListener>(listeners);
            foreach (var l in targets)
                l.OnGlobalLayout();
        }

        public partial interface IOnGlobalLayoutListener : IJavaObject
        {
            void OnGlobalLayout();
        }
    }

    public partial class View
    {
        ViewTreeObserver viewTreeObserver;

        /// <summary>One observer for the whole tree (the root view's).</summary>
        public ViewTreeObserver ViewTreeObserver
        {
            get
            {
                var root = RootView;
                // The observer lives on whatever view is the root at the time of the call.
                // Listeners added before a view joins a parent stay on that view and are not
                // reached through the new root, whereas Android merges a detached view's observer
                // into the window's when it attaches.
                return root.viewTreeObserver ?? (root.viewTreeObserver = new ViewTreeObserver());
            }
        }
    }

    /// <summary>The activity's window: its flags and features.</summary>
    public partial class Window : Java.Lang.Object
    {
        readonly List<WindowFeatures> features = new List<WindowFeatures>();

        public WindowManagerFlags Flags { get; private set; }

        public IList<WindowFeatures> Features
        {
            get { return features; }
        }

        public void AddFlags(WindowManagerFlags flags) { Flags |= flags; }
        public void ClearFlags(WindowManagerFlags flags) { Flags &= ~flags; }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { Flags = (Flags & ~mask) | (flags & mask); }

        internal bool Request(WindowFeatures feature)
        {
            if (!features.Contains(feature))
                features.Add(feature);
            return true;
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        Fullscreen = 1024,
        ForceNotFullscreen = 2048,
        Secure = 8192,
    }

    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        Progress = 2,
        LeftIcon = 3,
        RightIcon = 4,
        IndeterminateProgress = 5,
        ContextMenu = 6,
        CustomTitle = 7,
        ActionBar = 8,
        ActionBarOverlay = 9,
        ActionModeOverlay = 10,
    }
}
