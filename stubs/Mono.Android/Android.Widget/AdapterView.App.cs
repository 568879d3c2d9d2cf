// The part of the android.widget list stand-in that the app (005) relies on beyond 002: the id a
// tapped row reports is its adapter's item id (VoxBoox opens the book whose id that is), as on
// Android.
namespace Android.Widget
{
    public abstract partial class AdapterView
    {
        /// <summary>The view shown instead of the list while its adapter has no rows (ListFragment's empty text).</summary>
        public Android.Views.View EmptyView { get; set; }

        /// <summary>The row's id: the position unless the view's adapter gives ids.</summary>
        protected virtual long RowId(int position)
        {
            return position;
        }
    }

    public partial class ListView
    {
        protected override long RowId(int position)
        {
            return Adapter != null && position >= 0 && position < Adapter.Count ? Adapter.GetItemId(position) : position;
        }
    }
}
