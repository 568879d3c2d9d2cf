// Stand-in for Android.Resource: the platform's own resource ids, with Android's values.
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Id
        {
            public const int Content = 16908290;
            public const int Home = 16908332;
            public const int List = 16908298;
            public const int Empty = 16908292;
            public const int Text1 = 16908308;
            public const int Text2 = 16908309;
            public const int Icon = 16908294;
        }

        public sealed partial class Drawable
        {
            public const int IcDelete = 17301533;
            public const int IcMenuCamera = 17301559;
            /// <summary>ic_menu_close_clear_cancel.</summary>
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

        public sealed partial class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}
