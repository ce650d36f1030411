/*
 * A plain OvenBaseViewModel subclass: the constructor forwards the dispatcher, device repository,
 * REST client and telemetry service, and no member is added or overridden.
 */
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    public class T31SteamOvenCombinationViewModel : OvenBaseViewModel
    {
        public T31SteamOvenCombinationViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
