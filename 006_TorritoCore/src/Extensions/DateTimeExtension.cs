using System;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Unix time conversion from DateTime.
    /// </summary>
    public static class DateTimeExtension
    {
        /// <summary>
        /// Get time as Unix time, i.e. in seconds since 1970-01-01 UTC.
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long ToUnixTimeInSeconds(this DateTime dateTime)
        {
            var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Unspecified-kind values are treated as local by ToUniversalTime. The result is
            // rounded to the nearest second, not truncated.
            return Convert.ToInt64((dateTime.ToUniversalTime() - unixEpoch).TotalSeconds);
        }
    }
}
