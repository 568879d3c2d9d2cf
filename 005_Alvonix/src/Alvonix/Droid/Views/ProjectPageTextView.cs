/*
 * A scrollable TextView that shows the text of one project page, styled by an IProjectPageActions
 * source. SetPage stores the page and the settings and renders at once. The settings are read only
 * then, so later changes show only after another SetPage.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Objects.Mobile;
using Alvonix.Droid.Objects.Interfaces;

namespace Alvonix.Droid.Views
{
    public class ProjectPageTextView : ScrollView
    {
        #region Fields

        private TextView _txtText;
        private MobileProjectFile _page;
        /// <summary>
        /// Settings source for rendering; set to null on Dispose.
        /// </summary>
        private IProjectPageActions _projectPageData;

        #endregion
      
        #region Constructors

        public ProjectPageTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ProjectPageTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public ProjectPageTextView(Context context) : base(context, null)
        {
            Initialize();
        }
       
        #endregion

        #region Overriden Methods

        protected override void Dispose(bool disposing)
        {
            _projectPageData = null;
            if (_txtText != null)
            {
                _txtText.Dispose();
            }
            RemoveAllViews();
            base.Dispose(disposing);
        }
       
        #endregion

        #region Initialization

        private void Initialize()
        {
            // -1 means match parent width and -2 means wrap content height, so long text wraps and
            // the ScrollView scrolls it vertically.
            _txtText = new TextView(Context) { LayoutParameters = new FrameLayout.LayoutParams(-1, -2) };
            _txtText.SetTextColor(Color.Black);
            _txtText.SetPadding(5, 0, 5, 0);
            AddView(_txtText);
        }

        #endregion
       
        #region Public Methods

        /// <summary>
        /// Both arguments must be non-null, because SetText reads from both without a check.
        /// </summary>
        public void SetPage(MobileProjectFile page, IProjectPageActions listener)
        {
            _projectPageData = listener;
            _page = page;
            SetText();
        }

        #endregion

        #region Private Methods

        private void SetText()
        {
            // Falls back to the original text when the translation is null, even if translated
            // text was requested. FontSize is applied in sp, so 18 gives 18sp. Inverted colors
            // change only the text to white; the background is not set here.
            bool isUseTranslatedText = _projectPageData.IsUseTranslatedText && _page.TextTranslated != null;
            string txt = isUseTranslatedText ? _page.TextTranslated : _page.TextOriginal;
            Color clrText = _projectPageData.IsInvertColors ? Color.White : Color.Black;
            TypefaceStyle fstyle = _projectPageData.IsBold ? TypefaceStyle.Bold : TypefaceStyle.Normal;
            _txtText.SetTextSize(Android.Util.ComplexUnitType.Sp, _projectPageData.FontSize);
            _txtText.SetTextColor(clrText);
            _txtText.SetTypeface(Typeface.Default, fstyle);
            _txtText.Text = txt;
        }

        #endregion
    }
}
