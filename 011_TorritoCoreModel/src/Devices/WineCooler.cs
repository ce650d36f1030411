/*
 * Models a wine cooler with up to three storage zones, each with target and current temperatures
 * and a ventilation flag, plus shared min/max limits, light and info flags. The constructor
 * creates every property so none is null. GetVisibleFields derives the zone fields solely from
 * NumberOfZones and always appends the two light buttons.
 */
using Torrito.Core.Model.Devices;
using System.Collections.Generic;

namespace Torrito.Core.Model.Devices
{
    public class WineCooler : DeviceDetails
    {
        /// <summary>
        /// Setters stay public, so these instances can be replaced after construction.
        /// </summary>
        public WineCooler()
        {
            MinTemperature = new DomainProperty<int>();
            MaxTemperature = new DomainProperty<int>();
            TargetTemperatureLowerZone = new DomainProperty<int>();
            TargetTemperatureMiddleZone = new DomainProperty<int>();
            TargetTemperatureUpperZone = new DomainProperty<int>();
            CurrentTemperatureLowerZone = new DomainProperty<int>();
            CurrentTemperatureMiddleZone = new DomainProperty<int>();
            CurrentTemperatureUpperZone = new DomainProperty<int>();
            NumberOfZones = new DomainProperty<int>();
            InfoDoorOpened = new DomainProperty<bool>();
            HasSignalFailure = new DomainProperty<bool>();
            VentilationLowerZoneActive = new DomainProperty<bool>();
            VentilationMiddleZoneActive = new DomainProperty<bool>();
            VentilationUpperZoneActive = new DomainProperty<bool>();
            IsLightOn = new DomainProperty<bool>();
            InfoCharcoalFilter = new DomainProperty<bool>();
        }

        public DomainProperty<int> MinTemperature { get; set; }
        public DomainProperty<int> MaxTemperature { get; set; }
        public DomainProperty<int> TargetTemperatureLowerZone { get; set; }
        public DomainProperty<int> TargetTemperatureMiddleZone { get; set; }
        public DomainProperty<int> TargetTemperatureUpperZone { get; set; }
        public DomainProperty<int> CurrentTemperatureLowerZone { get; set; }
        public DomainProperty<int> CurrentTemperatureMiddleZone { get; set; }
        public DomainProperty<int> CurrentTemperatureUpperZone { get; set; }
        /// <summary>
        /// The only value GetVisibleFields reads; it decides which zone fields appear.
        /// </summary>
        public DomainProperty<int> NumberOfZones { get; set; }
        public DomainProperty<bool> InfoDoorOpened { get; set; }
        public DomainProperty<bool> HasSignalFailure { get; set; }

        public DomainProperty<bool> VentilationLowerZoneActive { get; set; }
        public DomainProperty<bool> VentilationMiddleZoneActive { get; set; }
        public DomainProperty<bool> VentilationUpperZoneActive { get; set; }

        public DomainProperty<bool> IsLightOn { get; set; }
        public DomainProperty<bool> InfoCharcoalFilter { get; set; }

        /// <summary>
        /// Zones are listed from lower to upper. With 3 zones it returns LowerZone, MiddleZone,
        /// UpperZone, LightOnButton, LightOffButton; with 2 it returns MiddleZone and UpperZone;
        /// with 1 only UpperZone; with 0 or a negative value only the two light buttons. A value
        /// above 3 yields MiddleZone and UpperZone but no LowerZone.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            var list = new List<Field>();

            // Exact match, unlike the other checks, so the lower zone appears only when there are
            // exactly three zones.
            if (NumberOfZones.Value == 3)
            {
                list.Add(Field.WineStorageLowerZone);
            }
            if (NumberOfZones.Value >= 2)
            {
                list.Add(Field.WineStorageMiddleZone);
            }
            if (NumberOfZones.Value >= 1)
            {
                list.Add(Field.WineStorageUpperZone);
            }
            // Added unconditionally, regardless of IsLightOn, so every result ends with both light
            // buttons.
            list.Add(Field.LightOnButton);
            list.Add(Field.LightOffButton);

            return list;
        }
    }
}
