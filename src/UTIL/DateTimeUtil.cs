using System;

namespace TVAMS.UTIL
{
    /// <summary>
    /// Helpers for the dates of a month.
    /// </summary>
    public static class DateTimeUtil
    {
        /// <summary>
        /// Handed to each booked spot: the spot's time is fixed unless this is set.
        /// </summary>
        public static bool FixedDate = false;

        public static DateTime GetFirstDateOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime GetLastDateOfMonth(this DateTime date)
        {
            return GetFirstDateOfMonth(date).AddMonths(1).AddDays(-1);
        }
    }
}
