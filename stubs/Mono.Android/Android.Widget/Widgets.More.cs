// Stand-in for more android.widget classes the app builds and reads: buttons and text fields,
// progress and seek bars (whose touch events the user raises), scroll and relative layouts,
// spinners, expandable lists, array adapters and the search view.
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
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Button(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
        protected EditText(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        protected CompoundButton(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public bool Checked { get; set; }

        public override bool PerformClick()
        {
            if (Enabled)
                Checked = !Checked;
            return base.PerformClick();
        }
    }

    public partial class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        protected CheckBox(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class ProgressBar : View
    {
        int progress;

        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ProgressBar(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// Unlike Android, whose setMax also pulls a larger progress down to the new maximum,
        /// lowering Max here leaves Progress unchanged until Progress is set again.
        /// </summary>
        public int Max { get; set; } = 100;

        public bool Indeterminate { get; set; }

        /// <summary>Kept between 0 and Max.</summary>
        public virtual int Progress
        {
            get { return progress; }
            // Setting Progress from code never raises SeekBar.ProgressChanged in this stub,
            // whereas Android reports it to the listener with fromUser false.
            set { progress = Math.Max(0, Math.Min(value, Max)); }
        }
    }

    public partial class SeekBar : ProgressBar
    {
        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SeekBar(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;
        public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>The user drags the thumb to a position: start, progress changes, stop.</summary>
        public void Drag(int progress)
        {
            StartTrackingTouch?.Invoke(this, new StartTrackingTouchEventArgs(this));
            Progress = progress;
            // ProgressChanged is raised on every drag, even when the clamped value equals the old
            // one; Android reports a change only when the progress actually moves.
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, true));
            StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs(this));
        }

        public partial class StartTrackingTouchEventArgs : EventArgs
        {
            public StartTrackingTouchEventArgs(SeekBar seekBar) { SeekBar = seekBar; }
            public SeekBar SeekBar { get; }
        }

        public partial class StopTrackingTouchEventArgs : EventArgs
        {
            public StopTrackingTouchEventArgs(SeekBar seekBar) { SeekBar = seekBar; }
            public SeekBar SeekBar { get; }
        }

        public partial class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        protected ScrollView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public int ScrollY { get; private set; }

        /// <summary>
        /// Only ScrollY is stored: x is ignored and y is not clamped to the content, unlike
        /// Android, which keeps the scroll inside the child's bounds.
        /// </summary>
        public void ScrollTo(int x, int y) { ScrollY = y; }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected RelativeLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public GravityFlags Gravity { get; private set; }

        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }
    }

    public partial interface ISpinnerAdapter : IAdapter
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
                // The first row is selected without telling OnItemSelectedListener or
                // ItemSelected, unlike Android, which reports the initial selection after layout.
                SelectedItemPosition = adapter != null && adapter.Count > 0 ? 0 : -1;
                Show();
            }
        }

        public string Prompt { get; set; }

        /// <summary>The user (or the app) picks a row: the listener hears of it and the spinner shows it.</summary>
        public new void SetSelection(int position)
        {
            // Listeners hear of the pick even when the position has not changed, whereas Android
            // reports only a new selection; the position is also not checked against the adapter's
            // count.
            base.SetSelection(position);
            Show();
        }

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
    /// raises ChildClick. A click reports the adapter's group or child id, as on Android.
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

        /// <summary>
        /// Both indicator-bounds setters have empty bodies in this stub, so they change nothing.
        /// </summary>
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
                var args = new GroupClickEventArgs(this, view, p.Key, adapter.GetGroupId(p.Key)) { Handled = false };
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
            var childArgs = new ChildClickEventArgs(this, view, p.Key, p.Value, adapter.GetChildId(p.Key, p.Value));
            ChildClick?.Invoke(this, childArgs);
            return ChildClick != null;
        }

        /// <summary>The child's row, built by the adapter.</summary>
        public View GetChildView(int groupPosition, int childPosition)
        {
            var count = adapter.GetChildrenCount(groupPosition);
            return adapter.GetChildView(groupPosition, childPosition, childPosition == count - 1, null, this);
        }

        /// <summary>The user taps a child row.</summary>
        public bool PerformChildClick(int groupPosition, int childPosition)
        {
            var view = GetChildView(groupPosition, childPosition);
            var args = new ChildClickEventArgs(this, view, groupPosition, childPosition, adapter.GetChildId(groupPosition, childPosition));
            ChildClick?.Invoke(this, args);
            return args.Handled;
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

    /// <summary>Items shown as text rows (the row's text view is the one with id Android.Resource.Id.Text1, or the row itself).</summary>
    public partial class ArrayAdapter : BaseAdapter, ISpinnerAdapter
    {
        protected readonly List<object> items = new List<object>();
        readonly int resource;

        public ArrayAdapter(Context context, int textViewResourceId)
        {
            Context = context;
            resource = textViewResourceId;
        }

        public ArrayAdapter(Context context, int textViewResourceId, System.Collections.IList objects)
            : this(context, textViewResourceId)
        {
            foreach (var o in objects)
                items.Add(o);
        }

        protected ArrayAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Context Context { get; }

        public int DropDownViewResource { get; private set; }

        public override int Count
        {
            get { return items.Count; }
        }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            return new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));
        }

        public void SetDropDownViewResource(int resource)
        {
            // Only stored: no drop-down list is built from this layout, and the spinner shows its
            // rows through GetView.
            DropDownViewResource = resource;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            var item = items[position];
            return item as Java.Lang.Object ?? new Java.Lang.String(item?.ToString());
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(resource, parent, false);
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            text.Text = items[position]?.ToString();
            return view;
        }

        protected void AddItem(object item)
        {
            items.Add(item);
            NotifyDataSetChanged();
        }

        public void Clear()
        {
            items.Clear();
            NotifyDataSetChanged();
        }
    }

    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (System.Collections.IList)new List<T>(objects)) { }
        protected ArrayAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public new T GetItem(int position)
        {
            return (T)items[position];
        }

        public void Add(T item)
        {
            AddItem(item);
        }

        public void AddAll(ICollection<T> collection)
        {
            foreach (var item in collection)
                items.Add(item);
            NotifyDataSetChanged();
        }
    }

    /// <summary>The search field: the user types a query and submits it, or closes the field.</summary>
    public partial class SearchView : LinearLayout
    {
        IOnQueryTextListener queryListener;
        IOnCloseListener closeListener;

        public SearchView(Context context) : base(context) { }
        protected SearchView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public string Query { get; private set; } = "";

        public string QueryHint { get; set; }

        public void SetOnQueryTextListener(IOnQueryTextListener listener)
        {
            queryListener = listener;
        }

        public void SetOnCloseListener(IOnCloseListener listener)
        {
            closeListener = listener;
        }

        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            queryListener?.OnQueryTextChange(Query);
            // As on Android, a blank query is not submitted.
            if (submit && Query.Trim().Length > 0)
                queryListener?.OnQueryTextSubmit(Query);
        }

        public void Close()
        {
            if (closeListener == null || !closeListener.OnClose())
                SetQuery("", false);
        }

        public partial interface IOnQueryTextListener : IJavaObject
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }

        public partial interface IOnCloseListener : IJavaObject
        {
            bool OnClose();
        }
    }
}
