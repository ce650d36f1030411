/*
 * Oven view model with no behaviour of its own; the constructor passes the dispatcher, device
 * repository, REST client and telemetry service on to OvenBaseViewModel.
 */
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    public class T45SteamOvenMicrowaveViewModel : OvenBaseViewModel
    {
        public T45SteamOvenMicrowaveViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
