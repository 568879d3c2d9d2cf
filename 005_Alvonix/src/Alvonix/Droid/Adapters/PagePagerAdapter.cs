/*
 * Supplies ViewPager pages, one ProjectPageTextView per MobileProjectFile in the list given to the
 * constructor, with page actions sent to the given IProjectPageActions. Each created view is
 * tagged under key -100 with a new GUID string and tracked in _dicViews under that string.
 * DestroyItem uses the tag to drop the entry, and Dispose disposes whatever views are still
 * tracked. GetItemPosition returns PositionNone, so each NotifyDataSetChanged makes the pager
 * destroy and re-create all pages.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Alvonix.Droid.Objects;
using Alvonix.Droid.Objects.Interfaces;
using Objects.Mobile;
using Alvonix.Droid.Views;

namespace Alvonix.Droid.Adapters
{
    public class PagePagerAdapter : PagerAdapter
    {
        /// <summary>
        /// The caller's list is used directly, so Count and InstantiateItem see its current
        /// contents after NotifyDataSetChanged.
        /// </summary>
        readonly List<MobileProjectFile> _readyPages;
        readonly Dictionary<string, ProjectPageTextView> _dicViews = new Dictionary<string, ProjectPageTextView>();
        readonly Context _ctx;
        readonly IProjectPageActions _listener;

        public PagePagerAdapter(Activity ctx, List<MobileProjectFile> pages, IProjectPageActions listener)
        {
            _ctx = ctx;
            _readyPages = pages;
            _listener = listener;
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionNone;
        }

        public override int Count
        {
            get { return _readyPages.Count; }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object o)
        {
            // The page object returned by InstantiateItem is the view itself.
            return view == o as View;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var readyPage = _readyPages[position];
            var textView = new ProjectPageTextView(_ctx);
            textView.SetPage(readyPage, _listener);
            using (var lp = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent))
                container.AddView(textView, lp);
            // Locks the dictionary that Dispose also walks under the same lock.
            lock (_dicViews)
            {
                var guid = Guid.NewGuid();
                var id = guid.ToString();
                if (_dicViews.ContainsKey(id))
                {
                    id = Guid.NewGuid().ToString();
                }
                using (var tag = new Java.Lang.String(id))
                    textView.SetTag(-100, tag);
                _dicViews.Add(id, textView);
            }
            return textView;
        }

        protected override void Dispose(bool disposing)
        {
            lock (_dicViews)
            {
                try
                {
                    // Disposes each still-tracked view; an exception is swallowed so that Clear
                    // and base.Dispose still run.
                    foreach (var key in _dicViews)
                    {
                        key.Value.Dispose();
                    }
                }
                catch { }
                _dicViews.Clear();
            }
            base.Dispose(disposing);
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object o)
        {
            var view = o as ProjectPageTextView;
            if (view != null)
            {
                // The tag string is the dictionary key assigned in InstantiateItem.
                using (var id = view.GetTag(-100))
                {
                    _dicViews.Remove(Convert.ToString(id));
                }
                container.RemoveView(view);
                // Disposed only after it has been removed from the container.
                view.Dispose();
                view = null;
            }
        }
    }
}
