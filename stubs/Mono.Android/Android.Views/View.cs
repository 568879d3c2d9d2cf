// Stand-in for android.view.View, ViewGroup and LayoutInflater: views keep their state (id,
// visibility, enabled, tag, size, parent and children) and raise their events when the user acts
// (PerformClick); FindViewById searches the live tree; Post runs on the UI thread.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        readonly Dictionary<int, Java.Lang.Object> tags = new Dictionary<int, Java.Lang.Object>();
        IOnClickListener clickListener;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs)
            : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyle)
            : this(context)
        {
        }

        protected View(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            if (Handle == IntPtr.Zero)
                SetHandle(NewHandle(), JniHandleOwnership.TransferLocalRef);
        }

        public Context Context { get; private set; }

        public int Id { get; set; } = -1;

        public virtual ViewStates Visibility { get; set; }

        public virtual bool Enabled { get; set; } = true;

        public bool Focusable { get; set; }

        public bool Clickable { get; set; }

        public Java.Lang.Object Tag { get; set; }

        /// <summary>The size the view was laid out with (the device's layout pass sets it).</summary>
        public int Width { get; set; }

        public int Height { get; set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public float Alpha { get; set; } = 1f;

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public IViewParent Parent { get; internal set; }

        public Android.Views.Animations.Animation Animation { get; set; }

        public ScrollbarStyles ScrollBarStyle { get; set; }

        public bool ScrollbarFadingEnabled { get; set; }

        public bool VerticalScrollBarEnabled { get; set; }

        public bool HorizontalScrollBarEnabled { get; set; }

        /// <summary>The window token: the view's own handle while it is attached to a screen.</summary>
        public IBinder WindowToken
        {
            // Android gives null until the view is attached to a window, then one token shared by
            // that window's views. Here any view with a parent gets a new Binder over its own
            // handle.
            get { return Parent != null ? new Binder(Handle, JniHandleOwnership.DoNotTransfer) : null; }
        }

        public View RootView
        {
            get
            {
                View v = this;
                while (v.Parent is View p)
                    v = p;
                return v;
            }
        }

        public Java.Lang.Object GetTag(int key)
        {
            return tags.TryGetValue(key, out var v) ? v : null;
        }

        public void SetTag(int key, Java.Lang.Object tag)
        {
            tags[key] = tag;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public float GetX() { return X; }
        public float GetY() { return Y; }
        public float X { get; set; }
        public float Y { get; set; }

        public virtual View FindViewById(int id)
        {
            // With Id left at -1, FindViewById(-1) returns this view here, while Android returns
            // null for that id.
            return id == Id ? this : null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public virtual View FindViewWithTag(Java.Lang.Object tag)
        {
            // A null tag matches any view whose Tag is null here, whereas Android returns null at
            // once for a null tag.
            return Equals(Tag, tag) ? this : null;
        }

        public bool Post(Action action)
        {
            // This is enqueued on the main looper even when the view is detached. Android holds
            // posts from a detached view until it attaches.
            Looper.MainLooper.Enqueue(action, 0);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Looper.MainLooper.Enqueue(action, delayMillis);
            return true;
        }

        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            Animation = animation;
            animation.Start();
        }

        public void ClearAnimation()
        {
            // Only drops the reference here. Android also ends an animation that is running,
            // raising its end listener.
            Animation = null;
        }

        /// <summary>
        /// Empty here, whereas Android schedules a redraw.
        /// </summary>
        public void Invalidate()
        {
        }

        public void RequestLayout()
        {
        }

        public bool RequestFocus()
        {
            return Focusable;
        }

        #region clicks

        public event EventHandler Click;

        public void SetOnClickListener(IOnClickListener listener)
        {
            // Clickable is left as it was here, whereas Android makes the view clickable when a
            // click listener is set.
            clickListener = listener;
        }

        /// <summary>The user taps the view: its listener and Click handlers run.</summary>
        public virtual bool PerformClick()
        {
            // A disabled view returns false without running anything here. Android's performClick
            // runs the listener whatever Enabled is.
            if (!Enabled)
                return false;
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return clickListener != null || Click != null;
        }

        public partial interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        #endregion
    }

    public partial interface IViewParent : IJavaObject
    {
    }

    public partial class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected ViewGroup(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public int IndexOfChild(View child)
        {
            return children.IndexOf(child);
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent.");
            // An index past the end appends here. Android throws IndexOutOfBoundsException for it,
            // and only a negative index means append.
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
            child.Parent = this;
        }

        public virtual void AddView(View child, LayoutParams @params)
        {
            child.LayoutParameters = @params;
            AddView(child);
        }

        public virtual void AddView(View child, int width, int height)
        {
            AddView(child, new LayoutParams(width, height));
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public virtual void RemoveViewAt(int index)
        {
            RemoveView(children[index]);
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public override View FindViewById(int id)
        {
            if (id == Id)
                return this;
            foreach (var child in children)
            {
                var found = child.FindViewById(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public override View FindViewWithTag(Java.Lang.Object tag)
        {
            var found = base.FindViewWithTag(tag);
            for (int i = 0; found == null && i < children.Count; i++)
                found = children[i].FindViewWithTag(tag);
            return found;
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    /// <summary>
    /// Builds view trees from layout resources. The device supplies the layouts (Layouts maps a
    /// layout id to a builder); a layout it does not know cannot be inflated, as on Android.
    /// </summary>
    public partial class LayoutInflater : Java.Lang.Object
    {
        /// <summary>Layout builders by layout id: (context, parent) → the layout's root view.</summary>
        public static readonly Dictionary<int, Func<Context, ViewGroup, View>> Layouts = new Dictionary<int, Func<Context, ViewGroup, View>>();

        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        /// <summary>Builds the layout; attached to root it returns root, else the layout's own root view.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            Func<Context, ViewGroup, View> build;
            lock (Layouts)
                Layouts.TryGetValue(resource, out build);
            if (build == null)
                throw new InflateException("Layout resource #0x" + resource.ToString("x") + " is not on the device");
            var view = build(Context, root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }
    }

    public partial class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }

    public sealed partial class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; set; }
        public float RawX { get; set; }
        public float RawY { get; set; }
        /// <summary>
        /// GetX and GetY give the raw screen coordinates here. On Android they are relative to the
        /// view that receives the event.
        /// </summary>
        public float GetX() { return RawX; }
        public float GetY() { return RawY; }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum ScrollbarStyles
    {
        InsideOverlay = 0,
        InsideInset = 16777216,
        OutsideOverlay = 33554432,
        OutsideInset = 50331648,
    }
}

namespace Android.Views.Animations
{
    /// <summary>An animation runs by the UI thread's clock: it ends Duration ms after it starts.</summary>
    public abstract partial class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;

        public long Duration { get; set; }
        public bool FillAfter { get; set; }
        public bool FillBefore { get; set; } = true;
        public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
        public int RepeatCount { get; set; }
        public long StartOffset { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        /// <summary>Starts now; AnimationEnd is raised on the UI thread once all repeats have run (never for an endless repeat).</summary>
        public void Start()
        {
            HasStarted = true;
            HasEnded = false;
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            if (RepeatCount == Infinite || RepeatCount == int.MaxValue)
                return;
            var total = StartOffset + Duration * (1L + Math.Max(0, RepeatCount));
            Android.OS.Looper.MainLooper.Enqueue(() =>
            {
                if (HasEnded)
                    return;
                HasEnded = true;
                AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
            }, total);
        }

        public void Cancel()
        {
            // Cancel raises no AnimationEnd here, and the pending end is skipped. Android's cancel
            // fires the end callback if the animation had started and not ended.
            HasEnded = true;
        }
    }

    public partial class AnimationStartEventArgs : EventArgs
    {
        public AnimationStartEventArgs(Animation animation) { Animation = animation; }
        public Animation Animation { get; }
    }

    public partial class AnimationEndEventArgs : EventArgs
    {
        public AnimationEndEventArgs(Animation animation) { Animation = animation; }
        public Animation Animation { get; }
    }

    public partial class TranslateAnimation : Animation
    {
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
        {
            FromXDelta = fromXDelta;
            ToXDelta = toXDelta;
            FromYDelta = fromYDelta;
            ToYDelta = toYDelta;
        }

        public float FromXDelta { get; }
        public float ToXDelta { get; }
        public float FromYDelta { get; }
        public float ToYDelta { get; }
    }

    public partial class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha)
        {
            FromAlpha = fromAlpha;
            ToAlpha = toAlpha;
        }

        public float FromAlpha { get; }
        public float ToAlpha { get; }
    }

    public enum RepeatMode
    {
        Restart = 1,
        Reverse = 2,
    }
}

namespace Android.Views.InputMethods
{
    /// <summary>The soft keyboard: shown for one window token at a time.</summary>
    public partial class InputMethodManager : Java.Lang.Object
    {
        public Android.OS.IBinder ShownFor { get; private set; }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            ShownFor = view.WindowToken;
            return true;
        }

        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            // The token is ignored here, so any token hides the keyboard. Android hides it only
            // when the token is that of the window the input is served for.
            var wasShown = ShownFor != null;
            ShownFor = null;
            return wasShown;
        }
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    [Flags]
    public enum ShowFlags
    {
        None = 0,
        Implicit = 1,
        Forced = 2,
    }
}
