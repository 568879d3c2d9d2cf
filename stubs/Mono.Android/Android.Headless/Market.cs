// Stand-in for the phone's app store app (Google Play): it opens for market:// links (ACTION_VIEW,
// e.g. market://details?id=<package>) and shows that app's page. Back leaves it, and a caller that
// asked for a result gets none (Canceled), as from the store app.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Android.Headless
{
    public partial class MarketActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Title = "Play Store";
            SetContentView(new TextView(this) { Text = "App page: " + (Intent.Data?.GetQueryParameter("id") ?? Intent.Data?.ToString()) });
        }
    }

    public static partial class Device
    {
        /// <summary>The activity of another app on the phone that takes an intent naming no class (null: none does).</summary>
        static Type OtherApp(Intent intent)
        {
            return intent.Action == Intent.ActionView && intent.Data?.Scheme == "market" ? typeof(MarketActivity) : null;
        }
    }
}
