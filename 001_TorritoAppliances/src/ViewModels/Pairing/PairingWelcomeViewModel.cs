/*
 * Welcome step of the pairing flow that shows a title, a subtitle and a three-item checklist and
 * hides the back button. It also tells the view whether the local appliance selection step can be
 * skipped, and continuing simply navigates forward.
 */
namespace Torrito.Appliances.ViewModels.Pairing
{
    using Application.Base;
    using Application.Base.Services;
    using Application.Base.StringLocalizationExtensions;
    using Services.Http;
    using Services.Pairing;

    public class PairingWelcomeViewModel : BasePairingViewModel
    {
        /// <summary>
        /// The hints are localized once when the view model is built, while Title and Description
        /// are localized on every read.
        /// </summary>
        private string hint_0 = "APP__PAIRING_WELCOME_CHECKLIST_ITEM_1_PRO__INFO".Localize();
        private string hint_1 = "APP__PAIRING_WELCOME_CHECKLIST_ITEM_2_PRO__INFO".Localize();
        private string hint_2 = "APP__PAIRING_WELCOME_CHECKLIST_ITEM_3_PRO__INFO".Localize();

        public override bool BackButtonVisible => false;
        public override string Title => "APP__PAIRING_WELCOME_TITLE_PRO__INFO".Localize();
        public override string NavigationTitleAndroid => Title;
        public override string Description => "APP__PAIRING_WELCOME_SUBTITLE_PRO__INFO".Localize();
        public string[] Hints => new string[] 
        {
            hint_0, hint_1, hint_2
        };

        /// <summary>
        /// True only when the currently connected Wi-Fi is reported as an appliance hotspot; no
        /// connection yields false.
        /// </summary>
        public bool ShouldSkipSelectLocalApplianceStep =>
            WifiConnectionService.ConnectedWifi()?.IsApplianceHotspot??false;

        public void ContinueWithDefaultPairing()
        {
            NavigateForward();
        }
    }
}
