using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Eltadex.Xamarin.Infrastructure;
using Objects.LibriVox;

namespace Alvonix.Droid.Adapters.VoxBoox
{
  /// <summary>
  /// Represents the adapter that handles the user's saved books.
  /// </summary>
  public class SavedBooksListAdapter : ArrayAdapter<Book>
  {
    /// <summary>
    /// the layout inflater.
    /// </summary>
    private LayoutInflater _inflater;

    /// <summary>
    /// Initializes a new instance of the <see cref="SavedBooksListAdapter"/> class.
    /// </summary>
    /// <param name="handle">The handle.</param>
    /// <param name="transfer">The transfer.</param>
    public SavedBooksListAdapter(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
      : base(handle, transfer)
    {
      Initialize();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SavedBooksListAdapter"/> class.
    /// </summary>
    /// <param name="context">The context.</param>
    public SavedBooksListAdapter(Context context)
      : base(context, Android.Resource.Layout.SimpleListItem1)
    {
      Initialize();
    }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    private void Initialize()
    {
      _inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
    }

    /// <summary>
    /// Gets the view.
    /// </summary>
    /// <param name="position">The position.</param>
    /// <param name="convertView">The convert view.</param>
    /// <param name="parent">The parent.</param>
    /// <returns>The saved book's view.</returns>
    public override View GetView(int position, View convertView, ViewGroup parent)
    {
      View view = convertView ?? _inflater.Inflate(Resource.Layout.SavedBooksListItem, parent, false);

      Book book = GetItem(position);

      // Display the cover.
      byte[] cover = book.GetCover(true, true);
      using (var ivCover = view.FindViewById<ImageView>(Resource.Id.ivCover))
      {
        // A book without a cover clears the image a recycled row may still show.
        ivCover.SetImageBitmap(cover != null ? BitmapFactory.DecodeByteArray(cover, 0, cover.Length) : null);
      }

      using (var tvName = view.FindViewById<TextView>(Resource.Id.tvBookName))
        tvName.Text = book.Title;

      using (var tvAuthor = view.FindViewById<TextView>(Resource.Id.tvAuthorName))
        tvAuthor.Text = book.GetAuthorName();

      // The text reads as the percentage followed by the localized label, such as "42% " plus the
      // percentRead string.
      using (var tvBytesRead = view.FindViewById<TextView>(Resource.Id.tvPercent))
        tvBytesRead.Text = string.Format("{0}% {1}", book.GetPercentRead(), Context.GetString(Resource.String.percentRead));

      return view;
    }

    /// <summary>
    /// Gets the item id.
    /// </summary>
    /// <param name="position">The position.</param>
    /// <returns>The book's ID.</returns>
    public override long GetItemId(int position)
    {
      return GetItem(position).Id;
    }

    /// <summary>
    /// Disposes of resources.
    /// </summary>
    /// <param name="disposing">A flag.</param>
    protected override void Dispose(bool disposing)
    {
      // The inflater is disposed only while its Java peer is still valid, so it is never released
      // twice.
      if (_inflater.IsObjectValid())
      {
        _inflater.Dispose();
      }

      base.Dispose(disposing);
    }
  }
}
