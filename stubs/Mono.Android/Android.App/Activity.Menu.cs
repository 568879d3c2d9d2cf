// Stand-in for the options menu part of android.app.Activity: the device builds the menu once the
// activity is resumed (OnCreateOptionsMenu, then OnPrepareOptionsMenu) and again after
// InvalidateOptionsMenu; a picked item goes to OnOptionsItemSelected.
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        MenuInflater menuInflater;

        /// <summary>The options menu as last built, or null while none is shown.</summary>
        public Menu OptionsMenu { get; private set; }

        public MenuInflater MenuInflater
        {
            get { return menuInflater ?? (menuInflater = new MenuInflater(this)); }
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

        /// <summary>The menu is built again on the UI thread.</summary>
        public virtual void InvalidateOptionsMenu()
        {
            Android.OS.Looper.MainLooper.Enqueue(() =>
            {
                if (State == ActivityState.Resumed)
                    BuildOptionsMenu();
            }, 0);
        }

        /// <summary>Builds the options menu: the activity's items, then its fragments'.</summary>
        internal void BuildOptionsMenu()
        {
            var menu = new Menu(this);
            var show = DispatchCreateOptionsMenu(menu);
            if (show)
                show = OnPrepareOptionsMenu(menu);
            OptionsMenu = show ? menu : null;
        }

        internal virtual bool DispatchCreateOptionsMenu(IMenu menu)
        {
            return OnCreateOptionsMenu(menu);
        }

        /// <summary>The user picks a menu item: the activity is asked first, then its fragments.</summary>
        internal virtual bool DispatchOptionsItemSelected(IMenuItem item)
        {
            return OnOptionsItemSelected(item);
        }
    }
}
