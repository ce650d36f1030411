namespace Torrito.Appliances.Models.Pairing
{
    using System.Collections.Generic;
    using Torrito.Appliances.Pairing.MDNS.Model;
    using Torrito.Appliances.ViewModels.Pairing;

    /// <summary>
    /// Defines the PairingState
    /// </summary>
    public class PairingState
    {
        /// <summary>
        /// What is the mounting situation of the appliance.
        /// </summary>
        public enum ApplianceMounting : int
        {
            /// <summary>
            /// Appliance is normal, i.e. integrated.
            /// </summary>
            Integrated,

            /// <summary>
            /// Appliance is semi-integrated.
            /// </summary>
            SemiIntegrated
        }

        /// <summary>
        /// All possible pairing errors.
        /// </summary>
        public enum PairingError
        {
            /// <summary>
            /// An error occured joining the final Home Network.
            /// </summary>
            JoinHomeNetworkError,

            /// <summary>
            /// An error occured joining the Cloud.
            /// </summary>
            JoinCloudError
        }

        /// <summary>
        /// Gets the name of the appliance.
        /// </summary>
        /// <value>The name of the appliance.</value>
        public string ApplianceName => this.ApplianceHotspotWLANInfo?.DisplayText;

        /// <summary>
        /// Gets or sets a value indicating whether [generic pairing].
        /// </summary>
        /// <value><c>true</c> if [generic pairing]; otherwise, <c>false</c>.</value>
        public bool GenericPairing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [WPS pairing].
        /// </summary>
        /// <value><c>true</c> if [WPS pairing]; otherwise, <c>false</c>.</value>
        public bool WPSPairing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [skip select local appliance page while pairing].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [skip select local appliance]; otherwise, <c>false</c>.
        /// </value>
        public bool ShouldSkipSelectLocalApplianceStep { get; set; }

        /// <summary>
        /// Gets or sets the selected appliance that has been selected while scanning for MDNS packages.
        /// </summary>
        /// <value>The name of the appliance.</value>
        public MDNSRecordTorrito SelectedLocalAppliance { get; set; }

        /// <summary>
        /// Gets or sets the appliance selection information.
        /// </summary>
        /// <value>The appliance selection.</value>
        public ApplianceSelection ApplianceSelection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether enough pairing models exits for appliance.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enough pairing models exits for appliance; otherwise, <c>false</c>.
        /// </value>
        public bool ApplianceModelsExist { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is gateway pairing.
        /// </summary>
        /// <value><c>true</c> if this instance is gateway pairing; otherwise, <c>false</c>.</value>
        public bool GatewayPairing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [should show model name information].
        /// </summary>
        /// <value><c>true</c> if [should show model name information]; otherwise, <c>false</c>.</value>
        public bool ShouldShowModelNameInfo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if this is a built-in appliance.
        /// </summary>
        /// <value>Returns <c>true</c> if the appliance is integrated.  Otherwise it's a semi integrated appliance.</value>
        public ApplianceMounting? Mounting { get; set; }

        /// <summary>
        /// Gets or sets the appliance's hotspot WLAN info.
        /// </summary>
        /// <value>The appliance hotspot wlan info.</value>
        public WifiNetworkViewModel ApplianceHotspotWLANInfo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [appliances wifi network scan has no results].
        /// </summary>
        /// <value><c>true</c> if [appliances wifi network scan has no results]; otherwise, <c>false</c>.</value>
        public bool WifiNetworkScanHasNoResults { get; set; }

        /// <summary>
        /// Gets or sets the appliance password.
        /// </summary>
        /// <value>The appliance hotspot password.</value>
        public string ApplianceHotspotPassword { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether an error occured while connecting to the appliance.
        /// </summary>
        /// <value><c>true</c> if [connect to appliance failed]; otherwise, <c>false</c>.</value>
        public bool ConnectToAppliancFailed { get; set; }

        /// <summary>
        /// Gets or sets the appliance in appliance hot spot.
        /// </summary>
        /// <value>The selected appliance.</value>
        public MDNSRecordTorrito ApplianceInApplianceHotSpot { get; set; }

        /// <summary>
        /// Gets or sets the wifi networks seen by appliance.
        /// </summary>
        /// <value>The list of wifi networks.</value>
        public List<WifiNetworkViewModel> WifiNetworksSeenByAppliance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the home network is hidden.
        /// </summary>
        public bool HiddenHomeNetwork { get; set; }

        /// <summary>
        /// Gets or sets the target wifi network.
        /// </summary>
        /// <value>The target Wi-Fi network.</value>
        public WifiNetworkViewModel TargetWifiNetwork { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [found multiple appliances during Scan].
        /// </summary>
        /// <value><c>true</c> if [found multiple appliances during Scan]; otherwise, <c>false</c>.</value>
        public bool FoundMultipleAppliancesDuringPrescan { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [gateway needs update].
        /// </summary>
        /// <value><c>true</c> if [gateway needs update]; otherwise, <c>false</c>.</value>
        public bool GatewayNeedsUpdate { get; set; }

        /// <summary>
        /// Gets or sets the IP address of the gateway.
        /// </summary>
        public string GatewayIPAddress { get; set; }


        /// <summary>
        /// Gets or sets the error that was encountered during the last pairing attempp.
        /// </summary>
        public PairingError? Error { get; set; }
    }
}
