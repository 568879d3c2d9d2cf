// The part of the support v4 ViewPager stand-in that the app (005) calls beyond 002: its pager
// adapter. The pager keeps the current page and one page either side built, as Android's default
// off-screen limit does, and asks the adapter again when its data changes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Android.Support.V4.View
{
    public partial class ViewPager
    {
        PagerAdapter adapter;
        readonly Dictionary<int, Java.Lang.Object> pages = new Dictionary<int, Java.Lang.Object>();

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null)
                {
                    adapter.DataSetChanged -= OnDataSetChanged;
                    DestroyAll();
                }
                adapter = value;
                if (adapter != null)
                    adapter.DataSetChanged += OnDataSetChanged;
                Populate();
            }
        }

        /// <summary>The page objects the adapter built, by position.</summary>
        public IDictionary<int, Java.Lang.Object> Pages
        {
            get { return new Dictionary<int, Java.Lang.Object>(pages); }
        }

        public void SetCurrentItem(int item)
        {
            SetCurrentItem(item, true);
        }

        void OnDataSetChanged(object sender, EventArgs e)
        {
            foreach (var page in pages.ToList())
            {
                var position = adapter.GetItemPosition(page.Value);
                if (position == PagerAdapter.PositionUnchanged)
                    continue;
                pages.Remove(page.Key);
                adapter.DestroyItem(this, page.Key, page.Value);
                if (position >= 0)
                    pages[position] = page.Value;
            }
            Populate();
        }

        void DestroyAll()
        {
            foreach (var page in pages.ToList())
                adapter.DestroyItem(this, page.Key, page.Value);
            pages.Clear();
        }

        void Populate()
        {
            if (adapter == null)
                return;
            var count = adapter.Count;
            foreach (var page in pages.Where(p => p.Key < CurrentItem - 1 || p.Key > CurrentItem + 1 || p.Key >= count).ToList())
            {
                pages.Remove(page.Key);
                adapter.DestroyItem(this, page.Key, page.Value);
            }
            for (int i = Math.Max(0, CurrentItem - 1); i <= Math.Min(count - 1, CurrentItem + 1); i++)
                if (!pages.ContainsKey(i))
                    pages[i] = adapter.InstantiateItem(this, i);
        }
    }

    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        protected PagerAdapter()
        {
        }

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new NotSupportedException("Required method InstantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new NotSupportedException("Required method DestroyItem was not overridden");
        }

        public virtual int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionUnchanged;
        }

        internal event EventHandler DataSetChanged;

        public virtual void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
