/*
 * Error page for a failed appliance wifi search, with a fixed Android title and description, a
 * configurable or fixed image, and a checklist of two hints.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Constants;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class ScanApplianceHotspotErrorViewModel : BaseErrorViewModel
    {
        public override string NavigationTitleAndroid => StringLocalizationExtensions.Localize("APP__PAIRING_SEARCH_APPLIANCE_WLAN_FAILED_TITLE_PRO__INFO");

        public override string Description => StringLocalizationExtensions.Localize("APP__PAIRING_SELECT_NETWORK_NO_RESULT_SUBTITLE_PRO__INFO");

        public override string Image
        {
            get
            {
                // Home builds use the configured image and fall back only on null, so an empty
                // configured name is returned as is; other builds always use the fixed image.
                if (GlobalAppConfiguration.IsHome)
                {
                    return ConfigurationService.GetImageName(PairingView, PairingConstants.ConfigurationIdentifier.IMAGE)
                           ?? "pairing_generic_no_wifi";
                }
                else
                {
                    return "pairing_gsa_no_wifi";
                }

            }
        }
        /// <summary>
        /// Each hint has only text, and the second tuple element is null.
        /// </summary>
        public override (string, string)[] Hints => new[] { (StringLocalizationExtensions.Localize("APP__PAIRING_CONNECT_WLAN_APPLIANCE_FAIL_CHECKLIST_ITEM1_PRO__INFO"), (string)null), (StringLocalizationExtensions.Localize("APP__PAIRING_CONNECT_WLAN_APPLIANCE_FAIL_CHECKLIST_ITEM2_PRO__INFO"), (string)null) };

    }
}
