using Torrito.Core.Model.Devices;
using System;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Variant that uses enum-typed properties for consumables instead of DishWasher's nested
    /// container.
    /// </summary>
    public class ProtocolDishWasher : BaseDishWasher
    {
        /// <summary>
        /// The Salt Level.
        /// Is not shown until the status of this device gets changed.
        /// </summary>
        public  DomainPropertyEnum<Int16> SaltLevel { get; set; }

        /// <summary>
        /// The RinseAid Level.
        /// Is not shown until the status of this device gets changed.
        /// </summary>
        public DomainPropertyEnum<Int16> RinseAidLevel { get; set; }

        /// <summary>
        /// If the device has an external dosage container.
        /// </summary>
        public DomainPropertyEnum<bool> HasExternalDetergentContainer { get; set; }

        /// <summary>
        /// The fill level of the external detergent container (for number-type devices)
        /// </summary>
        public DomainPropertyEnum<int> ExternalDetergentFillLevel { get; set; }

        /// <summary>
        /// Every property is assigned here, so none is null after construction.
        /// </summary>
        public ProtocolDishWasher()
        {
            SaltLevel = new DomainPropertyEnum<Int16>();
            RinseAidLevel = new DomainPropertyEnum<Int16>();
            HasExternalDetergentContainer = new DomainPropertyEnum<bool>();
            ExternalDetergentFillLevel = new DomainPropertyEnum<int>();
            // Replaces the ExtraDryPlus instance that the base initializer already created.
            ExtraDryPlus = new DomainProperty<bool>();
            EcoStart = new DomainProperty<bool>();
            SmartStart = new DomainProperty<bool>();
        }

        /// <summary>
        /// True == Extra Programm EcoStart is on.
        /// </summary>
        public DomainProperty<bool> EcoStart { get; set; }

        /// <summary>
        /// True == Extra Programm SmartStart is on.
        /// </summary>
        public DomainProperty<bool> SmartStart { get; set; }
    }
}
