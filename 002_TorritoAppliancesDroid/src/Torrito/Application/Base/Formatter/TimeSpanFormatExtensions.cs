using System;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Application.Base.Formatter
{
    /// <summary>
    /// Texts of an appliance's start and end times, which are times of day.
    /// </summary>
    public static class TimeSpanFormatExtensions
    {
        /// <summary>The time of day as hours and minutes, e.g. 07:05; a time past midnight wraps around.</summary>
        public static string Format(this TimeSpan time)
        {
            var minutes = (int)Math.Floor(time.TotalMinutes) % (24 * 60);
            if (minutes < 0)
            {
                minutes += 24 * 60;
            }

            return string.Format("{0:00}:{1:00}", minutes / 60, minutes % 60);
        }

        /// <summary>
        /// A time in the current minute (a start now) reads as "start now"; any other as <see cref="Format"/>: a later start, a
        /// rinse plan's start earlier in the day, or a running program's remaining time, which the screens pass here too.
        /// </summary>
        public static string FormatToNow(this TimeSpan time)
        {
            if (time.Format() == DateTime.Now.TimeOfDay.Format())
            {
                return "APP__START_NOW".Localize();
            }

            return time.Format();
        }
    }
}
