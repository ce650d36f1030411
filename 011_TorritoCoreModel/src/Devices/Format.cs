using System;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Describes how a payload value should be formatted into a string before it is sent.
    /// </summary>
    public class Format
    {
        /// <summary>
        /// Supported Values: "Decimal"
        /// </summary>
        public string NumeralSystem { get; set; }

        /// <summary>
        /// Represents the target length of the string value in number of digits
        /// 0 if not required.
        /// </summary>
        public int NumberOfDigits { get; set; }

        /// <summary>
        /// Bit Ordering the Client should use when formating the value. Set to "little" if not required.
        /// Supported Values: "little”, "big".
        /// </summary>
        public string Endian { get; set; }
    }
}
