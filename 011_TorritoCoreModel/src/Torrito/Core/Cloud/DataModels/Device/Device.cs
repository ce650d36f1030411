using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.DataModels;

namespace Torrito.Core.Cloud.DataModels.Device
{
    /// <summary>
    /// One appliance behind a host, together with its identity, its last known state and its
    /// product list.
    /// </summary>
    public class Device
    {
        public string FabricationNumber { get; set; }
        public bool EnforceLocalCommunication { get; set; }

        public string Hostname { get; set; }

        /// <summary>
        /// Type of the connected Host (Internet/Local)
        /// </summary>    
        public HostTypeEnum HostType { get; set; }

        /// <summary>
        /// state object holding state information from a product's protocol handler
        /// </summary>
        public DeviceState DeviceState { get; set; }

        public DeviceIdentification DeviceIdentification { get; set; }

        /// <summary>
        /// list of produce items, coresponding to the host's device list
        /// not necessary the same length, if
        /// a) there is no product for a <see cref="DeviceItem"/>
        /// b) there is a product, but no notification
        /// </summary>
        public List<ProductListItem> ProductList { get; set; }

        /// <summary>
        /// Set on first platform dependent device initialisation and keep for later use.
        /// </summary>
        public byte[] Dop2DeviceContext { get; set; }

        /// <summary>
        /// Set if a lexicon file is available.
        /// Provides urls to get additional product informations
        /// </summary>
        public Services Services { get; set; }

        /// <summary>
        /// Do not clone <see cref="DeviceState"/> and <see cref="Services"/> since they are independant of their source object.
        /// </summary>
        public Device ShallowCopy()
        {
            var device = new Device
            {
                FabricationNumber = FabricationNumber,
                EnforceLocalCommunication = EnforceLocalCommunication,
                Hostname = Hostname,
                HostType = HostType,
                DeviceState = DeviceState, // No clone,
                DeviceIdentification = DeviceIdentification,
                ProductList = ProductList?.Select(x => x).ToList() ?? new List<ProductListItem>()
            };

            return device;
        }
    }
}
