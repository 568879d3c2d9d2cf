// The part of the Android.Resource stand-in that the app (005) uses beyond 002: platform drawables
// and colours, with Android's values.
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Drawable
        {
            public const int IcDelete = 17301533;
            public const int IcMenuCamera = 17301559;
            public const int IcMenuClose = 17301560;
            public const int IcMenuDelete = 17301564;
            public const int IcMenuEdit = 17301566;
            public const int IcMenuGallery = 17301567;
            public const int IcMenuInfoDetails = 17301569;
            public const int IcMenuPreferences = 17301577;
            public const int IcMenuSave = 17301582;
            public const int IcMenuSend = 17301584;
        }

        public sealed partial class Color
        {
            public const int Transparent = 17170445;
        }
    }
}
