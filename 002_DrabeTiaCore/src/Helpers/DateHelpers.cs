/*
 * Extends DateTime with an end-of-day conversion that passes null through for nullable dates, and
 * with a formatter that turns DateTime.MinValue into an empty string.
 */
using System;

namespace DrabeTia.Core.Helpers
{
    public static class DateHelpers
    {
        public static DateTime? EndOfDay(this DateTime? aDate)
        {
            if (aDate.HasValue)
            {
                return aDate.Value.EndOfDay();
            }

            return null;
        }

        public static DateTime EndOfDay(this DateTime aDate)
        {
            // Keeps the date and its Kind but sets the time to 23:59:59.999, so every time on a
            // given day maps to the same last-millisecond value.
            return new DateTime(aDate.Year, aDate.Month, aDate.Day, 23, 59, 59, 999, aDate.Kind);
        }

        public static string ConvertDateTimeToString(this DateTime aDate, string aFormat)
        {
            if (aDate <= DateTime.MinValue)
            {
                // Protect against errors if empty.
                return string.Empty;
            }

            return aDate.ToString(aFormat);
        }
    }
}
