/*
 * Screen for choosing the home WiFi network the appliance should join, listing the networks the
 * appliance reported through the pairing state service. The user either picks a listed network or
 * goes on to a hidden network, and HiddenHomeNetworkSelected records which path was taken before
 * navigating forward.
 */
using Torrito.Appliances.Models.Network;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;
using System.Collections.Generic;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class SelectHomeNetworkViewModel : BasePairingViewModel
    {
        public override string Title => "APP__PAIRING_CONNECT_APPLIANCE_LOCALNETWORK_TITLE_PRO__INFO".Localize();
        public override string NavigationTitleAndroid => Title;
        public override bool BackButtonVisible => false;
        public override string ContinueButtonTitle => "APP__PAIRING_CONNECT_NOW_PRO__INFO".Localize();
        /// <summary>
        /// The continue button is enabled only while a network is selected; the setter below raises
        /// this property whenever the selection changes.
        /// </summary>
        public override bool ContinueButtonEnabled => (SelectedWifiNetwork != null);

        #region Netzwerk liste
        public string WifiNetworksTitle => "APP__PAIRING_SELECT_NETWORK_LIST_TITLE__INFO".Localize();
        public string ConnectToDifferentNetworkButtonTitle => "APP__PAIRING_SELECT_NETWORK_NO_RESULT_BUTTON_OTHER_NETWORK_PRO__INFO".Localize();
        public string DisclosureIndicator => @"application_base_disclosure";

        /// <summary>
        /// Read from the pairing state service on every access, so the list reflects whatever the
        /// service holds at that moment.
        /// </summary>
        public List<WifiNetworkViewModel> WifiNetworks => PairingStateService.WifiNetworksSeenByAppliance;

        private WifiNetworkViewModel _selectedWifiNetwork;
        public WifiNetworkViewModel SelectedWifiNetwork
        {
            get => _selectedWifiNetwork;
            set
            {
                if (SetProperty(ref _selectedWifiNetwork, value))
                {
                    OnPropertyChanged(nameof(ContinueButtonEnabled));
                }
            }
        }
        public bool HiddenHomeNetworkSelected { get; private set; }

        public void ContinueToHiddenHomeNetwork()
        {
            // The flag is set before NavigateForward so it already holds the chosen path when
            // navigation runs.
            HiddenHomeNetworkSelected = true;
            NavigateForward();
        }

        public void ContinueWithDefaultWorkflowStep()
        {
            // Clears the flag so an earlier hidden-network choice does not carry into the normal
            // path.
            HiddenHomeNetworkSelected = false;
            NavigateForward();
        }

        #endregion
    }
}
