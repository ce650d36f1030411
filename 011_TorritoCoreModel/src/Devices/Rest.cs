using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Represents the method by which the HTTP request is made.
    /// </summary>
    public class Rest
    {
        /// <summary>
        /// Resource url.
        /// </summary>
        public string Resource { get; set; }

        /// <summary>
        /// The Request Type.
        /// Supported Values: "GET", "PUT"
        /// </summary>
        public HttpMethod Method { get; set; }

        /// <summary>
        /// The raw representation of the payload if applicable. 
        /// </summary>
        public string Payload { get; set; }

        /// <summary>
        /// An array of PayloadParameter holding respective data.
        /// </summary>
        public List<PayloadParameter> PayloadParameters { get; set; }
    }
}
