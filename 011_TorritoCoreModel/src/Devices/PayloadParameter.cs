using Torrito.Core.Model.Devices;
using System;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// One value slot in a REST payload. It carries either fixed Data or a value restricted by
    /// Enums or Range.
    /// </summary>
    public class PayloadParameter
    {
        /// <summary>
        /// Human friendly string representing this parameter.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// For JSON payloads the path where the data shall be inserted.
        /// For JSON arrays the '#' character can be used as wildcard to access
        /// every element for the respective JSON sub-element e.g. [bookmarkid][#][@value]
        /// </summary>
        public string JsonPath { get; set; }

        /// <summary>
        /// Reference to the respective value to be transferred with this request.
        /// e.g ref:PARAM
        /// </summary>
        public string Ref { get; set; }

        /// <summary>
        /// Determines only the valid values that can be transferred by this parameter,
        /// if absent any value (as per Data Format specs) can be used.
        /// </summary>
        public Enums Enums { get; set; }

        /// <summary>
        /// The raw data to be transferred with this payload parameter.
        //  e.g. 'data"something"' json path is [data]
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Defines the Datatype of the object stored within property Data.
        /// because Data could contain Raw Data that has to be represented as String in case the JSON has to be rendered.
        /// </summary>
        public Type DataType { get; set; }

        /// <summary>
        /// This allows dynamic data encoding from device XML DL data type to payload expected
        /// data.Only applicable for 'data' instead of 'enums'. (read more in Data Formatting section below)
        /// </summary>
        public Format Format { get; set; }

        /// <summary>
        /// Determines the range of values that can be transferred by this parameter.
        /// Like other attributes, if this attribute is absent, any value can be used.
        /// </summary>
        public Range Range { get; set; }



    }
}
