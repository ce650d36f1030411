/*
 * A view model for the T34 wine temperature storage cabinet that, like the T32 type, derives from
 * T33WineTemperatureCabinetViewModel and adds nothing of its own.
 */
using Torrito.Appliances.ViewModels.DeviceDetails.T33WineCooler;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T34WineCooler
{
    public class T34WineTemperatureStorageCabinetViewModel : T33WineTemperatureCabinetViewModel
    {
        /// <summary>
        /// Forwards the four services to the base unchanged.
        /// </summary>
        public T34WineTemperatureStorageCabinetViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
