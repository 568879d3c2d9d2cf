using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;
using Objects.LibriVox;
using Alvonix.Droid.Activities.VoxBoox;
using Alvonix.Droid.Views.VoxBoox;
using Fragment = Android.Support.V4.App.Fragment;

namespace Alvonix.Droid.Fragments.VoxBoox
{
    /// <summary>
    /// The book's Details tab: title and author, the cover, the facts the feed gives and the
    /// description. The cover comes from the archive page off the UI thread (Book.GetCover). The
    /// host must be BookActivity.
    /// </summary>
    public class BookDetailsFragment : Fragment
    {
        ImageView _ivCover;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var book = ((BookActivity)Activity).ServiceBinder.Service.Book;

            var layout = new LinearLayout(Activity) { Orientation = Orientation.Vertical };

            // BookItemView reads the first author, so a book the feed gave no authors gets an empty
            // list.
            if (book.Authors == null)
                book.Authors = new List<Author>();
            var header = new BookItemView(Activity);
            header.SetBook(ref book);
            layout.AddView(header);

            _ivCover = new ImageView(Activity);
            _ivCover.SetScaleType(ImageView.ScaleType.FitCenter);
            layout.AddView(_ivCover, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

            var txtDetails = new TextView(Activity);
            txtDetails.TextFormatted = Html.FromHtml(GetDetailsHtml(book));
            layout.AddView(txtDetails);

            var scroll = new ScrollView(Activity);
            scroll.AddView(layout);

            LoadCover(book);
            return scroll;
        }

        /// <summary>
        /// The description is HTML in the feed, so the facts above it are written as HTML too.
        /// </summary>
        static string GetDetailsHtml(Book book)
        {
            var time = TimeSpan.FromSeconds(book.TotalTimeSecs);
            var html = string.Format("<b>Genre:</b> {0}<br/><b>Language:</b> {1}<br/><b>Sections:</b> {2}<br/><b>Total time:</b> {3}:{4:00}:{5:00}<br/>",
                book.GetGenreName(), book.Language, book.Sections == null ? 0 : book.Sections.Count,
                (int)time.TotalHours, time.Minutes, time.Seconds);
            if (book.CopyrightYear > 0)
                html += string.Format("<b>Year:</b> {0}<br/>", book.CopyrightYear);
            return html + "<br/>" + book.Description;
        }

        void LoadCover(Book book)
        {
            Task.Factory.StartNew(() => book.GetCover(false)).ContinueWith(t =>
            {
                var activity = Activity;
                if (t.IsFaulted || t.Result == null || activity == null)
                    return;

                activity.RunOnUiThread(() =>
                {
                    // The tab may have closed while the cover was on its way.
                    if (Utils.IsObjectValid(_ivCover))
                        _ivCover.SetImageBitmap(BitmapFactory.DecodeByteArray(t.Result, 0, t.Result.Length));
                });
            });
        }

        public override void OnDestroyView()
        {
            if (Utils.IsObjectValid(_ivCover))
            {
                _ivCover.Dispose();
                _ivCover = null;
            }
            base.OnDestroyView();
        }
    }
}
