/*
 * Error page shown when joining the home network fails. Title, image and checklist hints are each
 * picked from pairing state: gateway pairing, WPS pairing or the default appliance flow.
 * BaseErrorViewModel supplies the shared parts: back hidden, a retry-labelled continue button and
 * an iOS title that mirrors the Android one.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class HomeNetworkConnectionErrorViewModel : BaseErrorViewModel
    {
        public HomeNetworkConnectionErrorViewModel()
        {
        }

        /// <summary>
        /// Gateway pairing is checked before WPS, so when both flags are set the gateway title
        /// wins. The network name is passed in as a format argument.
        /// </summary>
        public override string NavigationTitleAndroid
        {
            get
            {
                // WifiNetworkName can be null when neither a target network nor a connected Wi-Fi
                // is known.
                var localizationParameters = new object[] { WifiNetworkName };

                var titleKey =
                    PairingStateService.GatewayPairing ?
                      "APP__PAIRING_CONNECT_GATEWAY_WRONG_VERSION_FAIL_TITLE_PRO__INFO"
                    : PairingStateService.WPSPairing ?
                        "APP__PAIRING_CONNECT_WPS_FAILED_TITLE_PRO__INFO"
                      : "APP__PAIRING_CONNECT_TORRITO_APPLIANCE_FAILED_TITLE_PRO__INFO"
                    ;
                return titleKey.Localize(localizationParameters);
            }
        }

        public override string Description => "APP__PAIRING_SELECT_NETWORK_NO_RESULT_SUBTITLE_PRO__INFO".Localize();
        /// <summary>
        /// Non-home builds always use the GSA image. Home builds use the gateway image for gateway
        /// pairing; otherwise they use the configured "Image" entry, or the generic image when the
        /// configuration returns null.
        /// </summary>
        public override string Image
        {
            get
            {
                var gatewayImage = "pairing_gateway_no_wifi";
                var gsaImage = "pairing_gsa_no_wifi";
                var defaultImage = "pairing_generic_no_wifi";

                return GlobalAppConfiguration.IsHome ?
                       PairingStateService.GatewayPairing ? gatewayImage : ConfigurationService.GetImageName(PairingView, nameof(Image)) ?? defaultImage
                       : gsaImage;
            }
        }

        /// <summary>
        /// WPS is checked before gateway here, the reverse of the title's order. With both flags
        /// set, the page shows the gateway title but the WPS hints.
        /// </summary>
        public override (string, string)[] Hints
        {
            get
            {
                return PairingStateService.WPSPairing ? CreateWPSHints() :
                       PairingStateService.GatewayPairing ? CreateGatewayHints() :
                       CreateDefaultHints();
            }
        }

        /// <summary>
        /// Each hint is a text plus an optional second string; only the second item here carries
        /// one, the rest pass null.
        /// </summary>
        private (string, string)[] CreateDefaultHints()
        {
            return new[]
            {
                  ("APP__PAIRING_CONNECT_TORRITO_APPLIANCE_FAILED_CHECKLIST_ITEM1_PRO__INFO".Localize(), default(string)),
                  ("APP__PAIRING_CONNECT_TORRITO_APPLIANCE_FAILED_CHECKLIST_ITEM2_PRO__INFO".Localize(),  "APP__PAIRING_CONNECT_TORRITO_APPLIANCE_FAILED_CHECKLIST_ITEM2_PLACEHOLDER_PRO__INFO".Localize()),
                  ("APP__PAIRING_CONNECT_TORRITO_APPLIANCE_FAILED_CHECKLIST_ITEM3_PRO__INFO".Localize(), default(string)),
            };
        }

        private (string, string)[] CreateGatewayHints()
        {
            return new[]
           {
                  ("APP__PAIRING_CONNECT_GATEWAY_NOT_FOUND_FAIL_CHECKLIST_ITEM1__INFO".Localize(), default(string)),
                  ("APP__PAIRING_CONNECT_GATEWAY_NOT_FOUND_FAIL_CHECKLIST_ITEM2__INFO".Localize(), default(string)),
                  ("APP__PAIRING_CONNECT_GATEWAY_NOT_FOUND_FAIL_CHECKLIST_ITEM3__INFO".Localize(), default(string))
            };
        }

        private (string, string)[] CreateWPSHints()
        {
            return new[]
           {
                  ("APP__PAIRING_CONNECT_WPS_FAILED_CHECKLIST_ITEM_1_PRO__INFO".Localize(), default(string)),
                  ("APP__PAIRING_CONNECT_WPS_FAILED_CHECKLIST_ITEM_2_PRO__INFO".Localize(), default(string)),
                  ("APP__PAIRING_CONNECT_WPS_FAILED_CHECKLIST_ITEM_3_PRO__INFO".Localize(), default(string))
           };
        }

        /// <summary>
        /// Prefers the network the user chose as the pairing target and falls back to the Wi-Fi the
        /// phone is currently connected to.
        /// </summary>
        private string WifiNetworkName => (PairingStateService.TargetWifiNetwork?.DisplayText ?? WifiConnectionService.ConnectedWifi()?.DisplayText)
         ?? null;

    }

    /// <summary>
    /// Shared base for pairing error pages: subclasses must provide Hints and Image, and the
    /// checkmark image name is common to all of them.
    /// </summary>
    public abstract class BaseErrorViewModel : BasePairingViewModel
    {
        protected BaseErrorViewModel()
        {
        }

        /// <summary>
        /// Virtual, so a subclass can give iOS a title that differs from the Android one.
        /// </summary>
        public virtual string TitleiOS => NavigationTitleAndroid;
        public string CheckmarkImageName => "application_base_checkmark_circled";
        public abstract (string, string)[] Hints { get; }
        public abstract string Image { get; }
        public override bool BackButtonVisible => false;
        public override string ContinueButtonTitle => "APP__PAIRING_CONNECT_WPS_RETRY_BUTTON_PRO__INFO".Localize();
    }
}
