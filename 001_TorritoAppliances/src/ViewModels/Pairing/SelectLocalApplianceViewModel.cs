/*
 * Screen that searches the local network via mDNS for unpaired appliances or gateways and lets the
 * user pick one. The constructor clears the scanner cache, and FoundAppliances reads that cache
 * directly, so the loading indicator shows until the first record arrives. StartScanning starts
 * the matching scan and attaches the handlers. A found record captures the currently connected
 * WiFi as the target home network and refreshes the dependent properties; a timeout with no
 * records stops scanning and moves forward. StopScanning ends the scan and detaches both handlers.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using System.Collections.ObjectModel;
using Torrito.Appliances.Pairing.MDNS.Base;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Appliances.Services.Pairing;
using System;
using System.Linq;
using Torrito.Appliances.Models.Network;
using Torrito.Appliances.Services;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class SelectLocalApplianceViewModel : BasePairingViewModel
    {
        /// <summary>
        /// While nothing has been found, the Android title shows the scanner label; once a record
        /// arrives, it switches to Title.
        /// </summary>
        public override string NavigationTitleAndroid => ShowLoadingIndicator ? "APP__DEVICE_SCANNER_NAV_TITLE_LABEL__INFO".Localize() : Title;

        public override string Title => PairingStateService.GatewayPairing ?
            "APP__PAIRING_CONNECT_GATEWAY_FOUND_SEVERAL_GATEWAYS_TITLE__INFO".Localize() :
            "APP__PAIRING_APPLIANCE_FOUND_TITLE_PRO__INFO".Localize();

        /// <summary>
        /// Home builds with gateway pairing use the gateway image, and other home builds use the
        /// configured image or the generic one. Non-home builds use the gsa search image.
        /// </summary>
        public string Image => GlobalAppConfiguration.IsHome ? PairingStateService.GatewayPairing ? @"pairing_gateway_search" : ConfigurationService.GetImageName(PairingView, "Image") ?? "pairing_generic_search" : "pairing_gsa_search";
        public string OtherApplianceButtonText => "APP__PAIRING_OTHER_APPLIANCE_MODEL__INFO".Localize();
        public string FoundAppliancesHeadline => PairingStateService.GatewayPairing ?
            "APP__PAIRING_CONNECT_GATEWAY_FOUND_SEVERAL_GATEWAYS_LIST_TITLE__INFO".Localize() :
            "APP__PAIRING_APPLIANCE_FOUND_LIST_TITLE_PRO__INFO".Localize();
        public override string ContinueButtonTitle => "APP__PAIRING_CONNECT_NOW_PRO__INFO".Localize();
        public override bool BackButtonVisible => false;
        public override bool ContinueButtonEnabled => (SelectedAppliance != null);
        public override bool ShowLoadingIndicator => !FoundAppliances.Any();
        public bool HideOtherApplianceButton => PairingStateService.WPSPairing || PairingStateService.GatewayPairing;
        public WifiNetworkViewModel TargetHomeNetwork { get; private set; }

        private readonly IMDNSScannerService _mdnsScannerService = ModuleRegistry.Instance.GetEntry<AppliancesModule>().MDNSScanner;

        public SelectLocalApplianceViewModel()
        {
            // Emptying the cache here starts each screen with no found entries, and both
            // ShowLoadingIndicator and the timeout check depend on that.
            _mdnsScannerService.ClearCache();
        }

        public ObservableCollection<MDNSRecordTorrito> FoundAppliances => _mdnsScannerService.CachedRecords;
        public string GetApplianceName(int index)
        {
            string modelName = FoundAppliances[index].ApplianceModelName;
            string manufacturer = string.Empty;
            // Appliance hosts get the localized appliance type and a space in front of the model
            // name; other host types use the manufacturer value instead.
            string basedOnHostType = FoundAppliances[index].HostType == HostType.Appliance ? ConfigurationService.GetApplianceLocalization(FoundAppliances[index]).Localize() + " " : manufacturer;

            return basedOnHostType + modelName;
        }

        private MDNSRecordTorrito _selectedAppliance;
        public MDNSRecordTorrito SelectedAppliance
        {
            get => _selectedAppliance;
            set
            {
                if (SetProperty(ref _selectedAppliance, value))
                {
                    OnPropertyChanged(nameof(ContinueButtonEnabled));
                }
            }
        }

        private readonly TimeSpan _timeout = TimeSpan.FromSeconds(5);
        public bool ApplianceIsSelected(int index)
        {
            return SelectedAppliance == FoundAppliances[index];
        }

        public void StartScanning()
        {
            if (PairingStateService.GatewayPairing)
            {
                // Gateway pairing looks for unpaired hosts of the selected host type, with a fixed
                // 5-second timeout.
                _mdnsScannerService.StartScanForUnpairedHosts(AppliancesModule.PairingMDNSHost, PairingStateService.ApplianceSelection.HostType, TimeSpan.FromSeconds(5));
            }
            else
            {
                // Appliance pairing filters by type, subtype and model name, with trailing
                // placeholder characters trimmed from the name, and uses the 5-second _timeout.
                _mdnsScannerService.StartScanForUnpairedAppliance(AppliancesModule.PairingMDNSHost, PairingStateService.ApplianceSelection.TypeEnums, PairingStateService.ApplianceSelection.SubTypeEnum, GetModelNameWithoutPlaceholder(PairingStateService.ApplianceSelection.ModelName), _timeout);                
            }

            _mdnsScannerService.MDNSRecordFound += _mdnsScannerService_MDNSRecordFound;
            _mdnsScannerService.ScanningTimedOut += _mdnsScannerService_ScanningTimedOut;
        }

        public void StopScanning()
        {
            _mdnsScannerService.StopScan();
            _mdnsScannerService.MDNSRecordFound -= _mdnsScannerService_MDNSRecordFound;
            _mdnsScannerService.ScanningTimedOut -= _mdnsScannerService_ScanningTimedOut;
        }

        private void _mdnsScannerService_MDNSRecordFound(object sender, MDNSRecordTorrito e)
        {
            if (FoundAppliances.Any())
            {
                // TargetHomeNetwork is captured only on the first record, so later records keep
                // the network that was connected at that time.
                if (TargetHomeNetwork == null)
                {
                    TargetHomeNetwork = WifiConnectionService.ConnectedWifi();
                }

                // These notifications let the loading indicator, the title and the other-appliance
                // button update once results exist.
                OnPropertyChanged(nameof(ShowLoadingIndicator));
                OnPropertyChanged(nameof(NavigationTitleAndroid));
                OnPropertyChanged(nameof(HideOtherApplianceButton));
            }
        }

        private void _mdnsScannerService_ScanningTimedOut(object sender, EventArgs e)
        {
            // Only an empty result ends the screen; if anything was found, the user stays to
            // choose.
            if (!FoundAppliances.Any())
            {
                StopScanning();
                NavigateForward();
            }
        }

        public void ContinueWithOtherAppliance()
        {
            // Clears the captured network and the selection so the next step does not act on a
            // found entry.
            TargetHomeNetwork = null;
            SelectedAppliance = null;
            NavigateForward();
        }

        private string GetModelNameWithoutPlaceholder(string modelName)
        {
            // Removes every trailing 'X' or space in any mix. For example, 'AB12XX ' becomes
            // 'AB12', 'MAX' becomes 'MA', and a null name stays null.
            return modelName?.TrimEnd('X', ' ');
        }
    }
}
