// Stand-in for android.view.Menu, MenuItem, SubMenu, MenuInflater and ActionMode as the app calls
// them. MenuBuilder is the menu the device hands to OnCreateOptionsMenu / OnCreateActionMode: it
// keeps the items in order, so the device can show them and choose one.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    [Flags]
    public enum ShowAsAction
    {
        Never = 0,
        IfRoom = 1,
        Always = 2,
        WithText = 4,
        CollapseActionView = 8,
    }

    public partial interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        int Order { get; }
        string TitleFormatted { get; }
        bool IsEnabled { get; }
        bool IsVisible { get; }
        View ActionView { get; }
        ISubMenu SubMenu { get; }
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetActionView(View view);
        void SetShowAsAction(ShowAsAction actionEnum);
    }

    public partial interface IMenu : IJavaObject
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(string title);
        IMenuItem Add(int titleRes);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        ISubMenu AddSubMenu(int groupId, int itemId, int order, string title);
        ISubMenu AddSubMenu(int groupId, int itemId, int order, int titleRes);
        void SetGroupVisible(int group, bool visible);
        void Clear();
    }

    public partial interface ISubMenu : IMenu
    {
        IMenuItem Item { get; }
        ISubMenu SetIcon(int iconRes);
    }

    /// <summary>
    /// A menu as the app fills it; items keep what the app set on them.
    /// </summary>
    public partial class MenuBuilder : Java.Lang.Object, IMenu
    {
        readonly List<MenuItemImpl> items = new List<MenuItemImpl>();

        public MenuBuilder(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        /// <summary>The items in the order Android shows them (by order, then as added).</summary>
        public IList<IMenuItem> Items
        {
            get { return items.OrderBy(i => i.Order).Cast<IMenuItem>().ToList(); }
        }

        /// <summary>The visible items of every level, sub-menus included.</summary>
        public IEnumerable<IMenuItem> AllVisibleItems
        {
            get
            {
                foreach (var item in Items.Where(i => i.IsVisible))
                {
                    yield return item;
                    if (item.SubMenu is MenuBuilder sub)
                        foreach (var child in sub.AllVisibleItems)
                            yield return child;
                }
            }
        }

        public int Size() { return items.Count; }

        public IMenuItem GetItem(int index) { return Items[index]; }

        public IMenuItem FindItem(int id)
        {
            foreach (var item in items)
            {
                if (item.ItemId == id)
                    return item;
                var found = item.SubMenu?.FindItem(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public IMenuItem Add(string title) { return Add(0, 0, 0, title); }

        public IMenuItem Add(int titleRes) { return Add(0, 0, 0, titleRes); }

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes)
        {
            return Add(groupId, itemId, order, Context.GetString(titleRes));
        }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(groupId, itemId, order, title);
            items.Add(item);
            return item;
        }

        public ISubMenu AddSubMenu(int groupId, int itemId, int order, int titleRes)
        {
            return AddSubMenu(groupId, itemId, order, Context.GetString(titleRes));
        }

        public ISubMenu AddSubMenu(int groupId, int itemId, int order, string title)
        {
            var item = (MenuItemImpl)Add(groupId, itemId, order, title);
            var sub = new SubMenuBuilder(Context, item);
            item.SubMenu = sub;
            return sub;
        }

        public void SetGroupVisible(int group, bool visible)
        {
            foreach (var item in items.Where(i => i.GroupId == group))
                item.SetVisible(visible);
        }

        public void Clear() { items.Clear(); }
    }

    public partial class SubMenuBuilder : MenuBuilder, ISubMenu
    {
        public SubMenuBuilder(Context context, IMenuItem item)
            : base(context)
        {
            Item = item;
        }

        public IMenuItem Item { get; private set; }

        public ISubMenu SetIcon(int iconRes)
        {
            Item.SetIcon(iconRes);
            return this;
        }
    }

    public partial class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        public MenuItemImpl(int groupId, int itemId, int order, string title)
        {
            GroupId = groupId;
            ItemId = itemId;
            Order = order;
            TitleFormatted = title;
        }

        public int ItemId { get; private set; }
        public int GroupId { get; private set; }
        public int Order { get; private set; }
        public string TitleFormatted { get; private set; }
        public int IconResource { get; private set; }
        public bool IsEnabled { get; private set; } = true;
        public bool IsVisible { get; private set; } = true;
        public View ActionView { get; private set; }
        public ISubMenu SubMenu { get; internal set; }
        public ShowAsAction ShowAsAction { get; private set; }

        public IMenuItem SetIcon(int iconRes) { IconResource = iconRes; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }
        public void SetShowAsAction(ShowAsAction actionEnum) { ShowAsAction = actionEnum; }
    }

    public partial class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }
    }

    /// <summary>
    /// A contextual action bar: the callback fills its menu when it starts and hears of the item
    /// chosen and of its end.
    /// </summary>
    public partial class ActionMode : Java.Lang.Object
    {
        readonly ICallback callback;

        public ActionMode(Context context, ICallback callback)
        {
            this.callback = callback;
            Menu = new MenuBuilder(context);
        }

        public MenuBuilder Menu { get; private set; }

        public bool IsFinished { get; private set; }

        /// <summary>Starts the mode; false when the callback refuses it.</summary>
        internal bool Start()
        {
            if (!callback.OnCreateActionMode(this, Menu))
                return false;
            callback.OnPrepareActionMode(this, Menu);
            return true;
        }

        /// <summary>The user taps an item of the mode's bar.</summary>
        public bool ClickItem(int itemId)
        {
            var item = Menu.FindItem(itemId);
            return item != null && callback.OnActionItemClicked(this, item);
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
}
