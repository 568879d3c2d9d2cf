using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
    
using Objects.LibriVox;

namespace Alvonix.Droid.Adapters.VoxBoox
{
  /// <summary>
  /// A custom adapter for the books list.
  /// </summary>
  public class BooksListAdapter : ArrayAdapter<Book>
  {
    #region Fields

    /// <summary>
    /// The last positions that the OnLastItemReached event was triggered to.
    /// </summary>
    private List<int> _lastPositionsCausedEvent;

    /// <summary>
    /// The layout inflater.
    /// </summary>
    private LayoutInflater _inflater;

    #endregion

    #region Events

    /// <summary>
    /// Occurs when the last item of the list has been displayed.
    /// </summary>
    public event EventHandler OnLastItemReached;

    #endregion

    #region Ctor

    /// <summary>
    /// An obligatory constructur.
    /// </summary>
    public BooksListAdapter(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
    {
      Initialize();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BooksListAdapter"/> class.
    /// </summary>
    /// <param name="context">The context.</param>
    public BooksListAdapter(Context context)
      : base(context, Android.Resource.Layout.SimpleListItem1)
    {
      Initialize();
    }
    #endregion

    #region Methods

    /// <summary>
    /// Initializes an instance of this object.
    /// </summary>
    private void Initialize()
    {
      // Both constructors come here, so the list exists whichever one created the adapter.
      _lastPositionsCausedEvent = new List<int>();
      _inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
    }

    /// <summary>
    /// Gets the id of the item at position `position`.
    /// </summary>
    /// <param name="position">The required position.</param>
    /// <returns>The said item's ID... it's database ID.</returns>
    public override long GetItemId(int position)
    {
      return GetItem(position).Id;
    }

    /// <summary>
    /// Gets the view for the given position, reusing the convert view when possible.
    /// </summary>
    /// <param name="position">The position.</param>
    /// <param name="convertView">The convert view.</param>
    /// <param name="parent">The parent.</param>
    /// <returns>The book's view.</returns>
    public override View GetView(int position, View convertView, ViewGroup parent)
    {
      // The event fires before the row is bound, so a handler that loads more items runs while
      // this row is still being drawn.
      FireEvent(position);

      // A recycled row keeps its layout, so only the text needs to be reset.
      View v = convertView ?? _inflater.Inflate(Resource.Layout.BooksListItem, parent, false);

      Book b = GetItem(position);

      // Disposing releases only the managed peer; the TextView stays in the row.
      using (var tvName = v.FindViewById<TextView>(Resource.Id.tvBookName))
        tvName.Text = b.Title;

      using (var tvAuthor = v.FindViewById<TextView>(Resource.Id.tvAuthorName))
        tvAuthor.Text = b.GetAuthorName();

      return v;
    }

    /// <summary>
    /// Fires the event.
    /// </summary>
    /// <param name="position">The position.</param>
    private void FireEvent(int position)
    {
      // The event fires once per list length. If more items are appended, the new last position
      // can fire it again, but the same last item scrolled back into view does not.
      if (position == Count - 1 && !_lastPositionsCausedEvent.Contains(position) && OnLastItemReached != null)
      {
        _lastPositionsCausedEvent.Add(position);
        OnLastItemReached(this, new EventArgs());
      }
    }

    #endregion
  }
}
