/*
 * Pairing start page with a fixed localized title, description and three checklist hints, and with
 * no back button.
 */
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class WifiInformationViewModel : BasePairingViewModel
    {
        public override bool BackButtonVisible => false;

        public override string Title => StringLocalizationExtensions.Localize("APP__PAIRING_WELCOME_TITLE_PRO__INFO");

        public override string NavigationTitleAndroid => Title;

        public override string Description => StringLocalizationExtensions.Localize("APP__PAIRING_WELCOME_SUBTITLE_PRO__INFO");

        /// <summary>
        /// Localized once when the view model is created, while Title and Description are localized
        /// on every read.
        /// </summary>
        private string hint_0 = StringLocalizationExtensions.Localize("APP__PAIRING_WELCOME_CHECKLIST_ITEM_1_PRO__INFO");

        private string hint_1 = StringLocalizationExtensions.Localize("APP__PAIRING_WELCOME_CHECKLIST_ITEM_2_PRO__INFO");

        private string hint_2 = StringLocalizationExtensions.Localize("APP__PAIRING_WELCOME_CHECKLIST_ITEM_3_PRO__INFO");

        /// <summary>
        /// A new array on each read, always in the order 0, 1, 2.
        /// </summary>
        public string[] Hints => new string[] { hint_0, hint_1, hint_2 };
    }
}
