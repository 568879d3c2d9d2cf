// Stand-in for the options menu, window and action mode parts of android.app.Activity.
using System;
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        Window window;

        public Window Window
        {
            get { return window ?? (window = new Window()); }
        }

        /// <summary>The options menu as last built (null before the first build).</summary>
        public IMenu OptionsMenu { get; private set; }

        public MenuInflater MenuInflater
        {
            get { return new MenuInflater(this); }
        }

        /// <summary>Whether the action bar's progress spinner is shown.</summary>
        public bool ProgressBarIndeterminateVisibility { get; private set; }

        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            return Window.Request(featureId);
        }

        public void SetProgressBarIndeterminateVisibility(bool visible)
        {
            ProgressBarIndeterminateVisibility = visible;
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

        /// <summary>Builds the options menu again (on the UI thread).</summary>
        public virtual void InvalidateOptionsMenu()
        {
            RunOnUiThread(() => BuildOptionsMenu());
        }

        /// <summary>Builds the options menu as Android does before showing it.</summary>
        public IMenu BuildOptionsMenu()
        {
            var menu = new Menu(this);
            var show = OnCreateOptionsMenu(menu);
            show = CreateFragmentMenus(menu) || show;
            // The stub ignores the return value. On Android, false keeps the menu from being
            // shown, and fragments' OnPrepareOptionsMenu is called as well, which this stub does
            // not do.
            OnPrepareOptionsMenu(menu);
            OptionsMenu = show ? menu : null;
            return OptionsMenu;
        }

        internal virtual bool CreateFragmentMenus(IMenu menu)
        {
            return false;
        }

        internal virtual bool FragmentsItemSelected(IMenuItem item)
        {
            return false;
        }

        /// <summary>The user chooses an item of the options menu: the activity first, then its fragments.</summary>
        public bool SelectOptionsItem(int itemId)
        {
            var item = (OptionsMenu ?? BuildOptionsMenu())?.FindItem(itemId);
            if (item == null || !item.IsEnabled)
                return false;
            return OnOptionsItemSelected(item) || FragmentsItemSelected(item);
        }

        /// <summary>The action mode on screen, or null.</summary>
        public ActionMode CurrentActionMode { get; private set; }

        public ActionMode StartActionMode(ActionMode.ICallback callback)
        {
            var mode = new ActionMode(this, callback);
            if (!mode.Start())
                return null;
            CurrentActionMode = mode;
            return mode;
        }
    }
}

namespace Android.Support.V4.App
{
    using Android.Views;

    public partial class Fragment
    {
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }
    }

    public partial class FragmentActivity
    {
        internal override bool CreateFragmentMenus(IMenu menu)
        {
            var any = false;
            foreach (var f in SupportFragmentManager.Fragments)
            {
                // The stub checks only HasOptionsMenu. Android also skips fragments that are
                // hidden or whose menu visibility is off.
                if (!f.HasOptionsMenu)
                    continue;
                f.OnCreateOptionsMenu(menu, MenuInflater);
                any = true;
            }
            return any;
        }

        internal override bool FragmentsItemSelected(IMenuItem item)
        {
            foreach (var f in SupportFragmentManager.Fragments)
                if (f.HasOptionsMenu && f.OnOptionsItemSelected(item))
                    return true;
            return false;
        }

        public void SupportInvalidateOptionsMenu()
        {
            InvalidateOptionsMenu();
        }
    }
}
