/*
 * Customizes the password-entry pairing step for the appliance's own hotspot with localized title,
 * description and button text. All input handling lives in BasePasswordViewModel.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class ApplianceHotspotPasswordViewModel : BasePasswordViewModel
    {
        public ApplianceHotspotPasswordViewModel()
        {
        }

        public override string NavigationTitleAndroid => "APP__PAIRING_CONNECT_APPLIANCE_WLAN_PASSWORD_TITLE_PRO__INFO".Localize();
        public override string Description => "APP__PAIRING_CONNECT_APPLIANCE_WLAN_PASSWORD_DESCRIBTION_PRO__INFO".Localize();
        public override string ContinueButtonTitle => "APP__PAIRING_CONNECT_NOW_PRO__INFO".Localize();
        /// <summary>
        /// These two strings are extra to the base page's overrides; nothing in this class decides
        /// when they are shown.
        /// </summary>
        public string InvalidPasswordErrorTitle => "APP__PAIRING_CONNECT_APPLIANCE_WLAN_PASSWORD_WRONG_TITLE_PRO__INFO".Localize();
        public string InvalidPasswordErrorDescription => "APP__PAIRING_CONNECT_APPLIANCE_WLAN_PASSWORD_WRONG_SUBTITLE_PRO__INFO".Localize();
    }
}
