/*
 * Final pairing step that confirms success and offers to go to the appliance or add another one.
 * Title and description switch on WPS pairing and include the appliance name. Back is hidden and
 * cancel disabled, so the user can only go on from here.
 */
using Torrito.Appliances.Services.Pairing;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class PairingSuccessViewModel : BasePairingViewModel
    {
        public PairingSuccessViewModel()
        {
        }

        /// <summary>
        /// The WPS flag picks between the two title keys, and the appliance name fills the same
        /// placeholder either way.
        /// </summary>
        public override string NavigationTitleAndroid => PairingStateService.WPSPairing ? "APP__PAIRING_CONNECT_WPS_SUCCESS_TITLE_PRO__INFO".Localize(PairingStateService.ApplianceName)
                                                         : "APP__PAIRING_CONNECT_SUCESS_TITLE_PRO__INFO".Localize(PairingStateService.ApplianceName);
        public string TitleiOS => NavigationTitleAndroid;
        public override string Description => PairingStateService.WPSPairing ? "APP__PAIRING_CONNECT_WPS_SUCCESS_INFO_PRO__INFO".Localize(PairingStateService.ApplianceName)
                                              : "APP__PAIRING_CONNECT_SUCCESS_INFO_PRO__INFO".Localize(PairingStateService.ApplianceName);

        public override bool BackButtonVisible => false;
        public override bool CancelButtonEnabled => false;
        public override string ContinueButtonTitle => "APP__PAIRING_CONNECT_GOTO_APPLIANCE_BUTTON_PRO__INFO".Localize();

        /// <summary>
        /// Uses the same rule as the error page: GSA image outside home builds, and in home builds
        /// the gateway image, else the configured image, else the generic one.
        /// </summary>
        public string Image => GlobalAppConfiguration.IsHome ?
                                               PairingStateService.GatewayPairing ? "pairing_gateway_success" : ConfigurationService.GetImageName(PairingView, nameof(Image)) ?? "pairing_generic_success"
                                               : "pairing_gsa_success";

        public string AddAnotherApplianceButtonTitle => "APP__PAIRING_CONNECT_SUCCESS_APPLIANCE_BUTTON_PRO__INFO".Localize();
    }
}
