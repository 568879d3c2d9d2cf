// The part of the android.content.Intent stand-in that the app (005) calls beyond 002: the
// constructor that names the component by its Java class.
namespace Android.Content
{
    public partial class Intent
    {
        public Intent(Context packageContext, Java.Lang.Class type)
            : this(packageContext, type.Type)
        {
        }
    }
}
