using System;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Unix time conversion to DateTime.
    /// </summary>
    public static class LongExtension
    {
        /// <summary>
        /// Get date time from Unix time, i.e. convert seconds from 1970-01-01 to DateTime in Local time.
        /// </summary>
        /// <param name="unixTime">The seconds to convert to DateTime.</param>
        /// <returns>The DateTime object in local time.</returns>
        public static DateTime FromUnixTimeInSeconds(this long unixTime)
        {
            var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan timeSpan = TimeSpan.FromSeconds(unixTime);
            // The result is in local time. Use the UTC value before ToLocalTime to compare across
            // time zones.
            return unixEpoch.Add(timeSpan).ToLocalTime();
        }
    }
}
