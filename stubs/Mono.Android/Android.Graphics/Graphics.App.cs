// The part of the android.graphics stand-in that the app (005) calls beyond 002: typefaces and
// paint flags, kept as values a text view holds.
using System;

namespace Android.Graphics
{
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
        AntiAlias = 0x1,
        UnderlineText = 0x8,
        StrikeThruText = 0x10,
    }

    public partial class Typeface : Java.Lang.Object
    {
        Typeface(string family, TypefaceStyle style)
        {
            Family = family;
            Style = style;
        }

        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);

        public string Family { get; private set; }

        public TypefaceStyle Style { get; private set; }

        public static Typeface Create(Typeface family, TypefaceStyle style)
        {
            return new Typeface((family ?? Default).Family, style);
        }
    }
}
