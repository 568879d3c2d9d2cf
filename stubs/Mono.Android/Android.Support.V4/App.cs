// Stand-in for the support library v4 fragments (Android.Support.V4.App): Fragment, ListFragment,
// FragmentActivity with its SupportFragmentManager, and transactions. A commit runs on the UI
// thread through the same lifecycle as the framework fragments (Android.App/Fragment.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public partial class Fragment : Java.Lang.Object
    {
        public Fragment()
        {
        }

        protected Fragment(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public Bundle Arguments { get; set; }

        public FragmentActivity Activity { get; internal set; }

        public View View { get; internal set; }

        public string Tag { get; internal set; }

        public int Id { get; internal set; }

        public bool HasOptionsMenu { get; set; }

        public bool IsAdded
        {
            get { return Activity != null; }
        }

        public bool IsVisible
        {
            // Android also requires the fragment not to be hidden and its view to be attached to a
            // window and visible, but this stub only checks that the fragment is added and has a
            // view.
            get { return IsAdded && View != null; }
        }

        public Android.Content.Res.Resources Resources
        {
            // A detached fragment throws a null-reference error here, and so do StartActivity and
            // StartActivityForResult, whereas the support library throws IllegalStateException for
            // a fragment not attached to an activity. GetString instead falls back to the
            // application context.
            get { return Activity.Resources; }
        }

        public void SetHasOptionsMenu(bool hasMenu)
        {
            if (HasOptionsMenu == hasMenu)
                return;
            HasOptionsMenu = hasMenu;
            if (Activity != null && Activity.State == Android.App.ActivityState.Resumed)
                Activity.InvalidateOptionsMenu();
        }

        public string GetString(int resId)
        {
            return (Activity ?? Android.App.Application.Context).GetString(resId);
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        /// <summary>Starts an activity whose result comes back to this fragment's OnActivityResult.</summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Activity.StartActivityForResult(intent, requestCode, this);
        }

        public virtual void OnAttach(Android.App.Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        /// <summary>Whether OnResume ran and OnPause has not run since.</summary>
        public bool IsResumed { get; internal set; }

        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }

        /// <summary>
        /// Every step up to OnResume runs within this call, whatever state the activity is in, and
        /// savedInstanceState is always null. Android moves an added fragment only as far as its
        /// activity's state allows.
        /// </summary>
        internal virtual void PerformAdd(FragmentActivity activity, ViewGroup container)
        {
            Activity = activity;
            OnAttach(activity);
            OnCreate(null);
            View = OnCreateView(activity.LayoutInflater, container, null);
            if (View != null)
            {
                container?.AddView(View);
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
            OnStart();
            OnResume();
            IsResumed = true;
        }

        internal virtual void PerformRemove()
        {
            if (IsResumed)
                OnPause();
            IsResumed = false;
            OnStop();
            if (View != null)
            {
                OnDestroyView();
                (View.Parent as ViewGroup)?.RemoveView(View);
                View = null;
            }
            OnDestroy();
            OnDetach();
            Activity = null;
        }
    }

    /// <summary>A fragment showing a list; the list view is made for it unless OnCreateView gives one.</summary>
    public partial class ListFragment : Fragment
    {
        ListView list;
        IListAdapter adapter;

        public ListFragment()
        {
        }

        protected ListFragment(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public ListView ListView
        {
            get { return list; }
        }

        public IListAdapter ListAdapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                if (list != null)
                    list.Adapter = value;
            }
        }

        /// <summary>Whether the list (true) or the progress indicator (false) is shown.</summary>
        public bool ListShown { get; private set; } = true;

        public string EmptyText { get; private set; }

        /// <summary>
        /// This stub only changes the list's visibility, since it has no progress view; Android's
        /// ListFragment shows its progress indicator and throws IllegalStateException for a custom
        /// content view.
        /// </summary>
        public void SetListShown(bool shown)
        {
            ListShown = shown;
            if (list != null)
                list.Visibility = shown ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetEmptyText(string text)
        {
            EmptyText = text;
            if (list != null)
                list.EmptyView = new TextView(list.Context) { Id = Android.Resource.Id.Empty, Text = text };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new ListView(inflater.Context) { Id = Android.Resource.Id.List };
        }

        public virtual void OnListItemClick(ListView l, View v, int position, long id)
        {
        }

        internal override void PerformAdd(FragmentActivity activity, ViewGroup container)
        {
            Activity = activity;
            OnAttach(activity);
            OnCreate(null);
            View = OnCreateView(activity.LayoutInflater, container, null);
            list = View as ListView ?? View?.FindViewById(Android.Resource.Id.List) as ListView;
            if (list != null)
            {
                list.ItemClick += (s, e) => OnListItemClick(list, e.View, e.Position, e.Id);
                if (adapter != null)
                    list.Adapter = adapter;
            }
            if (View != null)
            {
                container?.AddView(View);
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
            OnStart();
            OnResume();
            IsResumed = true;
        }
    }

    public partial class FragmentActivity : Android.App.Activity
    {
        FragmentManager supportFragmentManager;

        public FragmentActivity()
        {
        }

        protected FragmentActivity(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public FragmentManager SupportFragmentManager
        {
            get { return supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this)); }
        }

        protected virtual void OnResumeFragments()
        {
        }

        internal override void DispatchResumeFragments()
        {
            // The activity's fragments resume and pause with it; one added while the activity was
            // being created had its OnResume when it was added.
            foreach (var fragment in SupportFragmentManager.Fragments.Where(f => !f.IsResumed))
            {
                fragment.IsResumed = true;
                fragment.OnResume();
            }
            OnResumeFragments();
        }

        internal override void DispatchPauseFragments()
        {
            foreach (var fragment in SupportFragmentManager.Fragments.Where(f => f.IsResumed))
            {
                fragment.IsResumed = false;
                fragment.OnPause();
            }
        }

        /// <summary>The activity's fragments go with it: their views, then themselves.</summary>
        internal override void DispatchDestroyFragments()
        {
            foreach (var fragment in SupportFragmentManager.Fragments)
                SupportFragmentManager.Remove(fragment);
        }

        readonly Dictionary<int, Fragment> resultFragments = new Dictionary<int, Fragment>();

        internal void StartActivityForResult(Intent intent, int requestCode, Fragment fragment)
        {
            resultFragments[requestCode] = fragment;
            StartActivityForResult(intent, requestCode);
        }

        /// <summary>A result asked for by a fragment goes to that fragment.</summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            // Fragment results are keyed by the bare request code in this stub, so any code is
            // accepted; the support library packs the fragment's index into the upper 16 bits and
            // throws for a code beyond the lower 16.
            if (resultFragments.TryGetValue(requestCode, out var fragment))
            {
                resultFragments.Remove(requestCode);
                fragment.OnActivityResult(requestCode, (int)resultCode, data);
            }
        }
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly List<Fragment> added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        public IList<Fragment> Fragments
        {
            get { return added.ToList(); }
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return added.LastOrDefault(f => f.Tag == tag);
        }

        public Fragment FindFragmentById(int id)
        {
            return added.LastOrDefault(f => f.Id == id);
        }

        internal void Run(List<Action<FragmentManager>> operations)
        {
            activity.RunOnUiThread(() => { foreach (var op in operations) op(this); });
        }

        internal void Add(int containerId, Fragment fragment, string tag)
        {
            // This stub skips a fragment that is already added, whereas the support library throws
            // IllegalStateException.
            if (added.Contains(fragment))
                return;
            fragment.Id = containerId;
            fragment.Tag = tag;
            added.Add(fragment);
            // If the container id finds no ViewGroup, the container is null and the view is not
            // placed, whereas the support library throws IllegalArgumentException.
            fragment.PerformAdd(activity, containerId == 0 ? null : activity.FindViewById(containerId) as ViewGroup);
            if (fragment.HasOptionsMenu && activity.State == Android.App.ActivityState.Resumed)
                activity.InvalidateOptionsMenu();
        }

        internal void Remove(Fragment fragment)
        {
            if (!added.Remove(fragment))
                return;
            var hadMenu = fragment.HasOptionsMenu;
            fragment.PerformRemove();
            if (hadMenu && activity.State == Android.App.ActivityState.Resumed)
                activity.InvalidateOptionsMenu();
        }

        internal void Replace(int containerId, Fragment fragment, string tag)
        {
            foreach (var old in added.Where(f => f.Id == containerId && f != fragment).ToList())
                Remove(old);
            Add(containerId, fragment, tag);
        }
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action<FragmentManager>> operations = new List<Action<FragmentManager>>();
        bool committed;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(Fragment fragment, string tag) { operations.Add(m => m.Add(0, fragment, tag)); return this; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment) { operations.Add(m => m.Add(containerViewId, fragment, null)); return this; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { operations.Add(m => m.Add(containerViewId, fragment, tag)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { operations.Add(m => m.Replace(containerViewId, fragment, null)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { operations.Add(m => m.Replace(containerViewId, fragment, tag)); return this; }
        public FragmentTransaction Remove(Fragment fragment) { operations.Add(m => m.Remove(fragment)); return this; }
        /// <summary>
        /// This stub ignores both the name and the request, so no transaction is ever put on a back
        /// stack or popped.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { return this; }

        public int Commit()
        {
            if (committed)
                throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            manager.Run(operations);
            // This stub always returns 0, whereas Android returns the back stack entry's id, or a
            // negative number without AddToBackStack. There is no check for a commit after the
            // activity saved its state, so CommitAllowingStateLoss behaves the same.
            return 0;
        }

        public int CommitAllowingStateLoss()
        {
            return Commit();
        }
    }
}

namespace Android.Support.V4.View
{
    /// <summary>A pager: shows one page of its adapter at a time and tells its listener when the page changes.</summary>
    public partial class ViewPager : ViewGroup
    {
        IOnPageChangeListener pageChangeListener;
        PagerAdapter adapter;
        Java.Lang.Object page;
        int pagePosition = -1;
        int currentItem;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>The adapter; the current page is asked of it at once.</summary>
        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                DropPage();
                if (adapter != null)
                    adapter.DataSetChanged -= OnDataSetChanged;
                adapter = value;
                if (adapter != null)
                    adapter.DataSetChanged += OnDataSetChanged;
                currentItem = 0;
                ShowPage();
            }
        }

        public int CurrentItem
        {
            get { return currentItem; }
            set { SetCurrentItem(value, true); }
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener)
        {
            pageChangeListener = listener;
        }

        /// <summary>Moves to the page (kept within the adapter's pages) and tells the listener.</summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter != null)
                item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            if (item == currentItem && page != null)
                return;
            currentItem = item;
            DropPage();
            ShowPage();
            pageChangeListener?.OnPageSelected(item);
        }

        void OnDataSetChanged(object sender, EventArgs e)
        {
            if (page != null && adapter.GetItemPosition(page) == PagerAdapter.PositionUnchanged)
                return;
            DropPage();
            ShowPage();
        }

        void DropPage()
        {
            if (page != null && adapter != null)
                adapter.DestroyItem(this, pagePosition, page);
            page = null;
            pagePosition = -1;
        }

        void ShowPage()
        {
            if (adapter == null || currentItem >= adapter.Count)
                return;
            // Only the current page is made here, and StartUpdate, FinishUpdate and SetPrimaryItem
            // are never called; Android's pager also keeps the neighbouring pages within its
            // offscreen limit.
            page = adapter.InstantiateItem(this, currentItem);
            pagePosition = currentItem;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // This stub's pager takes every touch, whereas Android's intercepts only once a drag
            // starts.
            return true;
        }

        public partial interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        public partial class SimpleOnPageChangeListener : Java.Lang.Object, IOnPageChangeListener
        {
            public virtual void OnPageScrollStateChanged(int state) { }
            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public virtual void OnPageSelected(int position) { }
        }
    }

    /// <summary>The pages of a ViewPager: it asks for the page on show and gives back the one it leaves.</summary>
    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new Java.Lang.RuntimeException("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new Java.Lang.RuntimeException("Required method destroyItem was not overridden");
        }

        public virtual int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionUnchanged;
        }

        public event EventHandler DataSetChanged;

        public virtual void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
