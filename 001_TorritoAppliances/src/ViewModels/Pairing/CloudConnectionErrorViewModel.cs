/*
 * Supplies the title, description, image and checklist for the error shown when pairing cannot
 * reach the cloud. Both the image and the hints depend on whether the pairing runs through a
 * gateway, and the image also depends on the global app configuration.
 */
namespace Torrito.Appliances.ViewModels.Pairing
{
    using Application.Base;
    using Application.Base.StringLocalizationExtensions;
    using Services.Pairing;

    public class CloudConnectionErrorViewModel : BaseErrorViewModel
    {
        public override string NavigationTitleAndroid => "APP__PAIRING_CONNECT_TORRITO_CLOUD_TITLE_PRO__INFO".Localize();
        public override string Description => "APP__PAIRING_CONNECT_TORRITO_CLOUD_SUBTITLE_PRO__INFO".Localize();

        public override string Image
        {
            get
            {
                // Home configurations use the gateway image for gateway pairing, and otherwise the
                // configured image with a generic fallback. Any other configuration gets the fixed
                // pairing_gsa_no_cloud image.
                if (GlobalAppConfiguration.IsHome)
                {
                    if (PairingStateService.GatewayPairing)
                    {
                        return "pairing_gateway_no_cloud";
                    }
                    return ConfigurationService.GetImageName(PairingView, nameof(Image)) ?? "pairing_generic_no_cloud";
                }
                return "pairing_gsa_no_cloud";
            }
        }

        public override (string, string)[] Hints 
        {
            get
            {
                // Gateway pairing shows only the first checklist item. Otherwise a second item is
                // added, whose tuple also carries a localized placeholder text as its second
                // element.
                if (Services.Pairing.PairingStateService.GatewayPairing)
                {
                    return new[] {
                        ("APP__PAIRING_CONNECT_TORRITO_CLOUD_CHECKLIST_PRO__INFO".Localize(), (string)null)
                    };
                }
                return new[]
                    {
                        ("APP__PAIRING_CONNECT_TORRITO_CLOUD_CHECKLIST_PRO__INFO".Localize(), (string)null),
                        ("APP__PAIRING_CONNECT_TORRITO_CLOUD_CHECKLIST_2_PRO__INFO".Localize(), "APP__PAIRING_CONNECT_TORRITO_CLOUD_CHECKLIST_2_PLACEHOLDER_PRO__INFO".Localize())
                    };
            }
        }
    }
}
