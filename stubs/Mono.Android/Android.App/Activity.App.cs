// The part of the android.app.Activity stand-in that the app (005) calls beyond 002: the window and
// its features, the framework action bar, the options menu and action modes. The device builds
// the options menu through BuildOptionsMenu and chooses an item through SelectMenuItem, in
// Android's order: the activity first, then its fragments.
using System;
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        Window window;
        ActionBar actionBar;
        MenuInflater menuInflater;

        public Window Window
        {
            get { return window ?? (window = new Window()); }
        }

        /// <summary>The framework action bar (API 11), for activities without the support one.</summary>
        public virtual ActionBar ActionBar
        {
            get { return actionBar ?? (actionBar = new ActionBar(this)); }
        }

        public MenuInflater MenuInflater
        {
            get { return menuInflater ?? (menuInflater = new MenuInflater(this)); }
        }

        /// <summary>Whether the title bar's spinner is showing.</summary>
        public bool IsProgressBarIndeterminateVisible { get; private set; }

        /// <summary>The options menu as last built; null before the first build.</summary>
        public MenuBuilder OptionsMenu { get; private set; }

        /// <summary>The contextual action bar while one is showing.</summary>
        public ActionMode CurrentActionMode { get; private set; }

        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            return Window.RequestFeature(featureId);
        }

        public void SetProgressBarIndeterminateVisibility(bool visible)
        {
            IsProgressBarIndeterminateVisible = visible;
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnPrepareOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        /// <summary>The menu is built again, as Android does on the next showing.</summary>
        public virtual void InvalidateOptionsMenu()
        {
            if (OptionsMenu != null)
                BuildOptionsMenu();
        }

        /// <summary>Builds the options menu: the activity's items, then its fragments'.</summary>
        public MenuBuilder BuildOptionsMenu()
        {
            var menu = new MenuBuilder(this);
            OnCreateOptionsMenu(menu);
            DispatchCreateOptionsMenu(menu);
            OnPrepareOptionsMenu(menu);
            OptionsMenu = menu;
            return menu;
        }

        /// <summary>The user chooses an options-menu item (by id); false when nobody handled it.</summary>
        public bool SelectMenuItem(int itemId)
        {
            var item = (OptionsMenu ?? BuildOptionsMenu()).FindItem(itemId);
            if (item == null || !item.IsEnabled)
                return false;
            return OnOptionsItemSelected(item) || DispatchOptionsItemSelected(item);
        }

        /// <summary>Hook for activities that host fragments with menus.</summary>
        internal virtual void DispatchCreateOptionsMenu(IMenu menu)
        {
        }

        internal virtual bool DispatchOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public ActionMode StartActionMode(ActionMode.ICallback callback)
        {
            if (CurrentActionMode != null)
                CurrentActionMode.Finish();
            var mode = new ActionMode(this, callback);
            if (!mode.Start())
                return null;
            CurrentActionMode = mode;
            return mode;
        }
    }

    public enum ActionBarNavigationMode
    {
        Standard = 0,
        List = 1,
        Tabs = 2,
    }

    /// <summary>
    /// Stand-in for the framework action bar: its display options and tabs. Only the support action
    /// bar (Android.Support.V7.App) runs tab listeners in this app.
    /// </summary>
    public partial class ActionBar : Java.Lang.Object
    {
        public ActionBar(Activity activity)
        {
            Activity = activity;
        }

        public Activity Activity { get; private set; }

        public bool DisplayHomeAsUpEnabled { get; private set; }

        public string Title { get; set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            DisplayHomeAsUpEnabled = showHomeAsUp;
        }

        public partial class Tab : Java.Lang.Object
        {
            public Java.Lang.Object Tag { get; set; }

            public string Text { get; set; }
        }
    }
}
