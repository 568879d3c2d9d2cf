// Stand-in for android.app.Activity: one screen. The device's activity manager
// (Android.Headless.Device) creates it and drives its lifecycle on the UI thread; its view tree
// lives under a FrameLayout with the id Android.Resource.Id.Content.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public partial class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper()
        {
        }

        protected ContextThemeWrapper(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    public partial class Activity : ContextThemeWrapper
    {
        FrameLayout content;
        FragmentManager fragmentManager;
        LayoutInflater inflater;
        string title;

        public Activity()
        {
        }

        protected Activity(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            if (Handle == IntPtr.Zero)
                SetHandle(NewHandle(), JniHandleOwnership.TransferLocalRef);
        }

        #region state the activity manager keeps

        /// <summary>The activity that started this one for a result, and its request code.</summary>
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;

        /// <summary>Where the activity is in its lifecycle.</summary>
        public ActivityState State { get; internal set; }

        #endregion

        public Intent Intent { get; set; }

        public bool IsFinishing { get; internal set; }

        public bool IsDestroyed
        {
            get { return State == ActivityState.Destroyed; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public FragmentManager FragmentManager
        {
            get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); }
        }

        public LayoutInflater LayoutInflater
        {
            get { return inflater ?? (inflater = new LayoutInflater(this)); }
        }

        /// <summary>The root of the screen's views (id Android.Resource.Id.Content).</summary>
        public FrameLayout ContentRoot
        {
            get
            {
                if (content == null)
                    content = new FrameLayout(this) { Id = Android.Resource.Id.Content };
                return content;
            }
        }

        public View CurrentFocus { get; set; }

        public Activity Parent
        {
            get { return null; }
        }

        public override Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService)
                return LayoutInflater;
            return base.GetSystemService(name);
        }

        #region views

        public virtual void SetContentView(int layoutResId)
        {
            ContentRoot.RemoveAllViews();
            LayoutInflater.Inflate(layoutResId, ContentRoot, true);
        }

        public virtual void SetContentView(View view)
        {
            ContentRoot.RemoveAllViews();
            ContentRoot.AddView(view);
        }

        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            view.LayoutParameters = @params;
            SetContentView(view);
        }

        public virtual void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            view.LayoutParameters = @params;
            ContentRoot.AddView(view);
        }

        public View FindViewById(int id)
        {
            return ContentRoot.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        #endregion

        #region calls the app makes

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.MainLooper.Enqueue(action, 0);
        }

        public virtual void Finish()
        {
            Android.Headless.Device.FinishActivity(this);
        }

        /// <summary>Finishes this activity and those below it in the same task.</summary>
        public void FinishAffinity()
        {
            Android.Headless.Device.FinishAffinity(this);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            Android.Headless.Device.StartActivity(this, intent, requestCode);
        }

        public virtual void StartActivityForResult(Type activityType, int requestCode)
        {
            StartActivityForResult(new Intent(this, activityType), requestCode);
        }

        /// <summary>The title-bar progress (0 to 10000).</summary>
        public int Progress { get; private set; }

        public void SetProgress(int progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// Does nothing in this stub, unlike Android, which plays the given enter and exit
        /// animations on the next activity transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        /// <summary>
        /// Always finishes the activity in this stub, unlike Android, which first pops the fragment
        /// back stack and finishes only when there is nothing to pop.
        /// </summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        #endregion

        #region lifecycle (the device calls these in Android's order)

        /// <summary>
        /// Overrides that skip the base call go unnoticed in this stub, unlike Android, which
        /// throws a SuperNotCalledException when an override of OnCreate, OnStart, OnResume and the
        /// other lifecycle calls does not call the base method.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnPostCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPostResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        internal void PerformCreate(Bundle state) { State = ActivityState.Created; OnCreate(state); }
        internal void PerformStart() { State = ActivityState.Started; OnStart(); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformPostCreate(Bundle state) { OnPostCreate(state); }
        internal void PerformResume() { State = ActivityState.Resumed; OnResume(); DispatchResumeFragments(); OnPostResume(); BuildOptionsMenu(); }
        internal virtual void DispatchResumeFragments() { }
        internal void PerformPause() { State = ActivityState.Paused; DispatchPauseFragments(); OnPause(); }
        internal virtual void DispatchPauseFragments() { }
        internal void PerformStop() { State = ActivityState.Stopped; OnStop(); }
        internal void PerformDestroy() { State = ActivityState.Destroyed; OnDestroy(); DispatchDestroyFragments(); }
        internal virtual void DispatchDestroyFragments() { }
        internal void PerformNewIntent(Intent intent) { OnNewIntent(intent); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

        #endregion
    }

    public enum ActivityState
    {
        Initialized,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }
}
