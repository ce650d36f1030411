/*
 * Fills the shared info view with the empty-device-list title, subtitle and image, and tags its
 * icon and title with identifiers taken from TestIds.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Client.TestIds;

namespace Torrito.Appliances.ViewModels.DeviceDetails.General
{
    public class DeviceDetailsInfoViewModel : InfoViewModel
    {
        public DeviceDetailsInfoViewModel()
        {
            TitleText = "APP__EMPTY_VIEW_DEVICE_LIST_TITLE__INFO";
            SubtitleText = "APP__EMPTY_VIEW_DEVICE_LIST_DESCRIPTION__INFO";

            Image = "appliances_empty_icon";
            IconAccessibilityIdentifier = TestIds.DevicesInfoIcon;
            TitleAccessibilityIdentifier = TestIds.DevicesInfoTitle;
        }
    }
}
