/*
 * Oven view model with no behaviour of its own; its constructor passes the dispatcher, device
 * repository, REST client and telemetry service straight to OvenBaseViewModel.
 */
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    public class T13ElectricalOvenMicrowaveViewModel : OvenBaseViewModel
    {
        public T13ElectricalOvenMicrowaveViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
