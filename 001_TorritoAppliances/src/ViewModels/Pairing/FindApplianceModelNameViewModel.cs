/*
 * Pairing screen that helps the user find the model name. It uses localized navigation titles, and
 * its iOS title reuses the Android navigation title. The continue button is hidden, and the image
 * name comes from configuration for this pairing view.
 */
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class FindApplianceModelNameViewModel : BasePairingImageViewModel
    {
        public override string NavigationTitleiOS => "APP__PAIRING_CONNECT_FIND_MODEL_TITLE__INFO".Localize();
        public override string NavigationTitleAndroid => "APP__PAIRING_FIND_MODEL_TYPE_HEADER__INFO".Localize();
        public override string TitleiOS => NavigationTitleAndroid;
        public override bool ContinueButtonVisible => false;
        public override string ImageResource => ConfigurationService.GetImageName(PairingView, "DeviceImage");
    }
}
