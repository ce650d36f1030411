/*
 * Pairing paging page whose title is localized and whose swipe images come from its PairingView,
 * each configured image name paired with its localized caption.
 */
using System.Collections.Generic;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class EnableNewApplianceNetworkingViewModel : BasePairingPagingViewModel
    {
        public override string NavigationTitleAndroid => StringLocalizationExtensions.Localize("APP__PAIRING_CONNECT_WLAN_APPLIANCE_TITLE_PRO__INFO");
        public override string Title => NavigationTitleAndroid;

        /// <summary>
        /// Built anew on every read, so the captions follow the current localization and callers
        /// get a new array each time.
        /// </summary>
        public override SwipeImageModel[] SwipeImages => CreateSwipeImages();

        private SwipeImageModel[] CreateSwipeImages()
        {
            var swipeImages = new List<SwipeImageModel>();
            foreach (var swiperImageView in PairingView.SwipeImages)
            {
                swipeImages.Add(new SwipeImageModel(swiperImageView.ImageName, swiperImageView.LocalizationKey.Localize()));
            }

            return swipeImages.ToArray();
        }
    }
}
