/*
 * Specializes HobsBaseViewModel without adding members; its constructor passes the same four
 * services straight to the base class, which supplies everything this type does.
 */
namespace Torrito.Appliances.ViewModels.DeviceDetails.T14Hobs
{
    using Torrito.Application.Base.Services;
    using Torrito.Core.Cloud.Interfaces;
    using Torrito.Telemetry;
    using Tx;

    public class T14HobsViewModel : HobsBaseViewModel
    {
        public T14HobsViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
