/*
 * Draws a horizontal bar with a previous arrow, a "page / total" counter, a next arrow and a
 * settings icon. Pages are zero-based in code and shown one-based. The arrows and the page-picker
 * dialog opened from the counter all go through LocalSetPages, which checks the range against
 * TotalPages and then updates the text and notifies the page-change listener. SetCurrentPage
 * called from outside changes only the text, and the settings icon runs the action-mode callback.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using AlertDialog = Android.App.AlertDialog;
using Dialog = Android.App.Dialog;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Controls.Listeners;
using LinearLayout = Android.Widget.LinearLayout;
using IAttributeSet = Android.Util.IAttributeSet;
using JniHandleOwnership = Android.Runtime.JniHandleOwnership;
using Exception = System.Exception;
using Object = Java.Lang.Object;

namespace Alvonix.Droid.Views
{
    public class ListenNavigationView : LinearLayout
    {
        private global::Eltadex.Xamarin.Controls.Listeners.PageChange _onPageChangeListener;
        private Action _onActionModeIconClick;

        private TextView _txtPages;
        private ImageView _ivNext;
        private ImageView _ivPrev;
        private ImageView _ivViewSettings;

        /// <summary>
        /// Every constructor, including the JNI handle one, builds the child views through
        /// Initialize.
        /// </summary>
        protected ListenNavigationView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Initialize();
        }

        public ListenNavigationView(Context context)
            : base(context)
        {
            Initialize();
        }

        public ListenNavigationView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public ListenNavigationView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Zero-based index of the page shown.
        /// </summary>
        public int CurrentPage { get; private set; }

        /// <summary>
        /// Sets the range LocalSetPages accepts and the count shown in the label and dialog;
        /// setting it alone does not refresh the text.
        /// </summary>
        public int TotalPages { get; set; }

        /// <summary>
        /// Replaces any earlier listener; only LocalSetPages calls it, so SetCurrentPage does not.
        /// </summary>
        public void SetOnPageChangedListener(PageChange listener)
        {
            _onPageChangeListener = listener;
        }

        public void SetOnActionModeIconClick(Action onClick)
        {
            _onActionModeIconClick = onClick;
        }

        /// <summary>
        /// Click handlers are removed before each child view is disposed. The page-change listener
        /// is disposed here too, so it belongs to this view once set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_onPageChangeListener != null)
            {
                lock (_onPageChangeListener)
                {
                    _onPageChangeListener.Dispose();
                }
            }

            if (_ivNext != null)
            {
                lock (_ivNext)
                {
                    _ivNext.Click -= _ivNext_Click;
                    _ivNext.Dispose();
                }
            }

            if (_ivPrev != null)
            {
                lock (_ivPrev)
                {
                    _ivPrev.Click -= _ivPrev_Click;
                    _ivPrev.Dispose();
                }
            }

            if (_ivViewSettings != null)
            {
                lock (_ivViewSettings)
                {
                    _ivViewSettings.Click -= _ivViewSettings_Click;
                    _ivViewSettings.Dispose();
                }
            }

            _onActionModeIconClick = null;

            if (_txtPages != null)
            {
                lock (_txtPages)
                {
                    _txtPages.Click -= _txtPages_Click;
                    _txtPages.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Children are added in order, which fixes the layout from left to right: previous,
        /// counter, next, settings. Margins are in pixels: 10 on each side of the counter, 5 left
        /// of settings.
        /// </summary>
        private void Initialize()
        {
            this.Orientation = global::Android.Widget.Orientation.Horizontal;
            this.SetGravity(GravityFlags.CenterVertical);
            
            _ivPrev = new ImageView(Context)
            {
                LayoutParameters = new global::Android.Widget.LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            };
            _ivPrev.SetImageResource(Resource.Drawable.navigation_prev);
            _ivPrev.SetScaleType(ImageView.ScaleType.FitCenter);
            _ivPrev.Click += _ivPrev_Click;
            this.AddView(_ivPrev);

            _txtPages = new TextView(Context)
            {
                LayoutParameters =
                    new global::Android.Widget.LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                        ViewGroup.LayoutParams.WrapContent)
                    {
                        LeftMargin = 10,
                        RightMargin = 10
                    },
                Gravity = GravityFlags.Center
            };
            _txtPages.Click += _txtPages_Click;
            _txtPages.SetTextAppearance(Context, Resource.Style.NavigationPages);
            this.AddView(_txtPages);

            _ivNext = new ImageView(Context)
            {
                LayoutParameters = new global::Android.Widget.LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            };
            _ivNext.SetImageResource(Resource.Drawable.navigation_next);
            _ivNext.SetScaleType(ImageView.ScaleType.FitCenter);
            _ivNext.Click += _ivNext_Click;
            this.AddView(_ivNext);

            _ivViewSettings = new ImageView(Context)
            {
                LayoutParameters =
                    new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                    {
                        LeftMargin = 5
                    }
            };
            _ivViewSettings.SetImageResource(Resource.Drawable.settings48);
            _ivViewSettings.SetScaleType(ImageView.ScaleType.FitCenter);
            _ivViewSettings.Click += _ivViewSettings_Click;
            this.AddView(_ivViewSettings);
        }

        private void _ivPrev_Click(object sender, EventArgs e)
        {
            // On page 0 this asks for -1, which LocalSetPages rejects.
            LocalSetPages(CurrentPage - 1, TotalPages);
        }

        private void _ivNext_Click(object sender, EventArgs e)
        {
            // On the last page this asks for TotalPages, which LocalSetPages rejects.
            LocalSetPages(CurrentPage + 1, TotalPages);
        }

        private void _ivViewSettings_Click(object sender, EventArgs e)
        {
            if (_onActionModeIconClick != null)
            {
                _onActionModeIconClick();
            }
        }

        private void _txtPages_Click(object sender, EventArgs e)
        {
            // Labels run from "1" to TotalPages. The chosen value goes unchanged to LocalSetPages,
            // which treats it as a zero-based page.
            var pages = new List<string>(TotalPages);
            for (int i = 1; i <= TotalPages; i++)
            {
                pages.Add(i.ToString());
            }

            // Declared before assignment so the selection callback can close the dialog it belongs
            // to.
            AlertDialog dialog = null;
            dialog = Alert.Selection((global::Android.App.Activity) Context, "", pages.ToArray(), (p) =>
            {
                LocalSetPages(p, TotalPages);
                dialog.Dismiss();
            }, CurrentPage);
        }

        /// <summary>
        /// CurrentPage is stored at once, and the text is posted to the view's thread. The post is
        /// skipped when the Java view is already gone. For example, page 2 with 10 pages shows "3 /
        /// 10", with TotalPages read when the post runs.
        /// </summary>
        public void SetCurrentPage(int currentPage)
        {
            CurrentPage = currentPage;

            _txtPages.Post(() =>
            {
                if (_txtPages.Handle != IntPtr.Zero)
                {
                    _txtPages.Text = (currentPage + 1) + " / " + TotalPages;
                }
            });
        }
        
        private void LocalSetPages(int currentPage, int totalPages)
        {
            // Only 0 to totalPages - 1 is accepted, e.g. with 10 pages 9 passes and 10 is ignored;
            // a rejected page changes nothing and notifies no one.
            if (currentPage >= 0 && currentPage < totalPages)
            {
                SetCurrentPage(currentPage);
                if (_onPageChangeListener != null)
                    _onPageChangeListener.OnPageSelected(currentPage);
            }
        }
    }

}
