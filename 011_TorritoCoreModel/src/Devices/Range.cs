using System;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Numeric limits for a payload parameter. All three values default to 0 when not set.
    /// </summary>
    public class Range
    {
        /// <summary>
        /// Set to the minValue of the respective data point as provided in the device's
        /// XML-based documentation.
        /// </summary>
        public int MinValue { get; set; }

        /// <summary>
        /// Set to the maxValue of the respective data point as provided in the device's
        /// XML-based documentation.
        /// </summary>
        public int MaxValue { get; set; }

        /// <summary>
        /// Set to the stepSize of the respective data point as provided in the device's
        /// XML-based documentation.
        /// </summary>
        public int StepSize { get; set; }
    }
}
