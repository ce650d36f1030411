/*
 * Demo variant of the H7000 oven tab screen that adds no behaviour and forwards every constructor
 * argument, including useNoScheduler, unchanged to H7000OvenTabViewModel.
 */
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Base.Services;
using Torrito.Core.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven
{
    public class H7000OvenTabDemoViewModel : H7000OvenTabViewModel
    {
        public H7000OvenTabDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService, bool useNoScheduler = false)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, useNoScheduler)
        {
        }
    }
}
