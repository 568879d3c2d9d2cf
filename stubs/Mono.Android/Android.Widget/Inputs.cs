// Stand-in for the android.widget classes the app's layouts name that the user types into,
// presses, scrolls or picks from: Button, EditText, ScrollView, ProgressBar, Spinner and
// ExpandableListView. They keep their state and raise their events when the device acts for the
// user.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; Focusable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; Focusable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Clickable = true; Focusable = true; }
        protected Button(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Focusable = true; }
        protected EditText(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ScrollView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public int ScrollY { get; private set; }

        public void ScrollTo(int x, int y)
        {
            ScrollY = y;
        }
    }

    public partial class ProgressBar : View
    {
        int progress;

        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ProgressBar(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public int Max { get; set; } = 100;

        /// <summary>The progress, kept between 0 and Max.</summary>
        public int Progress
        {
            get { return progress; }
            set { progress = Math.Max(0, Math.Min(Max, value)); }
        }

        public bool Indeterminate { get; set; }
    }

    public partial interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract partial class BaseAdapter : ISpinnerAdapter
    {
    }

    /// <summary>A drop-down: shows the adapter's row at the selected position; the user picks a row (SetSelection).</summary>
    public partial class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;

        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Spinner(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                SelectedItemPosition = adapter != null && adapter.Count > 0 ? 0 : -1;
                Show();
            }
        }

        public string Prompt { get; set; }

        public Java.Lang.Object SelectedItem
        {
            get { return SelectedItemPosition >= 0 ? adapter?.GetItem(SelectedItemPosition) : null; }
        }

        void Show()
        {
            RemoveAllViews();
            var row = RowView(SelectedItemPosition);
            if (row != null && row.Parent == null)
                AddView(row);
        }

        protected override View RowView(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count)
                return null;
            return adapter.GetView(position, null, this);
        }
    }

    /// <summary>
    /// A two-level list: its rows are the groups and, under each expanded group, the group's
    /// children (asked of the adapter). Tapping a group expands or collapses it; tapping a child
    /// raises ChildClick.
    /// </summary>
    public partial class ExpandableListView : ListView
    {
        IExpandableListAdapter adapter;
        readonly HashSet<int> expanded = new HashSet<int>();
        readonly List<KeyValuePair<int, int>> positions = new List<KeyValuePair<int, int>>();
        readonly List<View> rows = new List<View>();

        public ExpandableListView(Context context) : base(context) { }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ExpandableListView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public event EventHandler<ChildClickEventArgs> ChildClick;
        public event EventHandler<GroupClickEventArgs> GroupClick;

        public IExpandableListAdapter ExpandableListAdapter
        {
            get { return adapter; }
        }

        public void SetAdapter(IExpandableListAdapter value)
        {
            if (adapter is BaseExpandableListAdapter old)
                old.DataSetChanged -= OnChanged;
            adapter = value;
            if (adapter is BaseExpandableListAdapter fresh)
                fresh.DataSetChanged += OnChanged;
            Fill();
        }

        public void SetIndicatorBounds(int left, int right)
        {
        }

        public void SetIndicatorBoundsRelative(int start, int end)
        {
        }

        public bool IsGroupExpanded(int groupPosition)
        {
            return expanded.Contains(groupPosition);
        }

        public bool ExpandGroup(int groupPosition)
        {
            var added = expanded.Add(groupPosition);
            Fill();
            return added;
        }

        public bool CollapseGroup(int groupPosition)
        {
            var removed = expanded.Remove(groupPosition);
            Fill();
            return removed;
        }

        void OnChanged(object sender, EventArgs e)
        {
            Fill();
        }

        /// <summary>The rows as the adapter built them: each group, then its children when expanded.</summary>
        public new IList<View> Rows
        {
            get { return rows; }
        }

        void Fill()
        {
            RemoveAllViews();
            rows.Clear();
            positions.Clear();
            var groups = adapter?.GroupCount ?? 0;
            for (int g = 0; g < groups; g++)
            {
                var isExpanded = expanded.Contains(g);
                Add(adapter.GetGroupView(g, isExpanded, null, this), g, -1);
                if (!isExpanded)
                    continue;
                var children = adapter.GetChildrenCount(g);
                for (int c = 0; c < children; c++)
                    Add(adapter.GetChildView(g, c, c == children - 1, null, this), g, c);
            }
        }

        void Add(View row, int group, int child)
        {
            if (row == null)
                return;
            rows.Add(row);
            positions.Add(new KeyValuePair<int, int>(group, child));
            if (row.Parent == null)
                AddView(row);
        }

        protected override View RowView(int position)
        {
            return position >= 0 && position < rows.Count ? rows[position] : null;
        }

        /// <summary>The user taps a row: a group row expands or collapses, a child row raises ChildClick.</summary>
        public bool PerformRowClick(int position)
        {
            if (position < 0 || position >= positions.Count)
                return false;
            var p = positions[position];
            var view = rows[position];
            if (p.Value < 0)
            {
                var args = new GroupClickEventArgs(this, view, p.Key, p.Key) { Handled = false };
                GroupClick?.Invoke(this, args);
                if (!args.Handled)
                {
                    if (expanded.Contains(p.Key))
                        CollapseGroup(p.Key);
                    else
                        ExpandGroup(p.Key);
                }
                return true;
            }
            var childArgs = new ChildClickEventArgs(this, view, p.Key, p.Value, p.Value);
            ChildClick?.Invoke(this, childArgs);
            return ChildClick != null;
        }

        public partial class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                ChildPosition = childPosition;
                Id = id;
            }

            public ExpandableListView Parent { get; }
            public View ClickedView { get; }
            public int GroupPosition { get; }
            public int ChildPosition { get; }
            public long Id { get; }
            public bool Handled { get; set; } = true;
        }

        public partial class GroupClickEventArgs : EventArgs
        {
            public GroupClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                Id = id;
            }

            public ExpandableListView Parent { get; }
            public View ClickedView { get; }
            public int GroupPosition { get; }
            public long Id { get; }
            public bool Handled { get; set; } = true;
        }
    }
}
