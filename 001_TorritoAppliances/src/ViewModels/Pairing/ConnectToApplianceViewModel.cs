/*
 * Joins the appliance's hotspot, finds the appliance there by scanning, and fetches the Wi-Fi
 * networks the appliance can see. ConnectToApplianceHotspotAndRetrieveWifiList drives the steps in
 * order: connect, scan, then request networks over REST. Any failed step sets ConnectionFailed and
 * still navigates forward, so the next step reads ConnectionFailed, ApplianceInApplianceHotSpot
 * and WifiNetworksSeenByAppliance to decide what comes next. A flag blocks a second run while one
 * is in progress.
 */
using Torrito.Appliances.Services.Pairing;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Logging;
using Torrito.Appliances.Pairing.MDNS.Model;
using System.Linq;
using System.Runtime.CompilerServices;
using Torrito.Appliances.Models;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class ConnectToApplianceViewModel : BasePairingViewModel
    {
        public ConnectToApplianceViewModel()
        {
        }

        /// <summary>
        /// Both services are resolved from the module registry when the view model is constructed.
        /// </summary>
        IPairingRestService _restService =
          ModuleRegistry.Instance.GetEntry<AppliancesModule>().PairingRestService;

        PairingService _pairingService =
            ModuleRegistry.Instance.GetEntry<AppliancesModule>().PairingService;

        /// <summary>
        /// Guards ConnectToApplianceHotspotAndRetrieveWifiList against overlapping calls; it is
        /// cleared on both the success and error paths.
        /// </summary>
        bool _connectionProcessActive;

        public override string NavigationTitleAndroid => "APP__PAIRING_CONNECT_APPLIANCE_WLAN_LOADER_PRO__INFO".Localize(PairingStateService.ApplianceName);
        public override bool BackButtonVisible => false;
        public override bool ContinueButtonVisible => false;
        public override bool ShowLoadingIndicator => true;

        public MDNSRecordTorrito ApplianceInApplianceHotSpot { get; private set; }
        public List<WifiNetworkViewModel> WifiNetworksSeenByAppliance { get; private set; }
        public bool ConnectionFailed { get; private set; }

        public async Task ConnectToApplianceHotspotAndRetrieveWifiList()
        {
            if (_connectionProcessActive)
                return;

            // Resetting here clears an earlier failure when the user retries on the same instance.
            ConnectionFailed = false;
            _connectionProcessActive = true;

            var wifiConnectionSucceeded = await ConnectToApplianceHotspot();

            if (!wifiConnectionSucceeded)
            {
                ContinueWithError();

                return;
            }

            ApplianceInApplianceHotSpot = await _pairingService.ScanForAppliance();

            // A null record or a missing IP address both count as "appliance not found".
            if (string.IsNullOrEmpty(ApplianceInApplianceHotSpot?.IPAddress))
            {
                ContinueWithError();

                return;
            }

            var (requestWifiNetworksSucceeded, wifiNetworks) = await RequestWifiNetworks($"{ApplianceInApplianceHotSpot.IPAddress}:{ApplianceInApplianceHotSpot.Port}");

            if (!requestWifiNetworksSucceeded)
            {
                ContinueWithError();

                return;
            }

            // If the service returned a null list, this property becomes null rather than empty.
            WifiNetworksSeenByAppliance = wifiNetworks?.Select(n => new WifiNetworkViewModel(n)).ToList();

            _connectionProcessActive = false;

            NavigateForward();
        }

        /// <summary>
        /// Makes up to three attempts and returns the first response whose success flag (Item1) is
        /// true. After three failures it logs and returns false with an empty list.
        /// </summary>
        private async Task<(bool, List<WifiNetwork>)> RequestWifiNetworks(string applianceBaseURL)
        {
            var retryCount = 3;

            for (var n = 0; n < retryCount; n++)
            {
                var wifiNetworkResponse = await _restService.GetWifiNetworks(applianceBaseURL);

                if (wifiNetworkResponse.Item1)
                    return wifiNetworkResponse;
            }

            LogFailure();

            return (false, new List<WifiNetwork>());
        }

        /// <summary>
        /// Where the platform can switch Wi-Fi itself, it joins the hotspot using the SSID and
        /// password held in pairing state. Otherwise it only checks that the phone is already on
        /// the appliance hotspot, and a null connection counts as false.
        /// </summary>
        private async Task<bool> ConnectToApplianceHotspot()
        {
            return PairingWorkflowService.PlatformSupportsConnectToApplianceWifi
                        ? await WifiConnectionService.ConnectToWifi(PairingStateService.ApplianceHotspotWLANInfo.WifiNetwork.SSID, PairingStateService.ApplianceHotspotPassword)
                        : WifiConnectionService.ConnectedWifi()?.IsApplianceHotspot == true;
        }

        /// <summary>
        /// Errors still navigate forward, with ConnectionFailed set first so the next step can
        /// branch on it.
        /// </summary>
        private void ContinueWithError()
        {
            ConnectionFailed = true;

            _connectionProcessActive = false;

            NavigateForward();
        }

        /// <summary>
        /// CallerMemberName fills in the calling method's name, so a call from RequestWifiNetworks
        /// logs "RequestWifiNetworks failed.".
        /// </summary>
        void LogFailure([CallerMemberName]string callerName = null)
        {
            LogService.Instance.Error(GetType().FullName, callerName + " failed.");
        }
    }
}
