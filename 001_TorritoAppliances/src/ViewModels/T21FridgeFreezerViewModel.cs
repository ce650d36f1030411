/*
 * Presents a two-zone fridge-freezer, with the fridge at index 0 and the freezer at index 1,
 * rebuilt into Zones from the device details on each refresh. OFF or DEMO state collapses this to
 * one placeholder zone without readings. Each super mode is toggled through Connection, followed
 * by a forced device refresh. Target temperatures are routed to the zone chosen by index.
 */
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
    public class T21FridgeFreezerViewModel : CoolingDeviceDetailsBaseViewModel<FridgeFreezer>
    {
        /// <summary>
        /// These indexes match the order in which UpdateCoolingZones adds zones, and they are the
        /// cases UpdateTargetTemperatureInCloud switches on.
        /// </summary>
        public const int FridgeZoneIndex = 0;
        public const int FreezerZoneIndex = 1;
        
        public string SuperCoolingLabel { get; } = "APP__FREEZER_REFRIGERATOR__SUPER_COOLING__INFO".Localize();
        public string SuperFreezingLabel { get; } = "APP__FREEZER_REFRIGERATOR__SUPER_FREEZING__INFO".Localize();
        public override string TargetTemperatureTitle { get; } = "APP__FREEZER_REFRIGERATOR__TARGET_TEMP__INFO".Localize();
        public string CurrentTemperatureTitle { get; } = "APP__FREEZER_REFRIGERATOR__CURRENT_TEMP__INFO".Localize();
        public string FridgeZoneLabel { get; } = "APP__FREEZER_REFRIGERATOR__REFRIGERATOR_SECTION_TITLE__INFO".Localize();
        public string FreezerZoneLabel { get; } = "APP__FREEZER_REFRIGERATOR__FREEZER_SECTION_TITLE__INFO".Localize();

        public T21FridgeFreezerViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService) {}


        protected override void UpdateCoolingZones()
        {
            // Cleared first so each call yields exactly the zones for the current state.
            Zones.Clear();

            if (CoolingDeviceDetails?.State?.Value == StatusEnum.OFF || CoolingDeviceDetails?.State?.Value == StatusEnum.DEMO)
            {
                // In OFF or DEMO only this one zone is added, so Zones has no entry at
                // FreezerZoneIndex in that state.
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

            // Added first so it sits at FridgeZoneIndex. Missing values fall back to 0.
            Zones.Add(new CoolingZoneViewModel() 
            {
                IsVisible = true,
                Title = FridgeZoneLabel,
                MinTemperature = CoolingDeviceDetails?.MinTemperatureFridge?.Value ?? 0,
                MaxTemperature = CoolingDeviceDetails?.MaxTemperatureFridge?.Value ?? 0,
                CurrentTemperature = CoolingDeviceDetails?.CurrentTemperatureFridgeZone?.Value ?? 0,
                TargetTemperature = CoolingDeviceDetails?.TargetTemperatureFridgeZone?.Value ?? 0
            });

            // Added second so it lands at FreezerZoneIndex.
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

        
        /// <summary>
        /// Both flags read false when the details or the flag are absent.
        /// </summary>
        public bool SuperCoolingActive => CoolingDeviceDetails?.IsSuperCoolingActive?.Value ?? default(bool);
        public bool SuperFreezingActive => CoolingDeviceDetails?.IsSuperFreezingActive?.Value ?? default(bool);

        public virtual async Task SwitchSuperCooling(bool enabled)
        {
            // This is a direct dereference, so CoolingDeviceDetails and IsSuperCoolingActive must
            // be non-null. The refresh runs before the Device notification so the view reads the
            // device's reported state.
            await Connection.WriteAppSpecRequestAsync(CoolingDeviceDetails.IsSuperCoolingActive.RestActions, enabled);
            await ForceDeviceUpdateAsync();
            OnPropertyChanged(nameof(Device));
        }

        public virtual async Task SwitchSuperFreezing(bool enabled)
        {
            // Same sequence as SwitchSuperCooling, applied to the freezer flag. Both are virtual,
            // so a subclass can replace either switch.
            await Connection.WriteAppSpecRequestAsync(CoolingDeviceDetails.IsSuperFreezingActive.RestActions, enabled);
            await ForceDeviceUpdateAsync();
            OnPropertyChanged(nameof(Device));
        }

        public override async Task UpdateTargetTemperatureInCloud(int coolingZoneIndex, short temperature)
        {
            try
            {
                IsDataLoading = true;
                // Example: index 1 writes to TargetTemperatureFreezerZone. An index other than 0
                // or 1 matches no case and sends nothing, yet still sets and clears IsDataLoading.
                switch (coolingZoneIndex)
                {
                    case FridgeZoneIndex:
                        await Connection.WriteAppSpecRequestAsync(CoolingDeviceDetails.TargetTemperatureFridgeZone.RestActions, temperature);
                        break;
                    case FreezerZoneIndex:
                        await Connection.WriteAppSpecRequestAsync(CoolingDeviceDetails.TargetTemperatureFreezerZone.RestActions, temperature);
                        break;
                }
            }
            finally
            {
                // Runs even when the write throws, so the loading flag is never left set.
                IsDataLoading = false;
            }
        }
    }
}
