/*
 * Plain data holding a device label's fields: version, fabrication number and index, technology
 * type, material number and a list of software ids.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Cloud.DataModels.Device
{
    public class DeviceIdentificationLabel
    {
        public string Version { get; set; }

        public string FabricationNumber { get; set; }

        public string FabricationIndex { get; set; }

        public string TechnologyType { get; set; }

        public string MaterialNumber { get; set; }

        public List<int> SoftwareIds { get; set; }
    }
}
