/*
 * Shows a swipeable guide for enabling networking on the appliance. The slides come from the
 * current pairing view's configured SwipeImages, each turned into an image name plus a localized
 * caption. Title and Android navigation title share the same localized string.
 */
using System.Collections.Generic;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class EnableApplianceNetworkingViewModel : BasePairingPagingViewModel
    {
        public EnableApplianceNetworkingViewModel()
        {
        }

        public override string NavigationTitleAndroid => "APP__PAIRING_CONNECT_WLAN_APPLIANCE_TITLE_PRO__INFO".Localize();
        public override string Title => NavigationTitleAndroid;

        /// <summary>
        /// Expression-bodied, so every read builds a new array and localizes each caption again;
        /// the order follows PairingView.SwipeImages.
        /// </summary>
        public override SwipeImageModel[] SwipeImages => CreateSwipeImages();

        private SwipeImageModel[] CreateSwipeImages()
        {
            var list = new List<SwipeImageModel>();

            // An empty configured list yields an empty array, leaving the pager with no slides.
            foreach (var swipeImageView in PairingView.SwipeImages)
            {
                list.Add(new SwipeImageModel(swipeImageView.ImageName, swipeImageView.LocalizationKey.Localize()));
            }

            return list.ToArray();
        }

        private SwipeImageModel[] CreateSwipeImagesForProApp()
        {
            return PairingStateService.ApplianceMounting == PairingState.ApplianceMounting.Integrated ?
               new[]
               {
                    new SwipeImageModel("pairing_enable_appliance_networking_integrated_1", "APP__PAIRING_CONNECT_WLAN_APPLIANCE_STEP1_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_enable_appliance_networking_integrated_2", "APP__PAIRING_CONNECT_WLAN_APPLIANCE_STEP2_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_enable_appliance_networking_integrated_3", "APP__PAIRING_CONNECT_WLAN_APPLIANCE_STEP3_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_enable_appliance_networking_integrated_4", "APP__PAIRING_CONNECT_WLAN_APPLIANCE_STEP4_PRO__INFO".Localize()),
               }
                  :
                 new[]
               {
                    new SwipeImageModel("pairing_enable_appliance_networking_semi_integrated_1", "APP__PAIRING_CONNECT_WLAN_APPLIANCE_STEP1_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_enable_appliance_networking_semi_integrated_2", "APP__PAIRING_CONNECT_WLAN_APPLIANCE_STEP2_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_enable_appliance_networking_semi_integrated_3", "APP__PAIRING_CONNECT_WLAN_APPLIANCE_STEP3_PRO__INFO".Localize()),
                    new SwipeImageModel("pairing_enable_appliance_networking_semi_integrated_4", "APP__PAIRING_CONNECT_WLAN_APPLIANCE_STEP4_PRO__INFO".Localize()),
               };


        }
    }
}
