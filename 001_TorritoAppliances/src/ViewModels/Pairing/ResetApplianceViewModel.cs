/*
 * Shows a swipeable factory-reset guide for the appliance. Home builds take the slides from the
 * pairing view's configuration. Other builds pick a fixed six-slide set by the mounting type
 * stored in pairing state, with the same captions but different images for the two mountings.
 * Continuing goes back one page and clears pairing state for the reset.
 */
using System.Collections.Generic;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class ResetApplianceViewModel : BasePairingPagingViewModel
    {
        public ResetApplianceViewModel()
        {
        }

        public override string NavigationTitleAndroid => "APP__PAIRING_FACTORY_RESET_TITLE_PRO__INFO".Localize();
        public override string Title => NavigationTitleAndroid;

        /// <summary>
        /// Evaluated on each read, so a change to the build mode or to the stored mounting shows on
        /// the next read.
        /// </summary>
        public override SwipeImageModel[] SwipeImages => GlobalAppConfiguration.IsHome ? CreateSwipeImages() : CreateSwipeImagesForProApp();

        /// <summary>
        /// Converts each configured slide into an image name with its localized caption, keeping
        /// the configured order.
        /// </summary>
        private SwipeImageModel[] CreateSwipeImages()
        {
            var list = new List<SwipeImageModel>();

            foreach (var swipeImageView in PairingView.SwipeImages)
            {
                list.Add(new SwipeImageModel(swipeImageView.ImageName, swipeImageView.LocalizationKey.Localize()));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Only Integrated selects the integrated images; any other mounting value, including the
        /// enum's default, gets the semi-integrated set.
        /// </summary>
        private SwipeImageModel[] CreateSwipeImagesForProApp()
        {
            return PairingStateService.ApplianceMounting == PairingState.ApplianceMounting.Integrated ?
                 new[]
                {
                    new SwipeImageModel("pairing_reset_appliance_integrated_1", "APP__PAIRING_FACTORY_RESET_ICON1_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_integrated_2", "APP__PAIRING_FACTORY_RESET_ICON2_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_integrated_3", "APP__PAIRING_FACTORY_RESET_ICON3_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_integrated_4", "APP__PAIRING_FACTORY_RESET_ICON4_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_integrated_5", "APP__PAIRING_FACTORY_RESET_ICON5_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_integrated_6", "APP__PAIRING_FACTORY_RESET_ICON6_PRO__INFO".Localize()),
                }
                  :
                 new[]
                {
                    new SwipeImageModel("pairing_reset_appliance_semi_integrated_1", "APP__PAIRING_FACTORY_RESET_ICON1_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_semi_integrated_2", "APP__PAIRING_FACTORY_RESET_ICON2_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_semi_integrated_3", "APP__PAIRING_FACTORY_RESET_ICON3_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_semi_integrated_4", "APP__PAIRING_FACTORY_RESET_ICON4_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_semi_integrated_5", "APP__PAIRING_FACTORY_RESET_ICON5_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_reset_appliance_semi_integrated_6", "APP__PAIRING_FACTORY_RESET_ICON6_PRO__INFO".Localize()),
                };
        }

        /// <summary>
        /// Continue goes back a page rather than forward. Pairing state is reset with
        /// ResetStateForFactoryReset after that navigation call.
        /// </summary>
        public override void NavigateForward()
        {
            base.NavigateBack();

            PairingStateService.ResetStateForFactoryReset();
        }
    }
}
