using System;
using System.Collections.Generic;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// The list of allowed values for a payload parameter. Items is null unless it is assigned.
    /// </summary>
    public class Enums
    {
        public List<EnumItem> Items { get; set; }
    }

    /// <summary>
    /// A single allowed value. Ordinal and BoolValue fall back to 0 and false when they are absent.
    /// </summary>
    public class EnumItem
    {
        /// <summary>
        /// Sent ordinal if applicable, not present if this enumeration is about true/false.
        /// </summary>
        public Int64 Ordinal { get; set; }

        /// <summary>
        /// Actual value converted to Boolean if this enumeration is about true/false, false
        /// if no bool representation available.
        /// </summary>
        public bool BoolValue { get; set; }
        
        /// <summary>
        /// Human friendly string representing this enum item.
        /// </summary>
        public string LocalizationKey { get; set; }
    }
}
