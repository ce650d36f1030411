/*
 * Provides the title and a swipeable six-slide guide for the pairing step about switching the
 * phone's Wi-Fi to the appliance hotspot. Each slide pairs an image resource name with a localized
 * caption. The paging base class consumes the Title and SwipeImages overrides, so this class holds
 * no behaviour of its own.
 */
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class ApplianceHotspotConnectionInfoViewModel : BasePairingPagingViewModel
    {
        public ApplianceHotspotConnectionInfoViewModel()
        {
        }

        public override string Title => "APP__PAIRING_SWITCH_WIFI_TITLE_PRO__INFO".Localize();

        /// <summary>
        /// Unlike the expression-bodied Title, this auto-property initializer runs once per
        /// instance, so the six captions are localized at construction and keep that text for the
        /// instance's lifetime.
        /// </summary>
        public override SwipeImageModel[] SwipeImages { get; } = new[]
        {
            new SwipeImageModel("pairing_appliance_hotspot_connection_info_1", "APP__PAIRING_SWITCH_WIFI_SLIDE_1_PRO__INFO".Localize()),
            new SwipeImageModel("pairing_appliance_hotspot_connection_info_2", "APP__PAIRING_SWITCH_WIFI_SLIDE_2_PRO__INFO".Localize()),
            new SwipeImageModel("pairing_appliance_hotspot_connection_info_3", "APP__PAIRING_SWITCH_WIFI_SLIDE_3_PRO__INFO".Localize()),
            new SwipeImageModel("pairing_appliance_hotspot_connection_info_4", "APP__PAIRING_SWITCH_WIFI_SLIDE_4_PRO__INFO".Localize()),
            new SwipeImageModel("pairing_appliance_hotspot_connection_info_5", "APP__PAIRING_SWITCH_WIFI_SLIDE_5_PRO__INFO".Localize()),
            new SwipeImageModel("pairing_appliance_hotspot_connection_info_6", "APP__PAIRING_SWITCH_WIFI_SLIDE_6_PRO__INFO".Localize())
        };
    }
}
