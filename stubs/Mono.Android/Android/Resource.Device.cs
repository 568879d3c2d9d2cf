// Stand-in for Android.Resource: the platform ids the device's own views carry, with Android's
// values (the text field of an EditTextPreference's dialog is android:id/edit).
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Id
        {
            public const int Edit = 16908291;
        }
    }
}
