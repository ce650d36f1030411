/*
 * Demo fridge-freezer view model: switching super freezing or super cooling and changing a zone's
 * target temperature only show the demo-mode toast and return an already completed task.
 */
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Core.Model.Enums;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    public sealed class T21FridgeFreezerDemoViewModel : T21FridgeFreezerViewModel
    {
        public T21FridgeFreezerDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        { }

        public override Task SwitchSuperFreezing(bool enabled)
        {
            ShowDemoModeToast();
            return Task.FromResult(0);
        }

        public override Task SwitchSuperCooling(bool enabled)
        {
            ShowDemoModeToast();
            return Task.FromResult(0);
        }

        /// <summary>
        /// Zone index and temperature are both ignored; the base method is not called for any zone.
        /// </summary>
        public override Task UpdateTargetTemperatureInCloud(int coolingZoneIndex, short temperature)
        {
            ShowDemoModeToast();
            return Task.FromResult(0);
        }
    }
}
