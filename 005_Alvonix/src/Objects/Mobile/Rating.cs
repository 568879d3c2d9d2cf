/*
 * Keeps one rating-prompt record per installed app version in the local SQLite database and
 * decides when to ask the user to rate the app. ShowRatingDialogIfNeeded loads or creates the
 * record, counts a usage while the status is NotRated, and schedules the dialog once the count
 * reaches the configured threshold. Each button callback then changes the record, saves it and
 * sends an analytics event.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Newtonsoft.Json;
using SQLite;
using Alvonix.Droid;
using Alvonix.Droid.Activities;

namespace Objects.Mobile
{
    public class Rating
    {
        private const string ANALYTICS_CATEGORY = "rating_popup";
        /// <summary>
        /// Version is the primary key, so each app version keeps its own counter and status, and a
        /// new version starts from zero.
        /// </summary>
        [PrimaryKey]
        public string Version { get; set; }

        public int UsagesCount { get; set; }

        public Enums.UserRatingStatus Status { get; set; }

        public static async Task<bool> ShowRatingDialogIfNeeded(Context ctx, int delayBeforeShowMS = 0)
        {
            var shown = false;
            var row = await Eltadex.Xamarin.Instances.Database.RunAsync(c => c.Table<Rating>().FirstOrDefault(t => t.Version == AlvonixActivity.AppSettings.InstalledVersion));
            if (row == null)
            {
	            row = new Rating {Status = Enums.UserRatingStatus.NotRated, UsagesCount = 0, Version = AlvonixActivity.AppSettings.InstalledVersion};
	            await Eltadex.Xamarin.Instances.Database.RunAsync(c => c.Insert(row));
            }

            // Because && stops early, the count rises only while the status is NotRated. With a
            // threshold of 5, calls one to four raise the count to 4 and save it, and the fifth
            // call reaches 5 and shows the dialog.
            if (row.Status == Enums.UserRatingStatus.NotRated && ++row.UsagesCount >= AlvonixActivity.AppSettings.UsagesBeforeAskToRate)
            {
	            var view = new Alvonix.Droid.Views.AlvonixDialogView(ctx);

	            // shown is true once the dialog is scheduled; the dialog itself appears after
	            // delayBeforeShowMS.
	            shown = true;
	            view.SetTitle(Resource.String.rating_popup_title);
	            view.SetContent(Resource.String.rating_popup_content, false);
	            view.SetPositiveButton(Resource.String.rating_positive_btn_caption, () => RunRating(row, ctx));
	            view.SetNeurtralButton(Resource.String.rating_neutral_btn_caption, () => delayRating(row));
	            view.SetNegativeButton(Resource.String.rating_negative_btn_caption, () => cancelRating(row));
	            
	            using (var handler = new Android.OS.Handler())
	            {
		            handler.PostDelayed(() => view.ShowAsDialog(false), delayBeforeShowMS);
	            }

	            Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.EasyTracker.Tracker, ANALYTICS_CATEGORY, "displayed");
            }
            else
            {
	            // The save here starts without being awaited. In the dialog branch, the raised
	            // count is saved only by a button callback.
	            Eltadex.Xamarin.Instances.Database.RunAsync(c => c.Update(row));
            }

            return shown;
        }

        private static void RunRating(Rating row, Context ctx)
        {
            row.Status = Enums.UserRatingStatus.Rated;
            Eltadex.Xamarin.Instances.Database.RunAsync(c => c.Update(row));
            Alvonix.Objects.Utils.ShowAppOnMarket(ctx);
            Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.EasyTracker.Tracker, ANALYTICS_CATEGORY, "yes");
        }

        private static void delayRating(Rating row)
        {
            Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.EasyTracker.Tracker, ANALYTICS_CATEGORY, "later");
            // With a threshold of 5, resetting the count to 1 means four more counted usages
            // before the dialog shows again.
            row.UsagesCount = 1;
            Eltadex.Xamarin.Instances.Database.RunAsync(c => c.Update(row));
        }

        private static void cancelRating(Rating row)
        {
            Eltadex.Xamarin.Android.Libs.AnalyticsV2.Utils.SendEventAsync(Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking.EasyTracker.Tracker, ANALYTICS_CATEGORY, "no");
            // Any status other than NotRated fails the check in ShowRatingDialogIfNeeded, so this
            // version never shows the dialog again.
            row.Status = Enums.UserRatingStatus.WontRate;
            Eltadex.Xamarin.Instances.Database.RunAsync(c => c.Update(row));
        }
    }
}
