// Stand-in for android.app.Fragment, DialogFragment, FragmentManager and FragmentTransaction
// (the framework fragments 002 uses). A commit runs on the UI thread: added fragments go through
// OnAttach, OnCreate, OnCreateView (the view goes into its container), OnActivityCreated,
// OnStart, OnResume; removed ones back out through OnPause ... OnDetach. A DialogFragment shows
// the dialog from OnCreateDialog and dismisses it when removed.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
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

        public Activity Activity { get; internal set; }

        public View View { get; internal set; }

        public string Tag { get; internal set; }

        public int Id { get; internal set; }

        public bool IsAdded
        {
            get { return Activity != null; }
        }

        public bool IsVisible
        {
            get { return IsAdded && View != null; }
        }

        /// <summary>
        /// When the fragment is not attached, Activity is null and this throws a
        /// NullReferenceException in this stub, unlike Android, which throws an
        /// IllegalStateException saying the fragment is not attached.
        /// </summary>
        public Android.Content.Res.Resources Resources
        {
            get { return Activity.Resources; }
        }

        public string GetString(int resId)
        {
            return (Activity ?? Application.Context).GetString(resId);
        }

        public virtual void OnAttach(Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }

        internal virtual void PerformAdd(Activity activity, ViewGroup container)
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
        }

        internal virtual void PerformRemove()
        {
            OnPause();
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

    public partial class DialogFragment : Fragment
    {
        public DialogFragment()
        {
        }

        protected DialogFragment(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public Dialog Dialog { get; private set; }

        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        public void Show(FragmentTransaction transaction, string tag)
        {
            transaction.Add(this, tag).Commit();
        }

        public void Show(FragmentManager manager, string tag)
        {
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public void Dismiss()
        {
            Activity?.FragmentManager.BeginTransaction().Remove(this).Commit();
        }

        /// <summary>
        /// In this stub OnCreateDialog runs only after OnResume, and the view from OnCreateView is
        /// not put into the dialog. Android creates the dialog before OnCreateView, makes that view
        /// the dialog's content and shows the dialog in OnStart.
        /// </summary>
        internal override void PerformAdd(Activity activity, ViewGroup container)
        {
            base.PerformAdd(activity, null);
            Dialog = OnCreateDialog(null);
            Dialog?.Show();
        }

        internal override void PerformRemove()
        {
            Dialog?.Dismiss();
            Dialog = null;
            base.PerformRemove();
        }
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<Fragment> added = new List<Fragment>();

        internal FragmentManager(Activity activity)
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
            if (added.Contains(fragment))
                return;
            fragment.Id = containerId;
            fragment.Tag = tag;
            added.Add(fragment);
            fragment.PerformAdd(activity, containerId == 0 ? null : activity.FindViewById(containerId) as ViewGroup);
        }

        internal void Remove(Fragment fragment)
        {
            if (!added.Remove(fragment))
                return;
            fragment.PerformRemove();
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
        /// Does nothing in this stub, unlike Android, which records the transaction so that Back
        /// reverses it.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { return this; }
        public FragmentTransaction SetTransition(int transit) { return this; }

        /// <summary>Runs the operations on the UI thread (later when called from elsewhere).</summary>
        public int Commit()
        {
            if (committed)
                throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            manager.Run(operations);
            return 0;
        }

        public int CommitAllowingStateLoss()
        {
            return Commit();
        }
    }
}
