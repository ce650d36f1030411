/*
 * Keeps all base device-details behaviour except the application-specification refresh, which it
 * replaces with a step that changes nothing.
 */
using System;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.ApplianceSpecification;

namespace Torrito.Appliances.ViewModels
{
    public class GenericDeviceDetailsViewModel : DeviceDetailsViewModel
    {
        public GenericDeviceDetailsViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, Telemetry.ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService, true)
        {
        }

        protected override async Task UpdateAppSpecAsync()
        {
            // Yielding returns control to the caller before the task completes; no specification
            // data is read or updated.
            await Task.Yield();
        }
    }
}
