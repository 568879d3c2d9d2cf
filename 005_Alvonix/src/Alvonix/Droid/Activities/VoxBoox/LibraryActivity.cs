/*
 * Lets the user browse the LibriVox library in three tabs: saved books, search and authors.
 * OnCreate both starts and binds LibrivoxService, so the service runs as a started service, not
 * only while bound. Tabs are added only once the binding connects, and each tab selection swaps a
 * fresh fragment into FragmentHolder. ServiceBinder is null until OnServiceConnected runs.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using ActionBar = Android.Support.V7.App.ActionBar;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

using Eltadex.Xamarin.Services;
using Alvonix.Droid.Services.LibriVox;
using Alvonix.Droid.Adapters;
using Alvonix.Droid.Fragments.VoxBoox;

namespace Alvonix.Droid.Activities.VoxBoox
{
    [Activity(Label = "VoxBoox (BETA)", Icon = "@drawable/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LibraryActivity : BaseActivity, ActionBar.ITabListener, IServiceConnection
    {
        public Binder<LibrivoxService> ServiceBinder { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.NavigationMode = (int)ActionBarNavigationMode.Tabs;
            SetContentView(Resource.Layout.LibraryLayout);

			// Starting the service as well as binding keeps it running after this activity
			// unbinds.
			using(var i = new Intent(this, typeof(LibrivoxService)))
			StartService (i);

            using (var intent = new Intent(this, typeof(LibrivoxService)))
                this.BindService(intent, this, Bind.AutoCreate);
        }

        protected override void OnDestroy()
        {
            // BaseActivity cleanup (banner teardown, hiding loading) runs first, then the unbind,
            // whose exceptions are ignored.
            base.OnDestroy();

            try
            {
                UnbindService(this);
            }
            catch { }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Defers entirely to BaseActivity, which sends Home to ProjectsActivity.
            return base.OnOptionsItemSelected(item);
        }

        #region IServiceConnection implementation

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            ServiceBinder = (Binder<LibrivoxService>)service;

            // Guard so that a repeated connection does not add a second set of tabs.
            if (SupportActionBar.TabCount > 0)
                return;

            // Each tag stores a TabTypes value as an int for OnTabSelected to cast back.
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag((int)TabTypes.SavedBooks).SetText(GetString(Resource.String.tab_saved)).SetTabListener(this));
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag((int)TabTypes.Search).SetText(GetString(Resource.String.tab_search)).SetTabListener(this));
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetTag((int)TabTypes.AuthorsLibrary).SetText(GetString(Resource.String.tab_authors)).SetTabListener(this));
        }

        public void OnServiceDisconnected(ComponentName name)
        {
        }

        #endregion

        #region ITabListener implementation

        public void OnTabReselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        public void OnTabSelected(ActionBar.Tab tab, FragmentTransaction tr)
        {
            // Every selection creates a new fragment instance; none is cached between tab
            // switches.
            var tabType = (TabTypes)(int)tab.Tag;

            switch (tabType)
            {
                case TabTypes.SavedBooks:
                    tr.Replace(Resource.Id.FragmentHolder, new SavedBooksFargment());
                    break;
                case TabTypes.Search:
                    tr.Replace(Resource.Id.FragmentHolder, new SearchFragment());
                    break;
                case TabTypes.AuthorsLibrary:
                    tr.Replace(Resource.Id.FragmentHolder, new AuthorsFragment());
                    break;
            }
        }

        public void OnTabUnselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        #endregion
    }
}
