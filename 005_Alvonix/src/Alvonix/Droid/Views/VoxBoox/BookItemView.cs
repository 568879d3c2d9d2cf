/*
 * A list row for a Book: an image on the left, and a vertical column on the right with the title
 * above the author. All child views are built in code. SetBook stores the book and fills the two
 * text views. Dispose empties and releases the children and sets them to null.
 */
using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;
using Objects.LibriVox;

namespace Alvonix.Droid.Views.VoxBoox
{
    public class BookItemView : LinearLayout
    {
        #region Objects Properties

        /// <summary>
        /// The last book passed to SetBook; null until then.
        /// </summary>
        public Book Book
        {
            get;
            private set;
        }

        #endregion

        #region Fields

        private ImageView _imgCover;
        private TextView _txtTitle, _txtAuthor;
        private LinearLayout _layoutRight;

        #endregion

        #region Constructors

        public BookItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public BookItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public BookItemView(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
            Initialize();
        }

        public BookItemView(Context context) : base(context)
        {
            Initialize();
        }

        #endregion

        #region Initialization

        private void Initialize()
        {
            Orientation = Orientation.Horizontal;
            SetGravity(GravityFlags.CenterVertical);

            _imgCover = new ImageView(Context);
            // -2 is WRAP_CONTENT for both sides; each LayoutParams wrapper is disposed right after
            // it is assigned.
            using (ViewGroup.LayoutParams param = new ViewGroup.LayoutParams(-2, -2))
            {
                _imgCover.LayoutParameters = param;
            }
            _imgCover.SetScaleType(ImageView.ScaleType.FitCenter);
            // The cover starts with the play control drawable.
            _imgCover.SetImageResource(Resource.Drawable.control_blue30_play);
            AddView(_imgCover);

            _txtTitle = new TextView(Context);
            using (ViewGroup.LayoutParams param = new ViewGroup.LayoutParams(-2, -2))
            {
            _txtTitle.LayoutParameters = param;                
            }
          
            _txtAuthor = new TextView(Context);
            using (ViewGroup.LayoutParams param = new ViewGroup.LayoutParams(-2, -2))
            {            
                _txtAuthor.LayoutParameters = param;
            }

            _layoutRight = new LinearLayout(Context);
            using (ViewGroup.LayoutParams param = new ViewGroup.LayoutParams(-2, -2))
            {            
                _layoutRight.LayoutParameters = param;
            }
            _layoutRight.Orientation = Orientation.Vertical;
            _layoutRight.AddView(_txtTitle);
            _layoutRight.AddView(_txtAuthor);

            AddView(_layoutRight);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Book must be non-null. Only the first author is shown, as "LastName, FirstName", so
        /// LastName "L" with FirstName "F" shows "L, F". With no authors the author text is left as
        /// it was, so a reused row keeps its old author. The Utils.IsObjectValid checks skip text
        /// views that have already been disposed.
        /// </summary>
        public void SetBook(ref Book book, bool isAuireImage = false)
        {
            Book = book;
            if (Utils.IsObjectValid(_txtAuthor) && book.Authors.Count > 0)
            {
                _txtAuthor.Text = String.Format("{0}, {1}", book.Authors[0].LastName, book.Authors[0].FirstName);
            }
            if (Utils.IsObjectValid(_txtTitle))
            {
                _txtTitle.Text = book.Title;    
            }
        }

        public void SetBookImage(string url)
        {
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// The right column is emptied before the children are disposed. Each field is set to null,
        /// so a second Dispose skips it through IsObjectValid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Utils.IsObjectValid(_layoutRight))
            {
                _layoutRight.RemoveAllViews();
                _layoutRight.Dispose();
                _layoutRight = null;
            }
            if (Utils.IsObjectValid(_imgCover))
            {
                _imgCover.Dispose();
                _imgCover = null;
            }
            if (Utils.IsObjectValid(_txtAuthor))
            {
                _txtAuthor.Dispose();
                _txtAuthor = null;
            }
            if (Utils.IsObjectValid(_txtTitle))
            {
                _txtTitle.Dispose();
                _txtTitle = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
