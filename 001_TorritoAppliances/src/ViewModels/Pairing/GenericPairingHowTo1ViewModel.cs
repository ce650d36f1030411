/*
 * How-to screen for switching on the appliance's WLAN, with a title that doubles as the Android
 * navigation title, a description and three steps.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class GenericPairingHowTo1ViewModel : BasePairingHintViewModel
    {
        public override string NavigationTitleAndroid => Title;
        public override string Title => "APP__PAIRING_ACTIVATE_WLAN_HEADER__INFO".Localize();
        public override string Description => "APP__PAIRING_ACTIVATE_WLAN_DESCRIPTION__INFO".Localize();

        /// <summary>
        /// A new list is built on each read, and the three step keys are localized in order at that
        /// moment.
        /// </summary>
        public override List<string> Hints =>
            new[]
            {
                "APP__PAIRING_ACTIVATE_WLAN_STEPS_1__INFO",
                "APP__PAIRING_ACTIVATE_WLAN_STEPS_2__INFO",
                "APP__PAIRING_ACTIVATE_WLAN_STEPS_3__INFO"
            }.Select(s => s.Localize()).ToList();
    }
}
