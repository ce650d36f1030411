using System;
using System.Collections.Generic;
using Torrito.Core.Model;

namespace Torrito.Core.Cloud.DataModels.Device
{
    /// <summary>
    /// Network end point that devices are reached through, either by name or by IP address.
    /// </summary>
    public class Host
    {
        /// <summary>
		/// Dns Name of the host
		/// </summary>
        public string Hostname { get; set; }

        /// <summary>
        /// IP-Address of the host
        /// </summary>
        public IPAddress IPAddress { get; set; }

        /// <summary>
        /// Id of the group that is responsible for this host.
        /// </summary> 
        public string GroupID { get; set; }

        /// <summary>
        /// Path of the host on webserver
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Is the host authenticated, in case discoverd in "ungrouped"-state
        /// </summary>
        public int SecurityLevel { get; set; }

        /// <summary>
        /// The host type
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Devices connected to this host
        /// </summary>                    
        public List<Torrito.Core.Cloud.DataModels.Device.Device> Devices { get; set; }
    }
}
