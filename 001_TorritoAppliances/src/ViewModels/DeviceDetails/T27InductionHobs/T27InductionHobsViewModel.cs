/*
 * A view model for the T27 induction hob that adds no members; all of its behaviour is inherited
 * from HobsBaseViewModel.
 */
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T27InductionHobs
{
    public class T27InductionHobsViewModel : HobsBaseViewModel
    {
        /// <summary>
        /// Forwards all four services to the base unchanged, with no checks of its own.
        /// </summary>
        public T27InductionHobsViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
