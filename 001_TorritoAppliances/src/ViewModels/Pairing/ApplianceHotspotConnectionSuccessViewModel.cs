using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    /// <summary>
    /// Confirms that the phone has joined the appliance hotspot. Back is hidden, so the user cannot
    /// return to the connecting step. Shown as an image step, with the title on Android's toolbar.
    /// </summary>
    public class ApplianceHotspotConnectionSuccessViewModel : BasePairingImageViewModel
    {
        public ApplianceHotspotConnectionSuccessViewModel()
        {
        }

        public override string Title => "APP__PAIRING_CONNECT_WLAN_APPLIANCE_SUCCESS_TITLE_PRO__INFO".Localize();
        public string Image => "pairing_appliance_hotspot_connection_success";
        public override string ImageResource => Image;
        public override string TitleiOS => Title;
        public override string NavigationTitleAndroid => Title;
        public override bool BackButtonVisible => false;
    }
}
