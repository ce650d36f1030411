/*
 * Formats a time span as total hours and minutes, folding whole days into the hour count.
 */
using System;

namespace Torrito.Core.Extensions
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Return String in (HH):mm
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string ToStringWithDaysInHours(this TimeSpan t)
        {
            // Each day adds 24 hours, so 1 day 3 hours gives 27.
            int hours = t.Hours + (t.Days * 24);
            string minutes = t.ToString("mm");
            return string.Format("{0}:{1}", hours, minutes);
        }

    }
}
