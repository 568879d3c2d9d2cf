/*
 * A ViewPager whose swiping can be switched off at run time, with an optional callback that hears
 * of each change. While paging is off, OnInterceptTouchEvent never claims a gesture, so touches
 * stay with the page content.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace Eltadex.Xamarin.Controls
{
    public class GalleryViewPager : ViewPager
    {
        protected bool isPagingEnabled = true;
        private Action<bool> _onPagingModeChanged;

        public GalleryViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public GalleryViewPager(Context context) : base(context)
        {
        }

        public GalleryViewPager(IntPtr reference, JniHandleOwnership transter) : base(reference, transter)
        {
        }

        public void SetPagingModeChangedListener(Action<bool> onPagingModeChanged)
        {
            _onPagingModeChanged = onPagingModeChanged;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // When paging is disabled this returns false without calling the base, which leaves
            // the gesture to the child views.
            return isPagingEnabled && base.OnInterceptTouchEvent(ev);
        }

        public void setPagingEnabled(bool enabled)
        {
            isPagingEnabled = enabled;
            // The listener runs on every call, even when the value stays the same.
            if (_onPagingModeChanged != null)
                _onPagingModeChanged(enabled);
        }
    }
}
