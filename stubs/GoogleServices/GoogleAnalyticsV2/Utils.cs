// Stand-in for the helper class of the Analytics v2 binding (Eltadex.Xamarin.Android.Libs.
// AnalyticsV2.Utils) as the app calls it: it hands the event to the tracker, which records it and
// sends nothing.
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;

namespace Eltadex.Xamarin.Android.Libs.AnalyticsV2
{
    public static partial class Utils
    {
        /// <summary>
        /// A null tracker (analytics never started) drops the event.
        /// </summary>
        public static void SendEventAsync(this Tracker tracker, string category, string action, string label = "", long value = 0)
        {
            if (tracker != null)
                tracker.SendEventAsync(category, action, label, value);
        }
    }
}
