// Stand-in for android.app.ActionBar (the framework action bar of an Activity): its title and
// display options are kept; tabs call their listener with a fragment transaction that is
// committed afterwards, and the first tab added is selected, as on Android.
using System;
using System.Collections.Generic;
using Android.Views;

namespace Android.App
{
    public partial class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<Tab> tabs = new List<Tab>();

        internal ActionBar(Activity activity)
        {
            this.activity = activity;
        }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public ActionBarNavigationMode NavigationMode { get; set; }
        public bool DisplayHomeAsUpEnabled { get; private set; }
        public bool DisplayShowTitleEnabled { get; private set; } = true;
        public bool DisplayShowCustomEnabled { get; private set; }
        public View CustomView { get; private set; }
        public bool IsShowing { get; private set; } = true;
        public Tab SelectedTab { get; private set; }

        public int TabCount
        {
            get { return tabs.Count; }
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { DisplayHomeAsUpEnabled = showHomeAsUp; }
        public void SetDisplayShowTitleEnabled(bool showTitle) { DisplayShowTitleEnabled = showTitle; }
        public void SetDisplayShowCustomEnabled(bool showCustom) { DisplayShowCustomEnabled = showCustom; }
        public void SetCustomView(View view) { CustomView = view; }
        public void Show() { IsShowing = true; }
        public void Hide() { IsShowing = false; }

        public Tab NewTab()
        {
            return new Tab(this);
        }

        public Tab GetTabAt(int index)
        {
            return tabs[index];
        }

        public void AddTab(Tab tab)
        {
            AddTab(tab, tabs.Count == 0);
        }

        public void AddTab(Tab tab, bool setSelected)
        {
            tabs.Add(tab);
            if (setSelected)
                SelectTab(tab);
        }

        public void RemoveAllTabs()
        {
            tabs.Clear();
            SelectedTab = null;
        }

        /// <summary>The user picks a tab: the old one hears OnTabUnselected, the new one OnTabSelected (or OnTabReselected).</summary>
        public void SelectTab(Tab tab)
        {
            var ft = activity.FragmentManager.BeginTransaction();
            // This stub never checks NavigationMode, so listeners fire even outside Tabs mode. In
            // that case Android only records the tab's position and calls no listener.
            if (tab == SelectedTab)
                tab?.Listener?.OnTabReselected(tab, ft);
            else
            {
                SelectedTab?.Listener?.OnTabUnselected(SelectedTab, ft);
                SelectedTab = tab;
                tab?.Listener?.OnTabSelected(tab, ft);
            }
            ft.Commit();
        }

        public partial class Tab : Java.Lang.Object
        {
            readonly ActionBar bar;

            internal Tab(ActionBar bar)
            {
                this.bar = bar;
            }

            public string Text { get; private set; }
            public Java.Lang.Object Tag { get; private set; }
            public int Icon { get; private set; }
            public ITabListener Listener { get; private set; }

            public int Position
            {
                get { return bar.tabs.IndexOf(this); }
            }

            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetText(int resId) { Text = bar.activity.GetString(resId); return this; }
            public Tab SetTag(Java.Lang.Object tag) { Tag = tag; return this; }
            public Tab SetIcon(int resId) { Icon = resId; return this; }
            public Tab SetTabListener(ITabListener listener) { Listener = listener; return this; }

            public void Select()
            {
                bar.SelectTab(this);
            }
        }

        public partial interface ITabListener : Android.Runtime.IJavaObject
        {
            void OnTabReselected(Tab tab, FragmentTransaction ft);
            void OnTabSelected(Tab tab, FragmentTransaction ft);
            void OnTabUnselected(Tab tab, FragmentTransaction ft);
        }
    }

    public enum ActionBarNavigationMode
    {
        Standard = 0,
        List = 1,
        Tabs = 2,
    }

    public partial class Activity
    {
        ActionBar actionBar;

        public ActionBar ActionBar
        {
            // In this stub the action bar is never null. On Android, an activity whose window has
            // no action bar gets null.
            get { return actionBar ?? (actionBar = new ActionBar(this)); }
        }
    }
}
