/*
 * Models a fridge-freezer: target and current temperatures for the fridge and freezer zones, their
 * min/max limits, and flags for super cooling, super freezing, open door and signal failure. The
 * constructor creates every property, so none is null after construction. GetVisibleFields offers
 * only the super-cooling and super-freezing fields, chosen by their visibility.
 */
using Torrito.Core.Model.Devices;
using System.Collections.Generic;

namespace Torrito.Core.Model.Devices
{
    public class FridgeFreezer : DeviceDetails
    {
        /// <summary>
        /// The properties have public setters, so after construction a caller may replace any of
        /// them, including with null.
        /// </summary>
        public FridgeFreezer()
        {
            TargetTemperatureFridgeZone = new DomainProperty<int>();
            TargetTemperatureFreezerZone = new DomainProperty<int>();
            CurrentTemperatureFridgeZone = new DomainProperty<int>();
            CurrentTemperatureFreezerZone = new DomainProperty<int>();
            MinTemperatureFreezer = new DomainProperty<int>();
            MaxTemperatureFreezer = new DomainProperty<int>();
            MinTemperatureFridge = new DomainProperty<int>();
            MaxTemperatureFridge = new DomainProperty<int>();
            IsSuperCoolingActive = new DomainProperty<bool>();
            IsSuperFreezingActive = new DomainProperty<bool>();
            InfoDoorOpened = new DomainProperty<bool>();
            HasSignalFailure = new DomainProperty<bool>();
        }

        public DomainProperty<int> TargetTemperatureFridgeZone { get; set; }
        public DomainProperty<int> TargetTemperatureFreezerZone { get; set; }
        public DomainProperty<int> CurrentTemperatureFridgeZone { get; set; }
        public DomainProperty<int> CurrentTemperatureFreezerZone { get; set; }

        public DomainProperty<int> MinTemperatureFreezer { get; set; }
        public DomainProperty<int> MaxTemperatureFreezer { get; set; }
        public DomainProperty<int> MinTemperatureFridge { get; set; }
        public DomainProperty<int> MaxTemperatureFridge { get; set; }

        public DomainProperty<bool> IsSuperCoolingActive { get; set; }
        public DomainProperty<bool> IsSuperFreezingActive { get; set; }
        public DomainProperty<bool> InfoDoorOpened { get; set; }
        public DomainProperty<bool> HasSignalFailure { get; set; }

        /// <summary>
        /// Returns SuperCooling before SuperFreezing when both are visible, and an empty list when
        /// neither is; temperatures, limits and the door and failure flags never add a field.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            var list = new List<Field>();
            if(IsSuperCoolingActive.IsVisible)
            {
                list.Add(Field.SuperCooling);
            }
            if(IsSuperFreezingActive.IsVisible)
            {
                list.Add(Field.SuperFreezing);
            }

            return list;
        }
    }
}
