/*
 * Drives the final pairing step. It optionally sends home network credentials to the appliance
 * hotspot, locates the appliance in the home network, checks a gateway for a pending software
 * update and joins the appliance to the cloud. PairAppliance runs these steps in order and stops
 * at the first failure, leaving the cause in Error. WPS and gateway pairing without a preselected
 * appliance instead start a timed mDNS scan and return, and the scan handler finishes the work and
 * navigates. _pairingProcessActive blocks a second run until one of these paths completes.
 */
using System.Linq;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Structures;
using System;
using System.Threading.Tasks;
using Torrito.Appliances.Pairing.MDNS.Base;
using Torrito.Appliances.Services.Pairing;
using static Torrito.Appliances.Models.Pairing.PairingState;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.ViewModels.Pairing.Base;
using Torrito.Appliances.Pairing.MDNS.Model;

namespace Torrito.Appliances.ViewModels.Pairing {

    public class PairApplianceViewModel : BasePairingViewModel {

        private IMDNSScannerService _mdnsScannerService = ModuleRegistry.Instance.GetEntry<AppliancesModule>().MDNSScanner;
        private PairingService _pairingService = ModuleRegistry.Instance.GetEntry<AppliancesModule>().PairingService;
        /// <summary>
        /// Kept between runs on this instance, so a later run skips the lookup and the scan handler
        /// can recheck it by host name.
        /// </summary>
        private MDNSRecordTorrito _applianceInHomeNetwork;
        /// <summary>
        /// Group returned by the cloud join together with an error; it is passed into the next
        /// JoinCloud call.
        /// </summary>
        private ApplianceGroup _applianceGroup;

        #region Enhanced Requirements

        private bool _pairingProcessActive;

        private bool IsGatewayPairing {
            get {
                return PairingStateService.GatewayPairing;
            }
        }

        private bool IsWPSPairing {
            get {
                return PairingStateService.WPSPairing;
            }
        }

        private bool IsRetry {
            get {
                return PairingStateService.Error.HasValue;
            }
        }

        /// <summary>
        /// Credentials go to the hotspot only for plain hotspot pairing, when no appliance was
        /// chosen locally and the shared state holds no earlier error; on a retry this step is
        /// skipped.
        /// </summary>
        private bool NeedsToSendHomeNetworkCredentials() {
            if (IsGatewayPairing || IsWPSPairing) {
                return false;
            }

            if (PairingStateService.SelectedLocalAppliance != null) {
                return false;
            }

            return !IsRetry;
        }

        /// <summary>
        /// Prescan happens only for WPS or gateway pairing, and only while no local appliance has
        /// been chosen.
        /// </summary>
        private bool NeedsToPrescanForLocalAppliances() {
            if (!IsWPSPairing && !IsGatewayPairing) {
                return false;
            }

            return PairingStateService.SelectedLocalAppliance == null;
        }
        #endregion

        public PairingError? Error {
            get;
            protected set;
        }

        public bool GatewayNeedsUpdate {
            get;
            private set;
        }

        public string GatewayIPAddress {
            get;
            private set;
        }

        public bool FoundMultipleAppliancesDuringPrescan {
            get;
            protected set;
        }

        public override string NavigationTitleAndroid {
            get {
                return IsWPSPairing?
                    "APP__PAIRING_CONNECT_WPS_TITLE_PRO__INFO".Localize() :
                    "APP__PAIRING_CONNECT_TORRITO_APPLIANCE_TITLE_PRO__INFO".Localize();
            }
        }

        public override string Description {
            get {
                return "APP__PAIRING_CONNECT_WPS_WAIT_PRO__INFO".Localize();
            }
        }

        public virtual string TitleiOS {
            get {
                return NavigationTitleAndroid;
            }
        }

        public string Image {
            get {
                // Home builds show a gateway image or the image configured for this view, falling
                // back to the generic one when none is configured; other builds use one fixed
                // image.
                if (GlobalAppConfiguration.IsHome) {
                    if (PairingStateService.GatewayPairing) {
                        return "pairing_gateway_appliance";
                    } else {
                        return this.ConfigurationService.GetImageName(this.PairingView, "Image") ?? "pairing_generic_appliance";
                    }
                } else {
                    return "pairing_gsa_appliance";
                }
            }
        }

        public override bool ContinueButtonVisible {
            get {
                return false;
            }
        }

        public override bool BackButtonVisible {
            get {
                return false;
            }
        }

        public override bool ShowLoadingIndicator {
            get {
                return true;
            }
        }

        public virtual async Task PairAppliance() {
            // Re-entrant calls return at once while a run or its pending scan is still active.
            if (_pairingProcessActive) {
                return;
            }
            FoundMultipleAppliancesDuringPrescan = false;
            _pairingProcessActive = true;
            // Section:  PrescanLocal
            if (NeedsToPrescanForLocalAppliances()) {
                StartPrescanForLocalAppliances();
                // The flag stays set; the scan handler clears it and navigates when the scan times
                // out.
                return;
            }

            // Section:  SendHomeNetworkCredentials
            if (await HandleHomeNetworkCredentialsIfNecessary()) {
                // Section: TryFindAppliance
                if (_applianceInHomeNetwork == null) {
                    _applianceInHomeNetwork = await TryGetAppliance();
                }

                // Section: Gateway
                if (_applianceInHomeNetwork != null && HandleGatewayIfNecessary(_applianceInHomeNetwork)) {
                    // Section: CloudJoin
                    await JoinCloud(_applianceInHomeNetwork);
                }
            }
            _pairingProcessActive = false;
            // Runs on success and on every failure path, with Error holding the cause.
            NavigateForward();
        }

        /// <summary>
        /// The handler is attached before the scan starts. Gateway pairing scans by host type,
        /// otherwise by appliance types, subtype and model name, each with a five second timeout.
        /// </summary>
        private void StartPrescanForLocalAppliances() {
            _mdnsScannerService.ScanningTimedOut += _mdnsScannerService_ScanningFinished;
            if (IsGatewayPairing) {
                _mdnsScannerService.StartScanForUnpairedHosts(AppliancesModule.PairingMDNSHost, PairingStateService.ApplianceSelection.HostType, TimeSpan.FromSeconds(5));
            } else {
                _mdnsScannerService.StartScanForUnpairedAppliance(AppliancesModule.PairingMDNSHost, PairingStateService.ApplianceSelection.TypeEnums, PairingStateService.ApplianceSelection.SubTypeEnum, PairingStateService.ApplianceSelection.ModelName, TimeSpan.FromSeconds(5));
            }
        }

        protected virtual async Task JoinCloud(MDNSRecordTorrito applianceInHomeNetwork) {
            var results = await _pairingService.JoinCloud(applianceInHomeNetwork, _applianceGroup, IsGatewayPairing, PairingStateService.TargetWifiNetwork?.WifiNetwork.SSID);
            Error = results.Item1;
            // Only an error result stores the returned group for the next attempt; a success
            // leaves _applianceGroup unchanged.
            if (Error.HasValue) {
                _applianceGroup = results.Item2;
            }
        }

      
        /// <summary>
        /// Runs once per scan, since it unsubscribes itself first. Zero records with a known
        /// appliance triggers a recheck by host name, which succeeds if the appliance already
        /// reports a cloud connection. Zero records otherwise is a home network error. More than
        /// one record sets FoundMultipleAppliancesDuringPrescan. Exactly one record is taken,
        /// gateway-checked and joined.
        /// </summary>
        private async void _mdnsScannerService_ScanningFinished(object sender, EventArgs e) {
            _mdnsScannerService.ScanningTimedOut -= _mdnsScannerService_ScanningFinished;
            // In case of an error, which is thrown after half way through the pairing process, the _applianceInHomeNetwork variable will be set and we'll just try to join the cloud again.
            if (_mdnsScannerService.CachedRecords.Count() == 0 && _applianceInHomeNetwork != null) {
                MDNSRecordTorrito applianceInHomeNetwork = await _pairingService.ScanForAppliance(_applianceInHomeNetwork.HostName);
                if (applianceInHomeNetwork != null && applianceInHomeNetwork.ApplianceToCloudConnectionState == ApplianceToCloudConnectionState.Connected) {
                    Error = null;
                    _pairingProcessActive = false;
                    NavigateForward();
                    return;
                } else {
                    // With zero records and a known appliance, none of the branches below match,
                    // so the run navigates forward with this error.
                    Error = PairingError.JoinHomeNetworkError;
                }
            }
            // In case of an error half way through joining the home network, the scan results will be empty and the _applianceInHomeNetwork will be null. In general, we can't do anything about that.
            if (_mdnsScannerService.CachedRecords.Count() == 0 && _applianceInHomeNetwork == null) {
                Error = PairingError.JoinHomeNetworkError;
            }
            else if (_mdnsScannerService.CachedRecords.Count() > 1) {
                FoundMultipleAppliancesDuringPrescan = true;
            } else if (_mdnsScannerService.CachedRecords.Any()) {
                _applianceInHomeNetwork = _mdnsScannerService.CachedRecords.First();
                if (HandleGatewayIfNecessary(_applianceInHomeNetwork)) {
                    await JoinCloud(_applianceInHomeNetwork);
                }
            }
            _pairingProcessActive = false;
            NavigateForward();
        }

        /// <summary>
        /// Prefers the locally selected appliance; otherwise it scans the home network for the host
        /// name seen in the hotspot and records a home network error when nothing answers.
        /// </summary>
        private async Task<MDNSRecordTorrito> TryGetAppliance() {
            // Here are the cases, where a local cached appliance will be returned:
            // - WPS Pairing
            // - GSA
            if (PairingStateService.SelectedLocalAppliance != null) {
                return PairingStateService.SelectedLocalAppliance;
            }

            MDNSRecordTorrito applianceInHomeNetwork = await _pairingService.ScanForAppliance(PairingStateService.ApplianceInApplianceHotSpot.HostName);
            if (applianceInHomeNetwork == null) {
                Error = PairingError.JoinHomeNetworkError;
            }
            return applianceInHomeNetwork;
        }

        private async Task<bool> HandleHomeNetworkCredentialsIfNecessary() {
            if (!NeedsToSendHomeNetworkCredentials()) {
                return true;
            }

            // The target network is sent to the hotspot endpoint written as IPAddress:Port; a
            // returned error stops the run before any lookup.
            Error = await _pairingService.JoinHomeNetwork(PairingStateService.TargetWifiNetwork.WifiNetwork, $"{PairingStateService.ApplianceInApplianceHotSpot.IPAddress}:{PairingStateService.ApplianceInApplianceHotSpot.Port}");
            if (Error.HasValue) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only for gateway pairing with a pending software update; other pairing
        /// passes without touching the gateway properties.
        /// </summary>
        private bool HandleGatewayIfNecessary(MDNSRecordTorrito applianceInHomeNetwork) {
            if (IsGatewayPairing) {
                this.GatewayNeedsUpdate = applianceInHomeNetwork.NeedsSoftwareUpdate;
                this.GatewayIPAddress = applianceInHomeNetwork.IPAddress;
                if (GatewayNeedsUpdate) {
                    return false;
                }
            }
            return true;
        }
    }
}
