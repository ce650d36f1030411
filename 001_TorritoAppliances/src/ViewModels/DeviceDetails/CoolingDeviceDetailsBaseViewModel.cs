/*
 * Base view models for cooling device detail screens. The non-generic class gives screens a list
 * of cooling zones, a title for the target temperature and an abstract call that sends a zone's
 * new temperature to the cloud. The generic class ties the details to a concrete type T. It
 * fetches T through the connection, rebuilds the zones on the main thread, and converts between a
 * picker row index and a temperature value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Logging;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails
{
    public abstract class CoolingDeviceDetailsBaseViewModel : DeviceDetailsViewModel
    {
        public abstract string TargetTemperatureTitle { get; }

        public IList<CoolingZoneViewModel> Zones { get; set; } = new List<CoolingZoneViewModel>();

        public CoolingDeviceDetailsBaseViewModel(IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(
            mainThreadDispatcher, deviceRepository, restClient, telemetryService, false)
        {
        }

        protected abstract void UpdateCoolingZones();

        public abstract Task UpdateTargetTemperatureInCloud(int coolingZoneIndex, short temperature);
    }

    /// <summary>
    /// The base(...) call here resolves to the non-generic constructor, which forwards false as the
    /// last base argument.
    /// </summary>
    public abstract class CoolingDeviceDetailsBaseViewModel<T> : CoolingDeviceDetailsBaseViewModel where T : Torrito.Core.Model.Devices.DeviceDetails, new()
    {
        #region Properties
        public string TemperatureText { get; } = "APP__TEMPERATUR".Localize();

        public T CoolingDeviceDetails
        {
            // The `as` cast gives null when the stored details are not a T, for example before the
            // first fetch has finished.
            get => DeviceDetails as T;
            set => DeviceDetails = value;
        }

        #endregion

        #region Constructors & Destructor

        public CoolingDeviceDetailsBaseViewModel(IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(
            mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }

        #endregion


        #region Methods
        /// <summary>
        /// Returns the zone whose IndexOf result equals index. A negative or out-of-range index
        /// returns null rather than throwing. Each element triggers another IndexOf scan.
        /// </summary>
        public virtual CoolingZoneViewModel GetCoolingZone(int index)
        {
            return Zones.FirstOrDefault(coolingZone => Zones.IndexOf(coolingZone) == index);
        }

        /// <summary>
        /// Zones are rebuilt only after the details have been fetched, so UpdateCoolingZones sees
        /// fresh data, and on the main thread, where the screen reads them.
        /// </summary>
        protected override async Task UpdateAppSpecAsync()
        {
            LogService.Instance.Info(typeof(T).Name, "Fetching Aspec Data");
            CoolingDeviceDetails = await Connection.GetExtendedDetailsAsync<T>();
            MainThreadDispatcher.Invoke(UpdateCoolingZones);
        }

        /// <summary>
        /// Returns -1 when the text is not in the list. Matching is by exact string equality.
        /// </summary>
        public int GetIndexOfTargetTemperature(string targetTemperature, IList<string> localizedTemperatures)
        {
            return localizedTemperatures.IndexOf(targetTemperature);
        }

        /// <summary>
        /// The row index is an offset from minTemperature, so row 0 is the minimum. For example,
        /// minTemperature 2 and index 5 give 7.
        /// </summary>
        public short GetTemperatureBySelectedIndex(int index, int minTemperature)
        {
            var temperature = (short)(minTemperature + index);
            return temperature;
        }

        #endregion
    }
}
