/*
 * Static date helpers: an inclusive overlap test for two date ranges, a week-of-year number from
 * the current culture's calendar, Hebrew day and month names, and relative-age phrases in Hebrew
 * and English. The two phrase methods walk the same ladder of thresholds from the largest unit
 * down, reading only the Days, Hours and Minutes components of the span, so the first rung that
 * matches wins.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Eltadex.Infrastructure
{
    public static class TimeUtils
    {
        //get value of a dates range that start and end data are teh keyvalue
        public static bool IsDateIntersect(KeyValuePair<DateTime, DateTime> dates1, KeyValuePair<DateTime, DateTime> dates2)
        {
            // Key is the start and Value the end of each range, and every bound is inclusive. The
            // three tests cover dates1 ending inside dates2, dates1 starting inside dates2, and
            // dates1 enclosing dates2; dates2 lying inside dates1 is caught by the first test.
            // Ranges that only touch count as intersecting: [1..5] and [5..9] pass the first test
            // because 5 >= 5 and 5 <= 9.
            if ((dates1.Value >= dates2.Key && dates1.Value <= dates2.Value) ||
                (dates1.Key >= dates2.Key && dates1.Key <= dates2.Value) ||
                (dates1.Key <= dates2.Key && dates1.Value >= dates2.Value))
            {
                return true;
            }
            return false;
        }

        public static int GetWeekNumber(DateTime dt)
        {
            // The result depends on the current culture's calendar; week 1 is the first
            // Sunday-started week that has at least four days in the new year.
            return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
               dt
               , CalendarWeekRule.FirstFourDayWeek
               , DayOfWeek.Sunday);
      
        }

        public static string GetHebDay(DateTime d, bool isAbreviate)
        {
            string thisDay = "";
            string abreviate = "";
            // Each DayOfWeek sets both a full Hebrew name and a one-letter abbreviation, and
            // isAbreviate picks which one is returned.
            switch (d.DayOfWeek)
            {
                case DayOfWeek.Sunday: thisDay = "ראשון";
                    abreviate = "א";
                    break;
                case DayOfWeek.Monday: thisDay = "שני";
                    abreviate = "ב";
                    break;
                case DayOfWeek.Tuesday: thisDay = "שלישי";
                    abreviate = "ג";
                    break;
                case DayOfWeek.Wednesday: thisDay = "רביעי";
                    abreviate = "ד";
                    break;
                case DayOfWeek.Thursday: thisDay = "חמישי";
                    abreviate = "ה";
                    break;
                case DayOfWeek.Friday: thisDay = "שישי";
                    abreviate = "ו";
                    break;
                case DayOfWeek.Saturday: thisDay = "שבת";
                    abreviate = "ש";
                    break;
            }
            if (isAbreviate)
                return abreviate;
            return thisDay;
        }

        public static string GetHebMonth(DateTime d)
        {
            string thisMonth = "";
            // DateTime.Month is always 1 to 12, so one of these cases always matches and the empty
            // initial value is never returned.
            switch (d.Month)
            {
                case 1: thisMonth = "ינואר";
                    break;
                case 2: thisMonth = "פברואר";
                    break;
                case 3: thisMonth = "מרץ";
                    break;
                case 4: thisMonth = "אפריל";
                    break;
                case 5: thisMonth = "מאי";
                    break;
                case 6: thisMonth = "יוני";
                    break;
                case 7: thisMonth = "יולי";
                    break;
                case 8: thisMonth = "אוגוסט";
                    break;
                case 9: thisMonth = "ספטמבר";
                    break;
                case 10: thisMonth = "אוקטובר";
                    break;
                case 11: thisMonth = "נובמבר";
                    break;
                case 12: thisMonth = "דצמבר";
                    break;

            }
            return thisMonth;
        }

        public static string GetHebrewTimeSpan(TimeSpan ts)
        {
            if (ts.Days > 360)
                return "לפני יותר משנה";
            // Integer division by 30 gives the month count: 100 days yields 3, and 360 days yields
            // 12.
            if (ts.Days > 80)
                return "לפני כ-"+(ts.Days/30).ToString()+" חודשים";
            if (ts.Days > 55)
                return "לפני כחודשיים";
            if (ts.Days > 25)
                return "לפני כחודש";


            if (ts.Days > 19)
                return "לפני כשלושה שבועות";
            if (ts.Days >= 13)
                return "לפני כשבועיים";
            if (ts.Days >= 7)
                return "לפני כשבוע";

            // Spans of 3 to 6 days share one fixed phrase here, while the English method prints
            // the day count instead.
            if (ts.Days > 2)
                return "לפני כשלושה ימים";

            if (ts.Days == 2)
                return "לפני כיומיים";

            if (ts.Days == 1)
                return "אתמול";

            // Hours and Minutes are components, not totals, and are reached only when Days is 0.
            // Spans under two minutes fall through to the final phrase, and so do negative spans,
            // because all their components are negative.
            if (ts.Hours > 2)
                return "לפני כ-" + ts.Hours + " שעות";
            if (ts.Hours == 2)
                return "לפני כשעתיים";
            if (ts.Hours == 1)
                return "לפני כשעה";

            if (ts.Minutes > 1)
                return "לפני כ-" + ts.Minutes + " דקות";

            return "ממש הרגע";
        }

        public static string GetEnglishTimeSpan(TimeSpan ts)
        {
            if (ts.Days > 360)
                return "More than a year ago";
            // These are the same thresholds as in the Hebrew method: 100 days gives 100/30 = 3, so
            // "3 months ago".
            if (ts.Days > 80)
                return (ts.Days/30).ToString()+" months ago";
            if (ts.Days > 55)
                return "Two months ago";
            if (ts.Days > 25)
                return "About a month ago";


            if (ts.Days > 19)
                return "Three weeks ago";
            if (ts.Days >= 13)
                return "Two weeks ago";
            if (ts.Days >= 7)
                return "A week ago";

            // From 2 to 6 days the count itself is printed, e.g. "4 days ago".
            if (ts.Days >= 2)
                return ts.Days + " days ago";

            if (ts.Days == 1)
                return "Yesterday";

            if (ts.Hours >= 2)
                return ts.Hours+" hours ago";
            if (ts.Hours == 1)
                return "An hour ago";

            if (ts.Minutes > 1)
                return ts.Minutes + " minutes ago";

            return "Just now";
        }
    } 	
}
