/*
 * First WPS instruction screen: it uses one localized title for both platforms' navigation and
 * lists the numbered WPS steps as hints.
 */
using System.Collections.Generic;
using System.Linq;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.ViewModels.Pairing.Base;
using Torrito.Appliances.Models;
using Torrito.Appliances.Services;
using Torrito.Core.Structures;

namespace Torrito.Appliances.ViewModels.Pairing {

    public class WPSHowTo1ViewModel : BasePairingHintViewModel {

        public override string NavigationTitleAndroid {
            get {
                return Title;
            }
        }

        public override string Title {
            get {
                return "APP__PAIRING_WPS_APPBAR_PRO__INFO".Localize();
            }
        }

        public override string Description {
            get {
                return "APP__PAIRING_WPS_TITLE_1_PRO__INFO".Localize();
            }
        }

        /// <summary>
        /// A new list is built on each read, localizing the four step keys; the list keeps this key
        /// order.
        /// </summary>
        public override List<string> Hints {
            get {
                return new List<string>(new string[] {
                    "APP__PAIRING_WPS_STEPS_1_PRO__INFO",
                    "APP__PAIRING_WPS_STEPS_2_PRO__INFO",
                    "APP__PAIRING_WPS_STEPS_3_PRO__INFO",
                    "APP__PAIRING_WPS_STEPS_4_PRO__INFO" }.Select(s => s.Localize()));
            }
        }
    }
}
