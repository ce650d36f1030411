/*
 * Adds nothing to OvenBaseViewModel; the constructor just hands the dispatcher, device repository,
 * REST client and telemetry service to the base class.
 */
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    public class T15SteamOvenViewModel : OvenBaseViewModel
    {        
        public T15SteamOvenViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
