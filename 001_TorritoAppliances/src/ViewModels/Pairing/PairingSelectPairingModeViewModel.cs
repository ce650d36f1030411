/*
 * Drives the pairing step where WPS or soft-AP pairing is chosen. Title, description, tip and
 * image come from the pairing configuration for the current PairingView, each with a built-in
 * fallback, while the button labels are fixed localizations. Each choice sets WPSPairingSelected
 * and then moves forward, and ShouldSkipSelectLocalApplianceStep reports whether the current wifi
 * is already an appliance hotspot.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Constants;
using Torrito.Core.Serialization;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class PairingSelectPairingModeViewModel : BasePairingViewModel
    {
        public override bool ContinueButtonVisible => false;

        public override string Title
        {
            get
            {
                // The lookup runs twice per read, once to test and once to use; a null or empty
                // key falls back to the fixed title key.
                if (!string.IsNullOrEmpty(ConfigurationService.GetLocalizationKey(PairingView, PairingConstants.ConfigurationIdentifier.TEXT1)))
                {
                    return ConfigurationService.GetLocalizationKey(PairingView, PairingConstants.ConfigurationIdentifier.TEXT1).Localize();
                }
                else
                {
                    return StringLocalizationExtensions.Localize("PairingSelectPairingModeViewModelTitle");
                }
            }
        }

        public override string NavigationTitleAndroid => Title;

        public override string Description
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationService.GetLocalizationKey(PairingView, PairingConstants.ConfigurationIdentifier.TEXT2)))
                {
                    return ConfigurationService.GetLocalizationKey(PairingView, PairingConstants.ConfigurationIdentifier.TEXT2).Localize();
                }
                else
                {
                    return StringLocalizationExtensions.Localize("PairingSelectPairingModeViewModelDescription");
                }
            }
        }

        public string Tip
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationService.GetLocalizationKey(PairingView, PairingConstants.ConfigurationIdentifier.TEXT3)))
                {
                    return ConfigurationService.GetLocalizationKey(PairingView, PairingConstants.ConfigurationIdentifier.TEXT3).Localize();
                }
                else
                {
                    // There is no fallback text, so an unconfigured tip yields an empty string.
                    return "";
                }
            }
        }

        public string Image
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationService.GetImageName(PairingView, PairingConstants.ConfigurationIdentifier.IMAGE)))
                {
                    return ConfigurationService.GetImageName(PairingView, PairingConstants.ConfigurationIdentifier.IMAGE);
                }
                else
                {
                    // Default image name when the configuration gives none or an empty name.
                    return "ic_pairing_09_modus";
                }
            }
        }
        public string WPSButtonTitle => StringLocalizationExtensions.Localize("PairingSelectPairingModeViewModelWPSModeButtonTitle");

        public string SoftAPButtonTitle => StringLocalizationExtensions.Localize("PairingSelectPairingModeViewModelSoftAPModeButtonTitle");

        /// <summary>
        /// No connected wifi gives false; otherwise the result is the SSID parse in
        /// WifiNetworkViewModel.IsApplianceHotspot.
        /// </summary>
        public bool ShouldSkipSelectLocalApplianceStep => WifiConnectionService.ConnectedWifi()?.IsApplianceHotspot ?? false;

        public bool WPSPairingSelected { get; private set; }
        public void ContinueWithWPSPairing()
        {
            // Set before NavigateForward, so the flag already holds the choice when navigation
            // runs.
            WPSPairingSelected = true;
            NavigateForward();
        }

        public void ContinueWithSoftAPPairing()
        {
            WPSPairingSelected = false;
            NavigateForward();
        }
    }
}
