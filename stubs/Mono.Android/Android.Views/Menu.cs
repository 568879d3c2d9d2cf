// Stand-in for android.view.Menu, MenuItem, SubMenu and MenuInflater: the options menu an
// activity and its fragments build (OnCreateOptionsMenu) and the user picks from (the device calls
// OnOptionsItemSelected). Items keep their group, id, order, title, icon and flags.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public partial interface IMenu : IJavaObject
    {
        IMenuItem Add(string title);
        IMenuItem Add(int titleRes);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        ISubMenu AddSubMenu(string title);
        ISubMenu AddSubMenu(int titleRes);
        ISubMenu AddSubMenu(int groupId, int itemId, int order, string title);
        ISubMenu AddSubMenu(int groupId, int itemId, int order, int titleRes);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        void Clear();
        void RemoveItem(int id);
        void RemoveGroup(int groupId);
        void SetGroupVisible(int group, bool visible);
        void SetGroupEnabled(int group, bool enabled);
        bool HasVisibleItems { get; }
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
        string Title { get; }
        int Icon { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool HasSubMenu { get; }
        ISubMenu SubMenu { get; }
        View ActionView { get; }
        ShowAsAction ShowAsAction { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(int titleRes);
        IMenuItem SetIcon(int iconRes);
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

    /// <summary>A menu: its items in the order Android shows them (by order, then as added).</summary>
    public partial class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();
        readonly Context context;

        public Menu(Context context)
        {
            this.context = context;
        }

        /// <summary>The items in display order.</summary>
        public IList<IMenuItem> Items
        {
            get { return items.OrderBy(i => i.Order).Cast<IMenuItem>().ToList(); }
        }

        string Text(int titleRes)
        {
            return (context ?? Android.App.Application.Context).GetString(titleRes);
        }

        MenuItem Insert(MenuItem item)
        {
            items.Add(item);
            return item;
        }

        public IMenuItem Add(string title) { return Add(0, 0, 0, title); }
        public IMenuItem Add(int titleRes) { return Add(0, 0, 0, Text(titleRes)); }
        public IMenuItem Add(int groupId, int itemId, int order, int titleRes) { return Add(groupId, itemId, order, Text(titleRes)); }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            return Insert(new MenuItem(this, groupId, itemId, order, title));
        }

        public ISubMenu AddSubMenu(string title) { return AddSubMenu(0, 0, 0, title); }
        public ISubMenu AddSubMenu(int titleRes) { return AddSubMenu(0, 0, 0, Text(titleRes)); }
        public ISubMenu AddSubMenu(int groupId, int itemId, int order, int titleRes) { return AddSubMenu(groupId, itemId, order, Text(titleRes)); }

        public ISubMenu AddSubMenu(int groupId, int itemId, int order, string title)
        {
            var item = Insert(new MenuItem(this, groupId, itemId, order, title));
            item.Sub = new SubMenu(context, item);
            return item.Sub;
        }

        /// <summary>The item with that id, here or in a submenu, or null.</summary>
        public IMenuItem FindItem(int id)
        {
            foreach (var item in items)
            {
                if (item.ItemId == id)
                    return item;
                var inner = item.Sub?.FindItem(id);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        public IMenuItem GetItem(int index)
        {
            return Items[index];
        }

        public int Size()
        {
            return items.Count;
        }

        public void Clear()
        {
            items.Clear();
        }

        public void RemoveItem(int id)
        {
            items.RemoveAll(i => i.ItemId == id);
        }

        public void RemoveGroup(int groupId)
        {
            items.RemoveAll(i => i.GroupId == groupId);
        }

        public void SetGroupVisible(int group, bool visible)
        {
            foreach (var item in items.Where(i => i.GroupId == group))
                item.SetVisible(visible);
        }

        public void SetGroupEnabled(int group, bool enabled)
        {
            foreach (var item in items.Where(i => i.GroupId == group))
                item.SetEnabled(enabled);
        }

        public bool HasVisibleItems
        {
            get { return items.Any(i => i.IsVisible); }
        }
    }

    public partial class SubMenu : Menu, ISubMenu
    {
        public SubMenu(Context context, IMenuItem item)
            : base(context)
        {
            Item = item;
        }

        public IMenuItem Item { get; }

        public string HeaderTitle { get; private set; }

        public ISubMenu SetIcon(int iconRes)
        {
            Item.SetIcon(iconRes);
            return this;
        }

        public ISubMenu SetHeaderTitle(string title)
        {
            HeaderTitle = title;
            return this;
        }
    }

    public partial class MenuItem : Java.Lang.Object, IMenuItem
    {
        readonly Menu menu;

        public MenuItem(Menu menu, int groupId, int itemId, int order, string title)
        {
            this.menu = menu;
            GroupId = groupId;
            ItemId = itemId;
            Order = order;
            Title = title;
        }

        internal SubMenu Sub;

        public int ItemId { get; }
        public int GroupId { get; }
        public int Order { get; }
        public string Title { get; private set; }
        public int Icon { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public View ActionView { get; private set; }
        public ShowAsAction ShowAsAction { get; private set; }

        public bool HasSubMenu
        {
            get { return Sub != null; }
        }

        public ISubMenu SubMenu
        {
            get { return Sub; }
        }

        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public IMenuItem SetTitle(int titleRes) { Title = Android.App.Application.Context.GetString(titleRes); return this; }
        public IMenuItem SetIcon(int iconRes) { Icon = iconRes; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }

        public void SetShowAsAction(ShowAsAction actionEnum)
        {
            ShowAsAction = actionEnum;
        }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>Builds menus from menu resources (Resources/menu/*.xml: item elements with id and title).</summary>
    public partial class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        public MenuInflater(Context context)
        {
            this.context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var root = Android.Headless.Device.ResourceXml(menuRes) ?? throw new InflateException("Menu resource #0x" + menuRes.ToString("x") + " is not on the device");
            var android = System.Xml.Linq.XNamespace.Get("http://schemas.android.com/apk/res/android");
            foreach (var item in root.Elements("item"))
            {
                var id = Android.Headless.Device.IdOfReference((string)item.Attribute(android + "id"));
                var order = (int?)item.Attribute(android + "orderInCategory") ?? 0;
                menu.Add(0, id, order, Android.Headless.Device.ResolveText(context, (string)item.Attribute(android + "title")));
            }
        }
    }
}
