/*
 * Lets the user say whether the appliance is integrated or semi-integrated, then moves straight
 * on. The page shows one image, title and description for each option. The page's own Continue and
 * Back buttons are hidden, so tapping one of the two options is the only way out.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Services.Pairing;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class ApplianceMountingViewModel : BasePairingViewModel
    {
        /// <summary>
        /// Holds the enum's default value until one of the select methods runs.
        /// </summary>
        public PairingState.ApplianceMounting SelectedMounting { get; private set; }

        /// <summary>
        /// The choice is stored before NavigateForward so it is already set when the flow moves on.
        /// </summary>
        public void SelectIntegrated()
        {
            SelectedMounting = PairingState.ApplianceMounting.Integrated;

            NavigateForward();
        }

        public void SelectSemiIntegrated()
        {
            SelectedMounting = PairingState.ApplianceMounting.SemiIntegrated;

            NavigateForward();
        }

        public override string NavigationTitleAndroid => Title;
        public override string Title => "APP__PAIRING_APPLIANCE_TYPE_APPBAR_PRO__INFO".Localize();
        public override string Description => "APP__PAIRING_APPLIANCE_TYPE_TITLE_PRO__INFO".Localize();
        /// <summary>
        /// With both buttons hidden, SelectIntegrated and SelectSemiIntegrated are the only exits
        /// from this step.
        /// </summary>
        public override bool ContinueButtonVisible => false;
        public override bool BackButtonVisible => false;

        public string IntegratedDeviceImage => "pairing_appliance_mounting_integrated";
        public string IntegratedDeviceTitle => "APP__PAIRING_APPLIANCE_TYPE_INTEGRATED_TITLE_PRO__INFO".Localize();
        public string IntegratedDeviceDescription => "APP__PAIRING_APPLIANCE_TYPE_INTEGRATED_SUBTITLE_PRO__INFO".Localize();

        public string SemiIntegratedDeviceImage => "pairing_appliance_mounting_semi_integrated";
        public string SemiIntegratedDeviceTitle => "APP__PAIRING_APPLIANCE_TYPE_SUB_TITLE_PRO__INFO".Localize();
        public string SemiIntegratedDeviceDescription => "APP__PAIRING_APPLIANCE_TYPE_SUB_SUBTITLE_PRO__INFO".Localize();
    }
}
