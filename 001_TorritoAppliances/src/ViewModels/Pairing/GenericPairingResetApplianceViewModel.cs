/*
 * Factory-reset instruction screen with a localized title, a description and six hint lines.
 * Continuing does not move ahead: it navigates back a step and then asks the pairing state service
 * to reset its state for a factory reset.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class GenericPairingResetApplianceViewModel : BasePairingHintViewModel
    {
        public override string NavigationTitleAndroid => Title;
        public override string Title => "APP__PAIRING_FACTORY_RESET_HEADLINE_PRO__INFO".Localize();
        public override string Description => "APP__PAIRING_FACTORY_RESET_TITLE_PRO__INFO".Localize();

        /// <summary>
        /// The list is rebuilt and localized on every read, in the order of the six keys.
        /// </summary>
        public override List<string> Hints => new[]
        {
            "APP__PAIRING_FACTORY_RESET_ICON1_PRO__INFO",
            "APP__PAIRING_FACTORY_RESET_ICON2_PRO__INFO",
            "APP__PAIRING_FACTORY_RESET_ICON3_PRO__INFO",
            "APP__PAIRING_FACTORY_RESET_ICON4_PRO__INFO",
            "APP__PAIRING_FACTORY_RESET_ICON5_PRO__INFO",
            "APP__PAIRING_FACTORY_RESET_ICON6_PRO__INFO",
        }.Select(s => s.Localize()).ToList();

        public override void NavigateForward()
        {
            NavigateBack();
            PairingStateService.ResetStateForFactoryReset();
        }
    }
}
