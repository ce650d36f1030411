/*
 * Picks the settings fragment for one appliance. It checks the id, looks the device up in the
 * global device repository, and returns the CM7-specific fragment when the device reports CM7.
 * Otherwise it returns the generic details fragment. Both fragments get the same id, push
 * configuration and remove-button flag.
 */
using System;
using Android.Support.V4.App;
using Torrito.Application.Base;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.Model.Push;
using Torrito.Settings.Droid.Fragments.MyAppliancesDetails;
using Torrito.Settings.ViewModels.MyAppliancesDetails;
using Fragment=Android.Support.V4.App.Fragment;

namespace Torrito.Settings.Droid
{
    public static class AppliancesDetailFragmentFactory
    {
        public static Fragment CreateSettingsFragmentForDevice(string deviceId, PushConfigurationDevice pushConfiguration, bool showRemoveButton)
        {
            // Empty or whitespace-only ids are rejected here too, not only null ones.
            if (string.IsNullOrWhiteSpace(deviceId))
            {
                throw new ArgumentNullException(nameof(deviceId));
            }

            var device = GlobalAppContext.Instance.DeviceRepository.GetManagedDevice(deviceId).Device;

            if (device.IsCm7())
            {
                return CM7AppliancesDetailsFragment.CreateInstance(deviceId, pushConfiguration, showRemoveButton);
            }

            // Any device that is not CM7 falls back to the generic fragment, typed on
            // DeviceDetails.
            return MyAppliancesDetailsFragment<MyAppliancesDetailsViewModel<Core.Model.Devices.DeviceDetails>, Core.Model.Devices.DeviceDetails>.CreateInstance(deviceId, pushConfiguration, showRemoveButton);
        }
    }
}
