using System.Linq;
using Torrito.Appliances.Extensions;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarHelper;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model;
using Torrito.Core.Model.Model;
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart
{
    /// <summary>
    /// One row of the autostart tab's rinse plan list: the program with its times, the weekdays and
    /// whether the plan is active. The program name comes from the device's appliance
    /// specification, as in the week-plan overview.
    /// </summary>
    public class G7000AutostartRinsePlan_ItemViewModel
    {
        public G7000AutostartRinsePlan_ItemViewModel(IDeviceRepository deviceRepository, IPlatformHelper platformHelper, RinsePlan rinsePlan, string fabricationNumber)
        {
            var device = deviceRepository?.GetManagedDevice(fabricationNumber)?.Device;
            var deviceAppSpec = device == null ? null : AppSpecService.Instance.GetAppSpecFor(device);
            var programIdProperty = deviceAppSpec?.DeviceFunctions?.Properties?.FirstOrDefault(item => item.Key == PropertyName.programIdProp);
            var programNames = programIdProperty?.Value?.Read?.FirstOrDefault()?.ValueMap;

            RinsePlan = rinsePlan;
            ProgramInfo = string.Concat(AutostartCalendarFormatHelper.GetProgramNameFor(rinsePlan, programNames), ", ",
                AutostartCalendarFormatHelper.GetLongDurationTextFor(rinsePlan));
            Days = string.Join(", ", rinsePlan.Days?.Select(day => day.GetDayOfWeekTranslation()) ?? Enumerable.Empty<string>());
        }

        public RinsePlan RinsePlan { get; }

        public string ProgramInfo { get; }

        public string Days { get; }

        public bool IsActive => RinsePlan.Activated;
    }
}
