using System;
using System.Globalization;

namespace MELDADEX.Reports.Core
{
    /// <summary>
    /// The bounds of the date ranges a report filter offers as presets (today, this week, last
    /// month ...): a range starts at 00:00:00 of its first day and ends at 23:59:59 of its last day.
    /// </summary>
    public static class DateTimeFormat
    {
        #region Methods
        /// <summary>Start of today.</summary>
        public static DateTime GetDayStart() { return DateTime.Today; }

        /// <summary>End of today.</summary>
        public static DateTime GetDayEnd() { return EndOf(DateTime.Today); }

        /// <summary>Start of yesterday.</summary>
        public static DateTime GetYestStart() { return DateTime.Today.AddDays(-1); }

        /// <summary>End of yesterday.</summary>
        public static DateTime GetYestEnd() { return EndOf(DateTime.Today.AddDays(-1)); }

        /// <summary>Start of this week (the culture's first day of the week).</summary>
        public static DateTime GetWeekStart()
        {
            DateTime l_Today = DateTime.Today;
            int l_Back = ((int)l_Today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
            return l_Today.AddDays(-l_Back);
        }

        /// <summary>End of this week.</summary>
        public static DateTime GetWeekEnd() { return EndOf(GetWeekStart().AddDays(6)); }

        /// <summary>Start of last week.</summary>
        public static DateTime GetLastWeekStart() { return GetWeekStart().AddDays(-7); }

        /// <summary>End of last week.</summary>
        public static DateTime GetLastWeekEnd() { return EndOf(GetWeekStart().AddDays(-1)); }

        /// <summary>Start of this month.</summary>
        public static DateTime GetMonthStart() { return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1); }

        /// <summary>Start of last month.</summary>
        public static DateTime GetLastMonthStart() { return GetMonthStart().AddMonths(-1); }

        /// <summary>End of last month.</summary>
        public static DateTime GetLastMonthEnd() { return EndOf(GetMonthStart().AddDays(-1)); }

        /// <summary>Start of this year.</summary>
        public static DateTime GetYearStart() { return new DateTime(DateTime.Today.Year, 1, 1); }

        /// <summary>End of this year.</summary>
        public static DateTime GetYearEnd() { return EndOf(new DateTime(DateTime.Today.Year, 12, 31)); }

        /// <summary>Start of last year.</summary>
        public static DateTime GetLastYearStart() { return GetYearStart().AddYears(-1); }

        /// <summary>End of last year.</summary>
        public static DateTime GetLastYearEnd() { return EndOf(GetYearStart().AddDays(-1)); }

        private static DateTime EndOf(DateTime day)
        {
            return day.Date.AddDays(1).AddSeconds(-1);
        }
        #endregion
    }
}
