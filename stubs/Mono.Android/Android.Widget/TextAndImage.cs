// Stand-in for the look of text and image views (colour, size, typeface, gravity, scale type,
// background): each setting is kept on the view.
using System;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView
    {
        public Color TextColor { get; private set; } = Color.Black;
        public float TextSize { get; private set; } = 14f;
        public Typeface Typeface { get; private set; } = Typeface.Default;
        public TypefaceStyle TypefaceStyle { get; private set; }
        public GravityFlags Gravity { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public int TextAppearance { get; private set; }
        public bool SingleLine { get; private set; }

        public void SetTextColor(Color color) { TextColor = color; }
        /// <summary>
        /// The unit is ignored here and the size is kept as given, whereas Android converts it from
        /// that unit to pixels.
        /// </summary>
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) { TextSize = size; }
        public void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = tf; TypefaceStyle = style; }
        /// <summary>
        /// Only the resource id is kept, whereas Android applies the style's text attributes to the
        /// view.
        /// </summary>
        public void SetTextAppearance(Android.Content.Context context, int resId) { TextAppearance = resId; }
        public void SetSingleLine(bool singleLine) { SingleLine = singleLine; }
    }

    public partial class LinearLayout
    {
        public GravityFlags Gravity { get; private set; }

        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }
    }

    public partial class ImageView
    {
        public ScaleType Scale { get; private set; } = ScaleType.FitCenter;

        public void SetScaleType(ScaleType scaleType) { Scale = scaleType; }

        public sealed partial class ScaleType : Java.Lang.Object
        {
            ScaleType(string name) { Name = name; }
            public string Name { get; }
            public static readonly ScaleType Center = new ScaleType("CENTER");
            public static readonly ScaleType CenterCrop = new ScaleType("CENTER_CROP");
            public static readonly ScaleType CenterInside = new ScaleType("CENTER_INSIDE");
            public static readonly ScaleType FitCenter = new ScaleType("FIT_CENTER");
            public static readonly ScaleType FitXy = new ScaleType("FIT_XY");
        }
    }
}

namespace Android.Views
{
    public partial class View
    {
        /// <summary>The drawable resource behind the view, or 0.</summary>
        public int BackgroundResource { get; private set; }

        public Android.Graphics.Drawables.Drawable Background { get; set; } = new Android.Graphics.Drawables.Drawable();

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
            // Any id, 0 included, gives a new blank Drawable here. Android loads the drawable
            // resource, and 0 removes the background.
            Background = new Android.Graphics.Drawables.Drawable();
        }

        public void SetBackgroundColor(Android.Graphics.Color color)
        {
            BackgroundResource = 0;
            Background = new Android.Graphics.Drawables.ColorDrawable(color);
        }
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
    }
}

namespace Android.Graphics
{
    public sealed partial class Typeface : Java.Lang.Object
    {
        Typeface(string name) { Name = name; }
        public string Name { get; }
        public static readonly Typeface Default = new Typeface("sans-serif");
        public static readonly Typeface DefaultBold = new Typeface("sans-serif-bold");
        public static readonly Typeface Monospace = new Typeface("monospace");
    }

    [Flags]
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        UnderlineText = 8,
        StrikeThruText = 16,
    }

    public partial class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            Clear,
            Src,
            Dst,
            SrcOver,
            DstOver,
            SrcIn,
            DstIn,
            SrcOut,
            DstOut,
            SrcAtop,
            DstAtop,
            Xor,
            Darken,
            Lighten,
            Multiply,
            Screen,
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>A drawable; a colour filter set on it is kept.</summary>
    public partial class Drawable : Java.Lang.Object
    {
        public Android.Graphics.Color? FilterColor { get; private set; }
        public Android.Graphics.PorterDuff.Mode FilterMode { get; private set; }

        public void SetColorFilter(Android.Graphics.Color color, Android.Graphics.PorterDuff.Mode mode)
        {
            FilterColor = color;
            FilterMode = mode;
        }

        public void ClearColorFilter()
        {
            FilterColor = null;
        }
    }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable(Android.Graphics.Color color) { Color = color; }
        public Android.Graphics.Color Color { get; }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }
}
