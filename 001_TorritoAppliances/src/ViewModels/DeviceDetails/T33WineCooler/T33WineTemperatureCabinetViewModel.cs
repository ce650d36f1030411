/*
 * Drives the detail screen of a three-zone wine cabinet on top of the cooling-device base view
 * model. UpdateCoolingZones rebuilds the Zones list from CoolingDeviceDetails. It produces one
 * placeholder when the device is off or failed, and otherwise three zones in upper, middle, lower
 * order. UpdateTargetTemperatureInCloud maps a zone index back to that zone's REST actions and
 * writes the new target. The light and ventilation members read or write single device fields
 * directly, and UpdateViewStates sets which fields are editable.
 */
namespace Torrito.Appliances.ViewModels.DeviceDetails.T33WineCooler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Application.Base.Services;
    using Application.Base.StringLocalizationExtensions;
    using Core.Cloud.Interfaces;
    using Core.Model.Devices;
    using Core.Model.Enums;
    using Telemetry;

    public class T33WineTemperatureCabinetViewModel : CoolingDeviceDetailsBaseViewModel<WineCooler>
    {
        /// <summary>
        /// These indexes match the order in which UpdateCoolingZones adds the three zones, so a
        /// zone's position in Zones is the index passed to UpdateTargetTemperatureInCloud.
        /// Reordering the Add calls without changing these constants breaks that mapping.
        /// </summary>
        public const int UpperZoneIndex = 0;
        public const int MiddleZoneIndex = 1;
        public const int LowerZoneIndex = 2;

        public string LightOnLabel { get; } = "APP__HOTBUTTON_LIGHT_ON".Localize();
        public string LightOffLabel { get; } = "APP__HOTBUTTON_LIGHT_OFF".Localize();
        public override string TargetTemperatureTitle { get; } = "APP__WINE_STORAGE_CABINET__TARGET_TEMP__INFO".Localize();
        public string CurrentTemperatureTitle { get; } = "APP__WINE_STORAGE_CABINET__CURRENT_TEMP__INFO".Localize();
        public string UpperZoneLabel { get; } = "APP__WINE_STORAGE_CABINET__UPPER_ZONE__INFO".Localize();
        public string MiddleZoneLabel { get; } = "APP__WINE_STORAGE_CABINET__MIDDLE_ZONE__INFO".Localize();
        public string LowerZoneLabel { get; } = "APP__WINE_STORAGE_CABINET__LOWER_ZONE__INFO".Localize();
        public string TemperatureText { get; } = "APP__TEMPERATUR".Localize();

        public T33WineTemperatureCabinetViewModel(
            IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository,
            IRestClient restClient,
            ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }

        protected override void UpdateCoolingZones()
        {
            // Zones is cleared and refilled on every call, so no zone survives from an earlier
            // device state. The single change notification is raised only after the list is
            // complete.
            Zones.Clear();

            // Show a single placeholder zone if device has error or is off
            if (CoolingDeviceDetails?.State?.Value == StatusEnum.FAILURE
                || CoolingDeviceDetails?.State?.Value == StatusEnum.OFF)
            {
                // In the off or failure state no device readings are copied. The one zone carries
                // the upper-cased temperature label and Int32.MinValue for both current and target
                // temperature, and the method returns before any real zone is added.
                Zones.Add(new CoolingZoneViewModel() { IsVisible = true, Title = TemperatureText.ToUpper(), CurrentTemperature = Int32.MinValue, TargetTemperature = Int32.MinValue });
                OnPropertyChanged(nameof(Zones));
                return;
            }

            Zones.Add(new CoolingZoneViewModel()
            {
                IsVisible = VisibleFields.Contains(Core.Model.Devices.Field.WineStorageLowerZone),
                Title = UpperZoneLabel,
                MinTemperature = CoolingDeviceDetails?.MinTemperature?.Value ?? default,
                MaxTemperature = CoolingDeviceDetails?.MaxTemperature?.Value ?? default,
                CurrentTemperature = CoolingDeviceDetails?.CurrentTemperatureUpperZone?.Value ?? default,
                TargetTemperature = CoolingDeviceDetails?.TargetTemperatureUpperZone?.Value ?? default,
            });

            Zones.Add(new CoolingZoneViewModel()
            {
                IsVisible = VisibleFields.Contains(Core.Model.Devices.Field.WineStorageMiddleZone),
                Title = MiddleZoneLabel,
                MinTemperature = CoolingDeviceDetails?.MinTemperature?.Value ?? default,
                MaxTemperature = CoolingDeviceDetails?.MaxTemperature?.Value ?? default,
                CurrentTemperature = CoolingDeviceDetails?.CurrentTemperatureMiddleZone?.Value ?? default,
                TargetTemperature = CoolingDeviceDetails?.TargetTemperatureMiddleZone?.Value ?? default,
            });

            Zones.Add(new CoolingZoneViewModel()
            {
                IsVisible = VisibleFields.Contains(Core.Model.Devices.Field.WineStorageUpperZone),
                Title = LowerZoneLabel,
                MinTemperature = CoolingDeviceDetails?.MinTemperature?.Value ?? default,
                MaxTemperature = CoolingDeviceDetails?.MaxTemperature?.Value ?? default,
                CurrentTemperature = CoolingDeviceDetails?.CurrentTemperatureLowerZone?.Value ?? default,
                TargetTemperature = CoolingDeviceDetails?.TargetTemperatureLowerZone?.Value ?? default,
            });

            OnPropertyChanged(nameof(Zones));
        }

        public override void UpdateViewStates()
        {
            base.UpdateViewStates();      
            // The base runs first, so this list replaces whatever EditableFields the base set and
            // makes the three wine storage zone fields the editable set.
            EditableFields = new List<Core.Model.Devices.Field>
            {
                Core.Model.Devices.Field.WineStorageLowerZone,
                Core.Model.Devices.Field.WineStorageMiddleZone,
                Core.Model.Devices.Field.WineStorageUpperZone,
            };
        }

        /// <summary>
        /// Each ventilation flag reads false when the details, the field or its value is absent.
        /// </summary>
        public bool UpperZoneVentilationActive => CoolingDeviceDetails?.VentilationUpperZoneActive?.Value ?? false;
        public bool MiddleZoneVentilationActive => CoolingDeviceDetails?.VentilationMiddleZoneActive?.Value ?? false;
        public bool LowerZoneVentilationActive => CoolingDeviceDetails?.VentilationLowerZoneActive?.Value ?? false;

        /// <summary>
        /// Sends true through the REST actions of the IsLightOn field. Unlike the temperature
        /// write, it does not touch IsDataLoading, and CoolingDeviceDetails must be set or the
        /// member access throws.
        /// </summary>
        public virtual async Task TurnLightOn()
        {
            await Connection.WriteAppSpecRequestAsync(
                this.CoolingDeviceDetails.IsLightOn.RestActions, true);
        }

        public virtual async Task TurnLightOff()
        {
            await Connection.WriteAppSpecRequestAsync(
                this.CoolingDeviceDetails.IsLightOn.RestActions, false);
        }

        /// <summary>
        /// Example: index 1 matches MiddleZoneIndex and writes the temperature to
        /// TargetTemperatureMiddleZone, while an index such as 3 matches no case and sends nothing.
        /// </summary>
        public override async Task UpdateTargetTemperatureInCloud(int coolingZoneIndex, short temperature)
        {
            // The return statements inside the switch still run the finally block. So
            // IsDataLoading is reset after every path, including an unknown index or a write that
            // throws.
            try
            {
                IsDataLoading = true;
                switch (coolingZoneIndex)
                {
                    case UpperZoneIndex:
                        await Connection.WriteAppSpecRequestAsync(
                        this.CoolingDeviceDetails.TargetTemperatureUpperZone.RestActions, temperature);
                        return;
                    case MiddleZoneIndex:
                        await Connection.WriteAppSpecRequestAsync(
                        this.CoolingDeviceDetails.TargetTemperatureMiddleZone.RestActions, temperature);
                        return;
                    case LowerZoneIndex:
                        await Connection.WriteAppSpecRequestAsync(
                        this.CoolingDeviceDetails.TargetTemperatureLowerZone.RestActions, temperature);
                        return;
                    default:
                        return;
                }
            }
            finally
            {
                IsDataLoading = false;
            }
        }
    }
}
