/*
 * Presents a single-zone freezer. On each refresh it rebuilds Zones from the device details of the
 * cooling base class and exposes the super-freezing flag. Super-freezing and target-temperature
 * changes go back through Connection. In OFF or DEMO state it shows one placeholder zone without
 * readings instead of the freezer zone.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.DeviceDetails;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Telemetry;


namespace Torrito.Appliances.ViewModels
{
    public class T20FreezerViewModel : CoolingDeviceDetailsBaseViewModel<FridgeFreezer>
    {
        /// <summary>
        /// Not assigned in this class, so it keeps the default 0, the index of the only zone added.
        /// </summary>
        public static int FreezerZoneIndex;
        
        public string SuperFreezingLabel { get; } = "APP__FREEZER_REFRIGERATOR__FREEZER_STATUS_TITLE__INFO".Localize();
        public override string TargetTemperatureTitle { get; } = "APP__FREEZER_REFRIGERATOR__TARGET_TEMP__INFO".Localize();
        public string CurrentTemperatureTitle { get; } = "APP__FREEZER_REFRIGERATOR__CURRENT_TEMP__INFO".Localize();
        public string FreezerZoneLabel { get; } = "APP__FREEZER_REFRIGERATOR__FREEZER_SECTION_TITLE__INFO".Localize();
        
        public T20FreezerViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService) { }


        public override void UpdateViewStates()
        {
            base.UpdateViewStates();
            // Set after base.UpdateViewStates, so this list replaces any the base assigned and the
            // freezer temperature is the only editable field.
            EditableFields = new List<Field> {Field.TemperaturFreezer};
        }

        /// <summary>
        /// Reads false when the details or the flag are missing.
        /// </summary>
        public bool SuperFreezingActive => CoolingDeviceDetails?.IsSuperFreezingActive?.Value ?? default(bool);


        protected override void UpdateCoolingZones()
        {
            // Zones is rebuilt from scratch on every call, so no zone survives from an earlier
            // device state.
            Zones.Clear();

            if (CoolingDeviceDetails?.State?.Value == StatusEnum.OFF || CoolingDeviceDetails?.State?.Value == StatusEnum.DEMO)
            {
                // Placeholder zone: int.MinValue readings display as "-", and the range stays 0 to
                // 0.
                Zones.Add(new CoolingZoneViewModel() 
                {
                    IsVisible = true,
                    Title = TemperatureText.ToUpper(),
                    CurrentTemperature = int.MinValue,
                    TargetTemperature = int.MinValue
                });

                OnPropertyChanged("Zones");

                return;
            }

            // Each missing detail falls back to 0 instead of leaving the zone out.
            Zones.Add(new CoolingZoneViewModel() 
            {
                IsVisible = true,
                Title = FreezerZoneLabel,
                MinTemperature = CoolingDeviceDetails?.MinTemperatureFreezer?.Value ?? 0,
                MaxTemperature = CoolingDeviceDetails?.MaxTemperatureFreezer?.Value ?? 0,
                CurrentTemperature = CoolingDeviceDetails?.CurrentTemperatureFreezerZone?.Value ?? 0,
                TargetTemperature = CoolingDeviceDetails?.TargetTemperatureFreezerZone?.Value ?? 0
            });

            OnPropertyChanged("Zones");
        }

        public async Task SwitchSuperFreezing(bool enabled)
        {
            // CoolingDeviceDetails and IsSuperFreezingActive are dereferenced directly here and
            // must be set. The refetch comes before the Device notification, so the view sees the
            // device's reported state.
            await Connection.WriteAppSpecRequestAsync(CoolingDeviceDetails.IsSuperFreezingActive.RestActions, enabled);
            await ForceDeviceUpdateAsync();
            OnPropertyChanged(nameof(Device));
        }

        public override async Task UpdateTargetTemperatureInCloud(int coolingZoneIndex, short temperature)
        {
            try
            {
                IsDataLoading = true;
                // coolingZoneIndex is not consulted, so every write goes to the freezer zone.
                await Connection.WriteAppSpecRequestAsync(CoolingDeviceDetails.TargetTemperatureFreezerZone.RestActions, temperature);
            }
            finally
            {
                // Runs in finally, so a failed write never leaves the loading flag set.
                IsDataLoading = false;
            }
        }
    }
}
