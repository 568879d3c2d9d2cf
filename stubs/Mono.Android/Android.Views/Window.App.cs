// Stand-in for android.view.Window, its feature and flag values, GravityFlags and
// ViewTreeObserver as the app calls them: plain state the app sets and the device can read.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Views
{
    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        Progress = 2,
        LeftIcon = 3,
        RightIcon = 4,
        IndeterminateProgress = 5,
        ContextMenu = 6,
        CustomTitle = 7,
        ActionBar = 8,
        ActionBarOverlay = 9,
        ActionModeOverlay = 10,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 0x80,
        Fullscreen = 0x400,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Top = 48,
        Bottom = 80,
        Center = 17,
        FillHorizontal = 7,
        FillVertical = 112,
        Fill = 119,
        Start = 8388611,
        End = 8388613,
    }

    public partial class Window : Java.Lang.Object
    {
        readonly HashSet<WindowFeatures> features = new HashSet<WindowFeatures>();

        public WindowManagerFlags Flags { get; private set; }

        public bool HasFeature(WindowFeatures feature)
        {
            return features.Contains(feature);
        }

        public bool RequestFeature(WindowFeatures feature)
        {
            features.Add(feature);
            return true;
        }

        public void AddFlags(WindowManagerFlags flags)
        {
            Flags |= flags;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            Flags &= ~flags;
        }
    }

    /// <summary>
    /// Global-layout listeners of a view tree; the device calls DispatchOnGlobalLayout after a
    /// layout pass.
    /// </summary>
    public partial class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> listeners = new List<IOnGlobalLayoutListener>();

        public bool IsAlive
        {
            get { return true; }
        }

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            listeners.Add(listener);
        }

        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            listeners.Remove(listener);
        }

        /// <summary>The name of RemoveOnGlobalLayoutListener before API 16.</summary>
        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener listener)
        {
            RemoveOnGlobalLayoutListener(listener);
        }

        public void DispatchOnGlobalLayout()
        {
            foreach (var listener in listeners.ToArray())
                listener.OnGlobalLayout();
        }

        public partial interface IOnGlobalLayoutListener : IJavaObject
        {
            void OnGlobalLayout();
        }
    }

    public partial class View
    {
        ViewTreeObserver viewTreeObserver;

        /// <summary>One observer per view tree: the root view's.</summary>
        public ViewTreeObserver ViewTreeObserver
        {
            get
            {
                var root = RootView;
                if (root != this)
                    return root.ViewTreeObserver;
                return viewTreeObserver ?? (viewTreeObserver = new ViewTreeObserver());
            }
        }
    }
}
