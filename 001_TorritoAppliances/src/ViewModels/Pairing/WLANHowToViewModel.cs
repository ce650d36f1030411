/*
 * Image-and-headline pairing page on enabling appliance networking, with fixed localized texts and
 * a fixed image name.
 */
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class WLANHowToViewModel : BasePairingImageHintViewModel
    {
        /// <summary>
        /// Mirrors Title, so both titles are always the same text.
        /// </summary>
        public override string NavigationTitleAndroid => Title;

        public override string Title => StringLocalizationExtensions.Localize("APP__PAIRING_CONNECT_WLAN_APPLIANCE_TITLE_PRO__INFO");

        public override string Headline => StringLocalizationExtensions.Localize("APP__PAIRING_ENABLE_APPLIANCE_NETWORKING_G7560_9__INFO");

        public override string Image => "pairing_enable_appliance_networking_gsa_g736x_g756x_de_9";
    }
}
