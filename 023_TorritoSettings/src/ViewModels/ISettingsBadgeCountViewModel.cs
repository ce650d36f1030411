/*
 * Contract for a view model exposing a badge count together with settable unregistered-device and
 * updatable-appliance counts, refreshed by an asynchronous update.
 */
using System.Threading.Tasks;

namespace Torrito.Settings.ViewModels
{
    public interface ISettingsBadgeCountViewModel
    {
        int BadgeCount { get; }

        int UnregisteredDevicesCount { get; set; }

        int UpdatableAppliancesCount { get; set; }

        Task UpdateAsync();
    }
}
