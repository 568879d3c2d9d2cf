// Stand-in for the support library v7 action bar (android.support.v7.app.ActionBarActivity and
// ActionBar) as the app calls it: display options, a custom view, a title and navigation tabs.
// Selecting a tab runs the tab listeners with one support fragment transaction, committed after
// them, as the support library does.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;

namespace Android.Support.V7.App
{
    public partial class ActionBarActivity : FragmentActivity
    {
        ActionBar supportActionBar;

        public ActionBarActivity()
        {
        }

        protected ActionBarActivity(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public ActionBar SupportActionBar
        {
            get { return supportActionBar ?? (supportActionBar = new ActionBar(this)); }
        }

        public void SetSupportProgressBarIndeterminateVisibility(bool visible)
        {
            SetProgressBarIndeterminateVisibility(visible);
        }
    }

    public partial class ActionBar : Java.Lang.Object
    {
        public const int NavigationModeStandard = 0;
        public const int NavigationModeList = 1;
        public const int NavigationModeTabs = 2;

        readonly ActionBarActivity activity;
        readonly List<Tab> tabs = new List<Tab>();

        public ActionBar(ActionBarActivity activity)
        {
            this.activity = activity;
        }

        public int NavigationMode { get; set; }

        public string Title { get; set; }

        public bool DisplayHomeAsUpEnabled { get; private set; }

        public bool DisplayShowTitleEnabled { get; private set; } = true;

        public bool DisplayShowCustomEnabled { get; private set; }

        public View CustomView { get; private set; }

        public int TabCount
        {
            get { return tabs.Count; }
        }

        public Tab SelectedTab { get; private set; }

        public IList<Tab> Tabs
        {
            get { return tabs.AsReadOnly(); }
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { DisplayHomeAsUpEnabled = showHomeAsUp; }

        public void SetDisplayShowTitleEnabled(bool showTitle) { DisplayShowTitleEnabled = showTitle; }

        public void SetDisplayShowCustomEnabled(bool showCustom) { DisplayShowCustomEnabled = showCustom; }

        public void SetCustomView(View view)
        {
            CustomView = view;
        }

        public void SetCustomView(View view, LayoutParams layoutParams)
        {
            view.LayoutParameters = layoutParams;
            CustomView = view;
        }

        public Tab NewTab()
        {
            return new Tab(this);
        }

        /// <summary>The first tab added is selected, as in the support library.</summary>
        public void AddTab(Tab tab)
        {
            AddTab(tab, tabs.Count, tabs.Count == 0);
        }

        public void AddTab(Tab tab, bool setSelected)
        {
            AddTab(tab, tabs.Count, setSelected);
        }

        public void AddTab(Tab tab, int position)
        {
            AddTab(tab, position, tabs.Count == 0);
        }

        public void AddTab(Tab tab, int position, bool setSelected)
        {
            tabs.Insert(position, tab);
            if (setSelected)
                SelectTab(tab);
        }

        public Tab GetTabAt(int index)
        {
            // An out-of-range index gives null here, whereas the support library's list lookup
            // throws.
            return index >= 0 && index < tabs.Count ? tabs[index] : null;
        }

        public void RemoveAllTabs()
        {
            tabs.Clear();
            SelectedTab = null;
        }

        /// <summary>
        /// The user (or the app) selects a tab: the old tab hears it is unselected and the new one
        /// that it is selected, or that it is reselected; then their fragment changes are committed.
        /// </summary>
        public void SelectTab(Tab tab)
        {
            // This stub selects tabs whatever NavigationMode is, whereas the support library only
            // saves the position outside tab mode. The transaction is also committed when empty,
            // where the support library skips it.
            var ft = activity.SupportFragmentManager.BeginTransaction();
            if (tab == SelectedTab)
            {
                if (tab != null && tab.Listener != null)
                    tab.Listener.OnTabReselected(tab, ft);
            }
            else
            {
                var old = SelectedTab;
                SelectedTab = tab;
                if (old != null && old.Listener != null)
                    old.Listener.OnTabUnselected(old, ft);
                if (tab != null && tab.Listener != null)
                    tab.Listener.OnTabSelected(tab, ft);
            }
            ft.Commit();
        }

        public partial class Tab : Java.Lang.Object
        {
            readonly ActionBar actionBar;

            internal Tab(ActionBar actionBar)
            {
                this.actionBar = actionBar;
            }

            public Java.Lang.Object Tag { get; private set; }

            public string Text { get; private set; }

            public ITabListener Listener { get; private set; }

            public int Position
            {
                get { return actionBar.tabs.IndexOf(this); }
            }

            public Tab SetTag(Java.Lang.Object tag)
            {
                Tag = tag;
                return this;
            }

            public Tab SetText(string text)
            {
                Text = text;
                return this;
            }

            public Tab SetText(int resId)
            {
                return SetText(actionBar.activity.GetString(resId));
            }

            public Tab SetTabListener(ITabListener listener)
            {
                Listener = listener;
                return this;
            }

            public void Select()
            {
                actionBar.SelectTab(this);
            }
        }

        public partial interface ITabListener : IJavaObject
        {
            void OnTabReselected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
            void OnTabSelected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
            void OnTabUnselected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
        }

        public partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }
}
