using System;

namespace Torrito.Core.Cloud.DataModels.Device
{
    /// <summary>
    /// Times of day of a device's program, counted from now.
    /// </summary>
    public static class DeviceStateExtensions
    {
        /// <summary>
        /// When the program starts: now plus the delay until start.
        /// </summary>
        public static TimeSpan StartTime(this DeviceState deviceState)
        {
            return DateTime.Now.TimeOfDay + deviceState.StartDuration;
        }

        /// <summary>
        /// When the program ends: now plus the delay until start plus the remaining run time.
        /// </summary>
        public static TimeSpan EndTime(this DeviceState deviceState)
        {
            return deviceState.StartTime() + deviceState.RemainingTime;
        }
    }
}
