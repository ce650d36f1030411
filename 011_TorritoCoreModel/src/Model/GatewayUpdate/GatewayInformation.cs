/*
 * Data shapes for gateway hosts and their firmware updates. Gateway describes one host with its
 * devices and update status. GatewayInformation carries version comparison results with the type
 * as text. GatewayUpdateInformation splits an update reply into success and failure parts.
 */
using System.Collections.Generic;

namespace Torrito.Core.Model.Model.GatewayUpdate
{
    public class Gateway
    {
        public string HostName { get; set; }

        public string HostType { get; set; }

        public bool IsUpdateAvailable { get; set; }
        public string FirmwareVersion { get; set; }
        public string AvailableVersion { get; set; }
        public List<Cloud.DataModels.Device.Device> Devices { get; set; }
        /// <summary>
        /// An update status object here, whereas GatewayInformation uses a plain bool for the same
        /// name.
        /// </summary>
        public GatewayUpdateStatus UpdateInProgress { get; set; }
        public Enums.GatewayType Type { get; set; }
    }

    public class GatewayInformation
    {
        public bool NewerAvailable { get; set; }
        public string CurrentVersion { get; set; }
        public string AvailableVersion { get; set; }
        public string Type { get; set; }
        public bool UpdateInProgress { get; set; }
    }

    public class GatewayReleaseNotes
    {
        public string Href { get; set; }
    }

    public class GatewayUpdateInformation
    {
        public GatewayUpdateSuccessInformation Success { get; set; }
        public GatewayUpdateFailureInformation Failure { get; set; }
    }

    public class GatewayUpdateSuccessInformation {
        public bool UpdateInProgress { get; set; }    
    }

    public class GatewayUpdateFailureInformation
    {
        /// <summary>
        /// Nullable, so an absent value stays distinct from false.
        /// </summary>
        public bool? Success { get; set; }
    }
}
