/*
 * Second how-to screen, about finding the WLAN password. Its Android navigation title reuses the
 * localized title, and its description is localized too.
 */
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class GenericPairingHowTo2ViewModel : BasePairingViewModel
    {
        public override string NavigationTitleAndroid => Title;
        public override string Title => "APP__PAIRING_IDENTIFY_WLAN_PASSWORD_HEADER__INFO".Localize();
        public override string Description => "APP__PAIRING_IDENTIFY_WLAN_PASSWORD_DESCRIPTION__INFO".Localize();
    }
}
