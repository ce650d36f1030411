/*
 * Password-entry step for the home Wi-Fi network. It provides localized titles, the description,
 * field header, placeholder, show-password label and send-button text. The Android title includes
 * the chosen network's display name.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class HomeNetworkPasswordViewModel : BasePasswordViewModel
    {
        public HomeNetworkPasswordViewModel()
        {
        }

        /// <summary>
        /// TargetWifiNetwork is read without a null check, so it must be set in pairing state
        /// before this title is read.
        /// </summary>
        public override string NavigationTitleAndroid => "APP__PAIRING_CONNECT_LOCAL_PASSWORT_TITLE_PRO__INFO".Localize(PairingStateService.TargetWifiNetwork.DisplayText);
        public string TitleiOS => NavigationTitleAndroid;
        public override string Description => "APP__PAIRING_CONNECT_LOCAL_PASSOWORT_TYPEIN_TITLE_PRO__INFO".Localize();
        public string PasswordHeader => "APP__PAIRING_JOIN_OTHER_NETWORK_TEXTFIELD_PASSWORD_HINT_PRO__INFO".Localize();
        public string PasswordPlaceholder => "APP__PAIRING_JOIN_OTHER_NETWORK_TEXTFIELD_EMPTY_PRO__INFO".Localize();
        public string ShowPasswordText => "APP__PAIRING_JOIN_OTHER_NETWORK_SHOW_PASSWORD_PRO__INFO".Localize();
        public string SendButtonTitle => "APP__PAIRING_CONNECT_NOW_PRO__INFO".Localize();
    }
}
