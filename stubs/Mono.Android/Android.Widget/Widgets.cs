// Stand-in for the android.widget classes the project builds and reads: layouts, text and image
// views, lists with their adapters (rows are asked of the adapter) and toasts (recorded on the
// device).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected FrameLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected LinearLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Orientation Orientation { get; set; }

        public new partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public partial class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected TextView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual string Text { get; set; } = "";

        public string Hint { get; set; }

        public void SetText(int resId)
        {
            Text = Context.GetString(resId);
        }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ImageView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>The drawable resource shown, or 0.</summary>
        public int ImageResource { get; private set; }

        /// <summary>The bitmap shown, or null.</summary>
        public Android.Graphics.Bitmap ImageBitmap { get; private set; }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
            ImageBitmap = null;
        }

        public void SetImageBitmap(Android.Graphics.Bitmap bitmap)
        {
            ImageBitmap = bitmap;
            ImageResource = 0;
        }
    }

    #region adapters

    public partial interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public partial interface IListAdapter : IAdapter
    {
    }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual bool HasStableIds { get { return false; } }

        /// <summary>Raised when the data changed; the lists showing the adapter ask it for rows again.</summary>
        public event EventHandler DataSetChanged;

        public virtual void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public abstract T this[int position] { get; }

        /// <summary>The item as a Java object (null for items that are not Java objects).</summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return this[position] as Java.Lang.Object;
        }
    }

    public partial interface IExpandableListAdapter : IJavaObject
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        long GetGroupId(int groupPosition);
        long GetChildId(int groupPosition, int childPosition);
    }

    public abstract partial class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        protected BaseExpandableListAdapter() { }
        protected BaseExpandableListAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public abstract int GroupCount { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract bool HasStableIds { get; }
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);

        public event EventHandler DataSetChanged;

        public virtual void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    #endregion

    #region lists

    public abstract partial class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public IOnItemClickListener OnItemClickListener { get; set; }
        public IOnItemLongClickListener OnItemLongClickListener { get; set; }
        public IOnItemSelectedListener OnItemSelectedListener { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition { get; protected set; } = -1;

        /// <summary>The row view for a position, built by the adapter.</summary>
        protected abstract View RowView(int position);

        /// <summary>The user taps a row.</summary>
        public bool PerformItemClick(int position)
        {
            var view = RowView(position);
            OnItemClickListener?.OnItemClick(this, view, position, RowId(position));
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, RowId(position)));
            return OnItemClickListener != null || ItemClick != null;
        }

        /// <summary>The user long-presses a row.</summary>
        public bool PerformItemLongClick(int position)
        {
            var view = RowView(position);
            var handled = OnItemLongClickListener?.OnItemLongClick(this, view, position, RowId(position)) ?? false;
            var args = new ItemLongClickEventArgs(this, view, position, RowId(position));
            ItemLongClick?.Invoke(this, args);
            // Because ItemLongClickEventArgs.Handled starts true, this returns true even when
            // there is no listener and ItemLongClick has no subscriber; Android reports false in
            // that case.
            return handled || args.Handled;
        }

        /// <summary>The user picks a row (spinners).</summary>
        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            var view = RowView(position);
            OnItemSelectedListener?.OnItemSelected(this, view, position, RowId(position));
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, RowId(position)));
        }

        public partial interface IOnItemClickListener : IJavaObject
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }

        public partial interface IOnItemLongClickListener : IJavaObject
        {
            bool OnItemLongClick(AdapterView parent, View view, int position, long id);
        }

        public partial interface IOnItemSelectedListener : IJavaObject
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);
            /// <summary>
            /// This stub never calls OnNothingSelected, not even when the selection becomes -1.
            /// </summary>
            void OnNothingSelected(AdapterView parent);
        }

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public partial class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
            public bool Handled { get; set; } = true;
        }

        public partial class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract partial class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsListView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>A list: its rows are the adapter's views, asked for again when the data changes.</summary>
    public partial class ListView : AbsListView
    {
        IListAdapter adapter;
        readonly List<View> rows = new List<View>();

        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ListView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter is BaseAdapter old)
                    old.DataSetChanged -= OnDataSetChanged;
                adapter = value;
                if (adapter is BaseAdapter fresh)
                    fresh.DataSetChanged += OnDataSetChanged;
                Fill();
            }
        }

        /// <summary>The rows as the adapter built them (convert views are reused, as on Android).</summary>
        public IList<View> Rows
        {
            get { return rows; }
        }

        bool isFillPosted;

        void OnDataSetChanged(object sender, EventArgs e)
        {
            // On the UI thread the rows are built again at the next layout pass, as on Android, so
            // items added one by one lay the list out once.
            if (!Android.OS.Looper.MainLooper.IsCurrentThread)
            {
                Fill();
            }
            else if (!isFillPosted)
            {
                isFillPosted = true;
                Post(() => { isFillPosted = false; Fill(); });
            }
        }

        void Fill()
        {
            var old = new List<View>(rows);
            rows.Clear();
            RemoveAllViews();
            var count = adapter?.Count ?? 0;
            for (int i = 0; i < count; i++)
            {
                var row = adapter.GetView(i, i < old.Count ? old[i] : null, this);
                if (row == null)
                    continue;
                rows.Add(row);
                if (row.Parent == null)
                    AddView(row);
            }
        }

        protected override View RowView(int position)
        {
            return position >= 0 && position < rows.Count ? rows[position] : null;
        }
    }

    #endregion

    /// <summary>A toast: shown on the device for a while (recorded in Android.Headless.Device.Toasts).</summary>
    public partial class Toast : Java.Lang.Object
    {
        public Toast(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public string Text { get; private set; }

        public ToastLength Duration { get; set; }

        public bool IsShowing { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(context) { Text = text, Duration = duration };
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return MakeText(context, context.GetString(resId), duration);
        }

        public void SetText(string text)
        {
            Text = text;
        }

        public void Show()
        {
            IsShowing = true;
            lock (Android.Headless.Device.Toasts)
                Android.Headless.Device.Toasts.Add(this);
            Android.OS.Looper.MainLooper.Enqueue(() => IsShowing = false, Duration == ToastLength.Long ? 3500 : 2000);
        }

        public void Cancel()
        {
            // IsShowing is cleared here, but the toast stays in Android.Headless.Device.Toasts.
            IsShowing = false;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
