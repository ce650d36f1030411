/*
 * Adds nothing to T14HobsViewModel: the constructor only forwards the dispatcher, device
 * repository, REST client and telemetry service, so every behavior is inherited.
 */
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T14Hobs
{
    public class T14HobsDemoViewModel: T14HobsViewModel
    {
        public T14HobsDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
