/*
 * Image step asking for the appliance's serial number; home builds take the image from the pairing
 * view's configuration, other builds use a fixed resource.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class FabricationNumberViewModel : BasePairingImageViewModel
    {
        public FabricationNumberViewModel()
        {
        }

        public override string NavigationTitleAndroid => TitleiOS;
        public override string TitleiOS => "APP__PAIRING_CONNECT_WLAN_SERIALNUMBER_TITLE_PRO__INFO".Localize();
        /// <summary>
        /// In home builds the image comes from the "DeviceImage" entry configured for the current
        /// pairing view.
        /// </summary>
        public override string ImageResource => GlobalAppConfiguration.IsHome ? ConfigurationService.GetImageName(PairingView, "DeviceImage") : "pairing_fabrication_number";
    }
}
