/*
 * Supplies the localized title, description, image and checklist for the error shown when the app
 * cannot connect to the appliance hotspot. It does this by overriding members of
 * BaseErrorViewModel, and the checklist depends on whether the platform can join the appliance
 * Wi-Fi itself.
 */
namespace Torrito.Appliances.ViewModels.Pairing
{
    using Application.Base.StringLocalizationExtensions;
    using Services.Pairing;

    public class ApplianceHotspotConnectionErrorViewModel : BaseErrorViewModel
    {
        public override string NavigationTitleAndroid => "APP__PAIRING_CONNECT_WLAN_APPLIANCE_FAIL_TITLE_PRO__INFO".Localize();
        public override string Description => "APP__PAIRING_SELECT_NETWORK_NO_RESULT_SUBTITLE_PRO__INFO".Localize();
        /// <summary>
        /// The image configured for this pairing view wins; only a null result falls back to the
        /// built-in generic no-Wi-Fi image.
        /// </summary>
        public override string Image => ConfigurationService.GetImageName(PairingView, nameof(Image)) ?? "pairing_generic_no_wifi";

        public override (string, string)[] Hints
        {
            get
            {
                // Platforms that can join the appliance Wi-Fi get the first two checklist items,
                // and all others also get a third item. Every tuple's second element is null.
                if (PairingWorkflowService.PlatformSupportsConnectToApplianceWifi)
                {
                    return new[]
                    {
                        ("APP__PAIRING_CONNECT_WLAN_APPLIANCE_FAIL_CHECKLIST_ITEM1_PRO__INFO".Localize(), (string)null),
                        ("APP__PAIRING_CONNECT_WLAN_APPLIANCE_FAIL_CHECKLIST_ITEM2_PRO__INFO".Localize(), (string)null)
                    };
                }
                return new[]
                {
                    ("APP__PAIRING_CONNECT_WLAN_APPLIANCE_FAIL_CHECKLIST_ITEM1_PRO__INFO".Localize(), (string)null),
                    ("APP__PAIRING_CONNECT_WLAN_APPLIANCE_FAIL_CHECKLIST_ITEM2_PRO__INFO".Localize(), (string)null),
                    ("APP__PAIRING_CONNECT_WLAN_APPLIANCE_FAIL_CHECKLIST_ITEM3_PRO__INFO".Localize(), (string)null)
                };
            }
        }
    }
}
