// The part of the android.app.Dialog stand-in that the app (005) names beyond 002: the
// DialogInterface a dialog is.
using Android.Content;

namespace Android.App
{
    public partial class Dialog : IDialogInterface
    {
    }
}

namespace Android.Content
{
    public partial interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();
        void Dismiss();
    }
}
