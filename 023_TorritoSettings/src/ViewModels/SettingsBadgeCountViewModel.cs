/*
 * Keeps the settings badge as the sum of two counts: the appliances not yet registered and the
 * gateways with an update available. UpdateAsync waits half a second, refreshes both counts in
 * turn from the registration and gateway services, and then asks the app to redraw its badges.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Logging;

namespace Torrito.Settings.ViewModels
{
    public class SettingsBadgeCountViewModel: ViewModelBase, ISettingsBadgeCountViewModel
    {
        public int BadgeCount
        {
            get
            {
                // E.g. 2 unregistered devices and 1 updatable gateway give 3.
                return UnregisteredDevicesCount + UpdatableAppliancesCount;
            }
        }

        public int UnregisteredDevicesCount { get; set; }
        public int UpdatableAppliancesCount { get; set; }

        private readonly ISAPHostRegistrationService _sapHostRegistrationService;
        private readonly IGatewayService _gatewayService;

        public SettingsBadgeCountViewModel(ISAPHostRegistrationService sapHostRegistrationService, IGatewayService gatewayService, IMainThreadDispatcher mainThreadDispatcher) :
             base(mainThreadDispatcher)
        {
            // Both services are required; the dispatcher is passed on to the base without a check
            // here.
            _gatewayService = gatewayService ?? throw new ArgumentNullException(nameof(gatewayService));
            _sapHostRegistrationService = sapHostRegistrationService ?? throw new ArgumentNullException(nameof(sapHostRegistrationService));
        }

        private async Task UpdateUnregisteredDevices()
        {
            try
            {
                var unregisteredDevices = await _sapHostRegistrationService.GetUnregisteredDevices(true);
                // A null result counts as zero; on failure the error is logged and the previous
                // count stays.
                UnregisteredDevicesCount = unregisteredDevices?.Count ?? 0;
            }
            catch (Exception e)
            {
                LogService.Instance.Error("SettingsBadgeCountViewModel", $"Could not update unregistered devices count {e}");
            }
        }

        private async Task UpdateUpdatableDevices()
        {
            try
            {
                var result = await _gatewayService.GetGatewaysAsync(true);
                // Counts gateways, not devices, whose update flag is set.
                UpdatableAppliancesCount = result?.Count(g => g.IsUpdateAvailable) ?? 0;
            }
            catch (Exception e)
            {
                LogService.Instance.Error("SettingsBadgeCountViewModel", $"Could not update updatable devices count {e}");
            }
        }

        public async Task UpdateAsync()
        {
            await Task.Delay(500);
            await UpdateUnregisteredDevices();
            await UpdateUpdatableDevices();

            // Called even when both refreshes failed, so badges redraw with whatever counts are
            // kept.
            Torrito.Application.Base.GlobalAppContext.Instance.AppCallbackService.UpdateBadges();
        }
    }
}
