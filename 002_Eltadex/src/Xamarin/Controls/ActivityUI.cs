using System;
using Android.App;
using Eltadex.Xamarin.Infrastructure;

namespace Eltadex.Xamarin.Controls
{
    /// <summary>
    /// The loading indicator of one activity. Nothing is shown or hidden once the activity is no
    /// longer valid (finishing or released), since its fragments can no longer change then.
    /// </summary>
    public class ActivityUI
    {
        private readonly Activity _act;

        public ActivityUI(Activity act)
        {
            _act = act;
        }

        public bool IsValid
        {
            get { return IsActivityValid(_act); }
        }

        /// <summary>
        /// True while the activity still has its native peer and is not finishing.
        /// </summary>
        public static bool IsActivityValid(Activity act)
        {
            return Utils.IsObjectValid(act) && !act.IsFinishing;
        }

        public void ShowLoading(string title = null, string content = null, bool isCancelable = false)
        {
            if (IsValid)
                _act.ShowLoading(title, content, isCancelable);
        }

        /// <summary>
        /// Resource ids below 1 fall back to the default loading title or content.
        /// </summary>
        public void ShowLoading(int titleRes, int contentRes, bool isCancelable = false)
        {
            if (IsValid)
                ShowLoading(titleRes > 0 ? _act.GetString(titleRes) : null, contentRes > 0 ? _act.GetString(contentRes) : null, isCancelable);
        }

        public void HideLoading()
        {
            if (IsValid)
                _act.HideLoading();
        }
    }
}
