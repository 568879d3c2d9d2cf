/*
 * Checks the static helpers in TimeUtils and Utils against fixed expected values: date-range
 * intersection, week numbering, relative-time phrases in English and Hebrew, and contact filtering
 * by phone. The first three tests are pure calls. The contact test adds two contacts to the shared
 * AddressBook.DeviceContacts list under its lock, queries them through Utils.GetContacts, then
 * removes them. It compares only results whose ids carry its "utils-" prefix, so other contacts on
 * the device do not affect the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Eltadex.Infrastructure;
using Eltadex.Xamarin.Infrastructure;
using Xamarin.Contacts;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>002's helpers: date ranges, week numbers and relative times; the device's contacts.</summary>
    public class EltadexUtilsTests
    {
        [Fact]
        public void DateRangesIntersectWhenTheyOverlapTouchOrHoldOneAnother()
        {
            // Maps two day offsets from a fixed date to a start/end pair, so days(0, 5) runs from
            // the 1st to the 6th.
            Func<int, int, KeyValuePair<DateTime, DateTime>> days = (from, to) =>
                new KeyValuePair<DateTime, DateTime>(new DateTime(2024, 3, 1).AddDays(from), new DateTime(2024, 3, 1).AddDays(to));

            // Each overlapping or containing case is checked in both argument orders, so the
            // result must not depend on which range comes first.
            Assert.True(TimeUtils.IsDateIntersect(days(0, 5), days(3, 8)));
            Assert.True(TimeUtils.IsDateIntersect(days(3, 8), days(0, 5)));
            Assert.True(TimeUtils.IsDateIntersect(days(0, 9), days(3, 5)));
            Assert.True(TimeUtils.IsDateIntersect(days(3, 5), days(0, 9)));
            // Ranges that share only a boundary day (0–3 and 3–5) still count as intersecting, so
            // the ends are inclusive.
            Assert.True(TimeUtils.IsDateIntersect(days(0, 3), days(3, 5)));
            // A one-day gap on either side (ending on day 2, or starting on day 6, against 3–5)
            // gives false.
            Assert.False(TimeUtils.IsDateIntersect(days(0, 2), days(3, 5)));
            Assert.False(TimeUtils.IsDateIntersect(days(6, 9), days(3, 5)));
        }

        [Fact]
        public void WeeksStartOnSundayAndTheFirstHasFourDaysOfTheYear()
        {
            // 1 January 2021 is a Friday: its week has two days of 2021, so it is 2020's last.
            var dates = new[] { new DateTime(2021, 1, 2), new DateTime(2021, 1, 3), new DateTime(2021, 1, 9), new DateTime(2021, 1, 10) };

            // Saturday 2 January is still week 53, while Sunday 3 January and Saturday 9 January
            // are both week 1. Sunday 10 January opens week 2, so each week runs from Sunday to
            // Saturday.
            Assert.Equal(new[] { 53, 1, 1, 2 }, dates.Select(TimeUtils.GetWeekNumber));
        }

        [Fact]
        public void RelativeTimesNameTheLargestUnitThatFits()
        {
            // The spans are ordered from largest to smallest, so each expected phrase names the
            // coarsest unit that fits. For example, 100 days gives "3 months" and 20 days gives
            // "Three weeks".
            var spans = new[] { TimeSpan.FromDays(400), TimeSpan.FromDays(100), TimeSpan.FromDays(20), TimeSpan.FromDays(4), TimeSpan.FromDays(1),
                TimeSpan.FromHours(5), TimeSpan.FromHours(2), TimeSpan.FromMinutes(10), TimeSpan.FromSeconds(30) };

            Assert.Equal(new[] { "More than a year ago", "3 months ago", "Three weeks ago", "4 days ago", "Yesterday", "5 hours ago", "2 hours ago",
                "10 minutes ago", "Just now" }, spans.Select(TimeUtils.GetEnglishTimeSpan));
            // The same spans are passed to the Hebrew helper, and each expected string pairs by
            // position with its English counterpart.
            Assert.Equal(new[] { "לפני יותר משנה", "לפני כ-3 חודשים", "לפני כשלושה שבועות", "לפני כשלושה ימים", "אתמול", "לפני כ-5 שעות", "לפני כשעתיים",
                "לפני כ-10 דקות", "ממש הרגע" }, spans.Select(TimeUtils.GetHebrewTimeSpan));
        }

        [Fact]
        public async Task ContactsWithAPhoneOnlyLeaveOutTheDevicesContactsWithout()
        {
            // One contact has a phone and one has none. The "utils-" ids let the assertions pick
            // these two out of whatever the device already holds.
            var ann = new Contact { Id = "utils-1", DisplayName = "Ann", Phones = new List<Phone> { new Phone { Number = "555 0100", Label = "Mobile" } } };
            var bob = new Contact { Id = "utils-2", DisplayName = "Bob" };
            // The list is static and shared, so it is changed only under its own lock.
            lock (AddressBook.DeviceContacts)
                AddressBook.DeviceContacts.AddRange(new[] { ann, bob });
            var book = new AddressBook(Application.Context);

            // The second argument is the only one that differs between the two calls. With true
            // the phoneless contact is left out, and with false it is kept.
            var withPhone = await Utils.GetContacts(book, true, true);
            var all = await Utils.GetContacts(book, false, true);

            Assert.Equal(new[] { ann }, withPhone.Where(c => c.Id.StartsWith("utils-")));
            // The expected order matches the insertion order, so the helper must keep the device
            // list's order.
            Assert.Equal(new[] { ann, bob }, all.Where(c => c.Id.StartsWith("utils-")));
            lock (AddressBook.DeviceContacts)
                AddressBook.DeviceContacts.RemoveAll(c => c == ann || c == bob);
        }
    }
}
