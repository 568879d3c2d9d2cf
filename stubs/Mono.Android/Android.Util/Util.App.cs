// The part of the android.util stand-in that the app (005) calls beyond 002: text size units.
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
