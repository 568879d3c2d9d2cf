// The part of the android.widget stand-in that the app (005) calls beyond 002: text and image view
// settings, buttons, edit texts, scroll and relative layouts, progress and seek bars, spinners,
// array adapters, the search view and the expandable list. Views keep what the app sets; the
// user's touches come in through the Perform*/Submit* entry points the device calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView
    {
        ISpanned textFormatted;

        /// <summary>Formatted text; the plain Text follows it.</summary>
        public ISpanned TextFormatted
        {
            get { return textFormatted; }
            set
            {
                textFormatted = value;
                Text = value == null ? "" : value.ToString();
            }
        }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public GravityFlags Gravity { get; set; }

        public PaintFlags PaintFlags { get; set; }

        public IMovementMethod MovementMethod { get; set; }

        public Color TextColor { get; private set; } = Color.Black;

        public float TextSize { get; private set; } = 14;

        public ComplexUnitType TextSizeUnit { get; private set; } = ComplexUnitType.Sp;

        public Typeface Typeface { get; private set; } = Typeface.Default;

        public TypefaceStyle TypefaceStyle { get; private set; }

        public int TextAppearance { get; private set; }

        public bool IsSingleLine { get; private set; }

        public void SetTextColor(Color color) { TextColor = color; }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSizeUnit = unit;
            TextSize = size;
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
            TypefaceStyle = style;
        }

        public void SetTextAppearance(Context context, int resId) { TextAppearance = resId; }

        public void SetSingleLine(bool singleLine) { IsSingleLine = singleLine; }
    }

    public partial class ImageView
    {
        public ScaleType ImageScaleType { get; private set; } = ScaleType.FitCenter;

        public void SetScaleType(ScaleType scaleType) { ImageScaleType = scaleType; }

        public enum ScaleType
        {
            Matrix,
            FitXy,
            FitStart,
            FitCenter,
            FitEnd,
            Center,
            CenterCrop,
            CenterInside,
        }
    }

    public partial class LinearLayout
    {
        public GravityFlags Gravity { get; private set; }

        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }

        public new partial class LayoutParams
        {
            public GravityFlags Gravity { get; set; } = (GravityFlags)(-1);
        }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Button(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected EditText(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        protected ScrollView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public int ScrollY { get; private set; }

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

    public partial class ProgressBar : View
    {
        int progress;

        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ProgressBar(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public int Max { get; set; } = 100;

        /// <summary>Kept between 0 and Max, as Android does.</summary>
        public virtual int Progress
        {
            get { return progress; }
            set { progress = Math.Max(0, Math.Min(Max, value)); }
        }

        public bool Indeterminate { get; set; }
    }

    /// <summary>A seek bar: the user drags it (StartTracking, Track, StopTracking).</summary>
    public partial class SeekBar : ProgressBar
    {
        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SeekBar(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;
        public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public void StartTracking()
        {
            StartTrackingTouch?.Invoke(this, new StartTrackingTouchEventArgs(this));
        }

        public void Track(int progress)
        {
            Progress = progress;
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, true));
        }

        public void StopTracking()
        {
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

    public partial interface ISpinnerAdapter : IAdapter
    {
    }

    /// <summary>A spinner: shows the selected row of its adapter; the user picks with SetSelection.</summary>
    public partial class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Spinner(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public abstract partial class AbsSpinner : AdapterView
    {
        ISpinnerAdapter adapter;

        protected AbsSpinner(Context context) : base(context) { }
        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsSpinner(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>A new adapter selects its first row, as on Android.</summary>
        public ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                SelectedItemPosition = adapter != null && adapter.Count > 0 ? 0 : -1;
            }
        }

        protected override View RowView(int position)
        {
            return adapter == null || position < 0 || position >= adapter.Count ? null : adapter.GetView(position, null, this);
        }
    }

    /// <summary>An adapter over a list of items, each shown as its text in one row.</summary>
    public partial class ArrayAdapter : BaseAdapter, ISpinnerAdapter
    {
        protected readonly List<object> Objects;
        readonly int resource;
        int dropDownResource;

        public ArrayAdapter(Context context, int resource)
            : this(context, resource, new List<object>())
        {
        }

        protected ArrayAdapter(Context context, int resource, IEnumerable<object> objects)
        {
            Context = context;
            this.resource = resource;
            dropDownResource = resource;
            Objects = objects.ToList();
        }

        protected ArrayAdapter(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            Objects = new List<object>();
        }

        public Context Context { get; private set; }

        public override int Count
        {
            get { return Objects.Count; }
        }

        /// <summary>The items of a string-array resource.</summary>
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            return new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));
        }

        public void SetDropDownViewResource(int resource)
        {
            dropDownResource = resource;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return Objects[position] as Java.Lang.Object ?? (Java.Lang.Object)Objects[position]?.ToString();
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>A row: the layout's text view (or a new one) with the item's text.</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(resource, parent, false);
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            if (text != null)
                text.Text = Objects[position]?.ToString();
            return view;
        }

        protected void AddObject(object item)
        {
            Objects.Add(item);
            NotifyDataSetChanged();
        }

        public void Clear()
        {
            Objects.Clear();
            NotifyDataSetChanged();
        }
    }

    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId)
            : base(context, textViewResourceId)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
            : base(context, textViewResourceId, objects.Cast<object>())
        {
        }

        protected ArrayAdapter(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public new T GetItem(int position)
        {
            return (T)Objects[position];
        }

        public void Add(T item)
        {
            AddObject(item);
        }

        public void Remove(T item)
        {
            Objects.Remove(item);
            NotifyDataSetChanged();
        }

        public int GetPosition(T item)
        {
            return Objects.IndexOf(item);
        }
    }

    /// <summary>A search box: the user types a query and submits it, or closes the box.</summary>
    public partial class SearchView : LinearLayout
    {
        IOnQueryTextListener queryTextListener;
        IOnCloseListener closeListener;

        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Query { get; private set; } = "";

        public void SetOnQueryTextListener(IOnQueryTextListener listener) { queryTextListener = listener; }

        public void SetOnCloseListener(IOnCloseListener listener) { closeListener = listener; }

        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            if (queryTextListener != null)
                queryTextListener.OnQueryTextChange(Query);
            if (submit && queryTextListener != null)
                queryTextListener.OnQueryTextSubmit(Query);
        }

        /// <summary>The user closes the box; true when the listener handled it.</summary>
        public bool Close()
        {
            if (closeListener != null && closeListener.OnClose())
                return true;
            Query = "";
            return false;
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

    /// <summary>
    /// A two-level list: groups and their children from an expandable adapter; the user taps a
    /// child (PerformChildClick).
    /// </summary>
    public partial class ExpandableListView : ListView
    {
        IExpandableListAdapter expandableAdapter;

        public ExpandableListView(Context context) : base(context) { }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ExpandableListView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public IExpandableListAdapter ExpandableListAdapter
        {
            get { return expandableAdapter; }
        }

        public event EventHandler<ChildClickEventArgs> ChildClick;

        public Rect IndicatorBounds { get; private set; }

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            expandableAdapter = adapter;
        }

        public void SetIndicatorBounds(int left, int right)
        {
            IndicatorBounds = new Rect(left, 0, right, 0);
        }

        public void SetIndicatorBoundsRelative(int start, int end)
        {
            IndicatorBounds = new Rect(start, 0, end, 0);
        }

        public bool ExpandGroup(int groupPosition)
        {
            return expandableAdapter != null && groupPosition < expandableAdapter.GroupCount;
        }

        public bool PerformChildClick(int groupPosition, int childPosition)
        {
            if (expandableAdapter == null)
                return false;
            var view = expandableAdapter.GetChildView(groupPosition, childPosition, childPosition == expandableAdapter.GetChildrenCount(groupPosition) - 1, null, this);
            var args = new ChildClickEventArgs(this, view, groupPosition, childPosition, childPosition);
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
    }
}
