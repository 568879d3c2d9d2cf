// Android namespaces the app imports without using a type of them (android.animation,
// android.accessibilityservice, android.text.style): one base class each, so the imports bind.
namespace Android.Animation
{
    public abstract partial class Animator : Java.Lang.Object
    {
    }
}

namespace Android.AccessibilityServices
{
    public abstract partial class AccessibilityService : Android.App.Service
    {
    }
}

namespace Android.Text.Style
{
    public abstract partial class CharacterStyle : Java.Lang.Object
    {
    }
}
