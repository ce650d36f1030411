/*
 * Screen that scans for appliance WiFi hotspots and lets the user pick one.
 * ScanForApplianceHotspots attaches the WifiFound handler, starts the scan and waits 30 seconds;
 * if nothing was collected, it flags no results and navigates forward. Each reported network must
 * pass filters for being a hotspot, for device type or subtype, and for duplicates before it lands
 * in ScanResults. StopWifiScanner ends the scan and detaches the handler. Nested bottom-sheet
 * models supply texts for the permission prompts, switching between home and pro keys.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services;
using Torrito.Core;
using Torrito.Core.Model.Enums;
using Torrito.Appliances.Models.Network;
using Torrito.Appliances.Services.Pairing;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class SelectApplianceHotspotViewModel : BasePairingViewModel
    {
        public List<WifiNetworkViewModel> ScanResults { get; } = new List<WifiNetworkViewModel>();

        /// <summary>
        /// The scanner comes from the appliances module entry when the view model is created, and
        /// that same instance is used to subscribe and unsubscribe.
        /// </summary>
        private IWifiScannerService _wifiScannerService = ModuleRegistry.Instance.GetEntry<AppliancesModule>().WifiScannerService;
        private WifiNetworkViewModel _selectedWLANInfo;
        public override string NavigationTitleAndroid => "APP__PAIRING_SEARCH_APPLIANCE_WLAN_TITLE_PRO__INFO".Localize();
        public override string ContinueButtonTitle => "APP__PAIRING_CONNECT_NOW_PRO__INFO".Localize();
        /// <summary>
        /// Home builds use the image configured for this view, or the generic search image when
        /// none is configured; other builds show the gsa search image.
        /// </summary>
        public string Image => GlobalAppConfiguration.IsHome ? ConfigurationService.GetImageName(PairingView, "Image") ?? "pairing_generic_search" : "pairing_gsa_search";
        public override bool ContinueButtonEnabled => (SelectedWLANInfo != null);
        public override bool BackButtonVisible => false;
        public override bool ShowLoadingIndicator => true;
        public bool ScanHasNoResults { get; private set; }

        public WifiNetworkViewModel SelectedWLANInfo
        {
            get => _selectedWLANInfo;
            set
            {
                // ContinueButtonEnabled is raised only when SetProperty reports a change, which
                // keeps the continue button in step with the selection.
                if (SetProperty(ref _selectedWLANInfo, value))
                {
                    OnPropertyChanged(nameof(ContinueButtonEnabled));
                }
            }
        }

        /// <summary>
        /// Used when permissions were declined: no scan runs, the screen is marked as having no
        /// results, and navigation continues.
        /// </summary>
        public void ContinueAfterDeclinedPermissions()
        {
            ScanHasNoResults = true;
            NavigateForward();
        }
        
        /// <summary>
        /// The no-result flag is reset first so an earlier empty scan does not carry over. The
        /// handler stays attached after the wait, so StopWifiScanner is what ends the scan.
        /// </summary>
        public async Task ScanForApplianceHotspots() 
        {
            ScanHasNoResults = false;
            StartWifiScanner();
            await Task.Delay(System.TimeSpan.FromSeconds(30));
            // If at least one network arrived within the 30 seconds, the screen stays so the user
            // can choose; otherwise it moves on.
            if (!ScanResults.Any())
            {
                ScanHasNoResults = true;
                NavigateForward();
            }        
        }

        private void StartWifiScanner()
        {
            // The handler is attached before the scan starts, so results raised as soon as
            // scanning begins still reach it.
            _wifiScannerService.WifiFound += _wifiScannerService_WifiFound;
            _wifiScannerService.StartScanForTorritoSSIDs();
        }

        public void StopWifiScanner()
        {
            _wifiScannerService.StopScan();
            _wifiScannerService.WifiFound -= _wifiScannerService_WifiFound;
        }

        private void _wifiScannerService_WifiFound(object s, WifiNetworkViewModel wifi)
        {
            if (!wifi.IsApplianceHotspot)
            {
                return;
            }
            // A network is kept when its device type is enabled or its subtype is valid, and
            // dropped only if both checks fail. For example, an enabled type with an Invalid
            // subtype passes, and a disabled type with a valid subtype also passes.
            if (!ModuleRegistry.Instance.GetEntry<AppliancesModule>().EnabledDeviceTypes.Contains(wifi.DeviceType) && wifi.DeviceSubType == DeviceSubTypeEnum.Invalid)
            {
                return;
            }
            // Skips networks already listed, so repeated reports of the same hotspot add only one
            // entry.
            if(WifiNetworkIsAlreadyInScanResults(wifi))
            {
                return;
            }
            ScanResults.Add(wifi);
            // A null property name tells bindings that every property may have changed, so the
            // list and the continue button refresh together.
            OnPropertyChanged(null);
        }

        private bool WifiNetworkIsAlreadyInScanResults(WifiNetworkViewModel wifiNetworkViewModel)
        {
            if (this.ScanResults == null) return false;
            // Two entries match when both SSID and security are equal. Entries that both lack a
            // WifiNetwork also match, because both sides compare as null.
            var exists = this.ScanResults.Exists(w => (w.WifiNetwork?.SSID == wifiNetworkViewModel.WifiNetwork?.SSID) &&
                            (w.WifiNetwork?.Security == wifiNetworkViewModel.WifiNetwork?.Security));
            
            return exists == true;
        }

        /// <summary>
        /// Texts for a permission bottom sheet. The decline button text is shared by both sheets
        /// and only picks between the home and pro keys.
        /// </summary>
        public abstract class BottomSheetViewModel 
        { 
            public abstract string TitleText { get; }
            public abstract string DescriptionText { get; }
            public abstract string AcceptButtonText { get; }
            public string DeclineButtonText => GlobalAppConfiguration.IsHome ? "APP__PERMISSIONS_ONE_SEARCH_TOAST_BUTTON1__INFO".Localize() : "APP__PERMISSIONS_ONE_SEARCH_TOAST_BUTTON1_PRO__INFO".Localize();
            public abstract string ImageResourceName { get; }
        }

        /// <summary>
        /// Bottom sheet asking for location permission before the search, shown with the WiFi icon.
        /// </summary>
        public class BottomSheetLocationPermissionViewModel : BottomSheetViewModel
        {
            public override string TitleText => GlobalAppConfiguration.IsHome ? "APP__PERMISSIONS_ONE_SEARCH_TOAST_HEADING__INFO".Localize() : "APP__PERMISSIONS_ONE_SEARCH_TOAST_HEADING_PRO__INFO".Localize();
            public override string DescriptionText => GlobalAppConfiguration.IsHome ? "APP__PERMISSIONS_ONE_SEARCH_TOAST_DESCRIPTION__INFO".Localize() : "APP__PERMISSIONS_ONE_SEARCH_TOAST_DESCRIPTION_PRO__INFO".Localize();
            public override string AcceptButtonText => GlobalAppConfiguration.IsHome ? "APP__PERMISSIONS_ONE_SEARCH_TOAST_BUTTON2__INFO".Localize() : "APP__PERMISSIONS_ONE_SEARCH_TOAST_BUTTON2_PRO__INFO".Localize();
            public override string ImageResourceName => "ic_wifi";
        }

        /// <summary>
        /// Bottom sheet asking the user to turn on location in settings. Its accept text uses the
        /// same key for home and pro builds.
        /// </summary>
        public class BottomSheetOpenSettingsViewModel : BottomSheetViewModel
        {
            public override string TitleText => GlobalAppConfiguration.IsHome ? "APP__PERMISSIONS_ONE_LOCATION_TURNON_TOAST_HEADING__INFO".Localize() : "APP__PERMISSIONS_ONE_LOCATION_TURNON_TOAST_HEADING_PRO__INFO".Localize();
            public override string DescriptionText => GlobalAppConfiguration.IsHome ? "APP__PERMISSIONS_ONE_LOCATION_TURNON_TOAST_DESCRIPTION__INFO".Localize() : "APP__PERMISSIONS_ONE_LOCATION_TURNON_TOAST_DESCRIPTION_PRO__INFO".Localize();
            public override string AcceptButtonText => "APP__PERMISSIONS_ONE_LOCATION_TURNON_TOAST_BUTTON4_PRO__INFO".Localize();
            public override string ImageResourceName => "ic_location";
        }
    }
}
