/*
 * Wine cabinet view model for demo mode: turning the light on or off and sending a target
 * temperature to the cloud are overridden to call ShowDemoModeToast, and the base implementations
 * are not called.
 */
namespace Torrito.Appliances.ViewModels.DeviceDetails.T33WineCooler
{
    using System.Threading.Tasks;
    using Torrito.Application.Base.Services;
    using Torrito.Core.Cloud.Interfaces;
    using Torrito.Telemetry;

    public sealed class T33WineTemperatureCabinetDemoViewModel : T33WineTemperatureCabinetViewModel
    {
        public T33WineTemperatureCabinetDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }

        public override Task TurnLightOn()
        {
            ShowDemoModeToast();
            // Task.FromResult(0) gives callers an already completed task, so awaiting code
            // continues at once even though nothing was sent.
            return Task.FromResult(0);
        }

        public override Task TurnLightOff()
        {
            ShowDemoModeToast();
            return Task.FromResult(0);
        }

        /// <summary>
        /// Both coolingZoneIndex and temperature are ignored, so any zone or value gives the same
        /// toast.
        /// </summary>
        public override Task UpdateTargetTemperatureInCloud(int coolingZoneIndex, short temperature)
        {
            ShowDemoModeToast();
            return Task.FromResult(0);
        }
    }
}
