/*
 * Second WPS instruction screen: it overrides the image hint base's headline, description and
 * image with fixed WPS content, and reuses the WPS app bar text as both titles.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;


namespace Torrito.Appliances.ViewModels.Pairing {
    public class WPSHowTo2ViewModel : BasePairingImageHintViewModel {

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

        public override string Headline {
            get {
                return "APP__PAIRING_WPS_TITLE_2_PRO__INFO".Localize();
            }
        }

        public override string Description {
            get {
                return "APP__PAIRING_WPS_MANUAL_PRO__INFO".Localize();
            }
        }

        public override string Image {
            get {
                // The image is named by a fixed resource key, independent of the selected
                // appliance.
                return "pairing_wps";
            }
        }
    }
}
