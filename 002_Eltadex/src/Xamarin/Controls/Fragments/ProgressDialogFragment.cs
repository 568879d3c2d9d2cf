/*
 * Shows a modal progress dialog inside a DialogFragment, set up through the Create factory. Create
 * puts the title, the message and the cancel flag into the fragment's arguments Bundle, and
 * OnCreateDialog reads them back when the dialog is built, so the settings survive the fragment
 * being recreated.
 */
using System;
using Android.App;
using Android.OS;

namespace Eltadex.Xamarin.Controls.Fragments
{
    public class ProgressDialogFragment : DialogFragment
    {
        public const string TAG = "progresDialogFragment";

        /// <summary>
        /// A null title or content is stored as null and is replaced by the loading strings when
        /// the dialog is built.
        /// </summary>
        public static ProgressDialogFragment Create(string title = null, string content = null, bool isCancelable = false)
        {
            var args = new Bundle();
            args.PutString("title", title);
            args.PutString("content", content);
            args.PutBoolean("cancelable", isCancelable);

            return new ProgressDialogFragment { Arguments = args };
        }

        /// <summary>
        /// Private so that callers go through Create; the JNI constructor below is used by the
        /// runtime.
        /// </summary>
        ProgressDialogFragment()
        {
        }

        public ProgressDialogFragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = new ProgressDialog(Activity);
            // The one flag controls both back-button cancelling and cancelling by a tap outside
            // the dialog.
            dialog.SetCancelable(Arguments.GetBoolean("cancelable", false));
            dialog.SetCanceledOnTouchOutside(Arguments.GetBoolean("cancelable", false));
            dialog.SetTitle(Arguments.GetString("title", null) ?? GetString(Resource.String.loading_title));
            dialog.SetMessage(Arguments.GetString("content", null) ?? GetString(Resource.String.loading_content));

            return dialog;
        }
    }
}
