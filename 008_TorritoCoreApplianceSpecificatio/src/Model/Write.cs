/*
 * A write step: an optional condition, a request value and the REST calls to send.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class Write
    {
        public string Condition { get; set; }
        public string ReqValue { get; set; }
        public List<Rest> RestActions { get; set; }
    }
}
