/*
 * Error screen shown when the gateway needs an update. It has a localized title and description, a
 * fixed image, no continue button and two hint entries. It also builds a web interface URL from
 * the gateway IP address held by the pairing state service.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class GatewayNeedsUpdateErrorViewModel : BaseErrorViewModel
    {
        public override string NavigationTitleAndroid => "APP__PAIRING_CONNECT_GATEWAY_WRONG_VERSION_FAIL_TITLE_PRO__INFO".Localize();
        public override string Description => "APP__PAIRING_SELECT_NETWORK_NO_RESULT_SUBTITLE_PRO__INFO".Localize();
        public override string Image => @"pairing_gateway_no_wifi";
        public override bool ContinueButtonVisible => false;
        /// <summary>
        /// Each hint pairs its text with optional link text. Only the first hint has a link, so the
        /// second entry carries null.
        /// </summary>
        public override (string, string)[] Hints => new[]
        {
            ("APP__PAIRING_CONNECT_GATEWAY_WRONG_VERSION_FAIL_CHECKLIST_ITEM1__INFO".Localize(), "APP__PAIRING_CONNECT_GATEWAY_NOT_FOUND_FAIL_CHECKLIST_ITEM2_LINK__INFO".Localize()),
            ("APP__PAIRING_CONNECT_GATEWAY_WRONG_VERSION_FAIL_CHECKLIST_ITEM2__INFO".Localize(), (string)null)
        };
        public string GatewayWebInterfaceAddress => "http://" + PairingStateService.GatewayIPAddress;

    }
}
