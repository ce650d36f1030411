using System;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Holds the extras, info flags and eco feedback shared by DishWasher and ProtocolDishWasher.
    /// </summary>
    public class BaseDishWasher : DeviceDetails
    {
       
        /// <summary>
        /// True == Extra Programm Quick is ON.
        /// </summary>
        public DomainProperty<bool> ExtraQuick { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra Programm Eco is ON.
        /// </summary>
        public DomainProperty<bool> ExtraEco { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra Programm IntensivLowerRack is ON.
        /// </summary>
        public DomainProperty<bool> ExtraIntensiveLowerRack { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra Programm Soak is ON.
        /// </summary>
        public DomainProperty<bool> ExtraSoak { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra Programm Prewash is ON.
        /// </summary>
        public DomainProperty<bool> ExtraPrewash { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra Programm Express is ON.
        /// </summary>
        public DomainProperty<bool> ExtraExpress { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra Programm HotZone is ON.
        /// </summary>
        public DomainProperty<bool> ExtraHotZone { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra Programm Clean is ON.
        /// </summary>
        public DomainProperty<bool> ExtraClean { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra Programm Dry is ON.
        /// </summary>
        public DomainProperty<bool> ExtraDry { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Info flags for consumables and water supply. They have no doc text and are not used by
        /// the visible-field logic shown.
        /// </summary>
        public DomainProperty<bool> InfoRefillSalt { get; set; } = new DomainProperty<bool>();
        public DomainProperty<bool> InfoRefillRinseAid { get; set; } = new DomainProperty<bool>();
        public DomainProperty<bool> InfoWarmWaterIntakeCheck { get; set; } = new DomainProperty<bool>();
        public DomainProperty<bool> InfoOpenWaterIntake { get; set; } = new DomainProperty<bool>();
        public DomainProperty<bool> InfoRemoveAndCleanFilter { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// A separate InfoDoorOpened is also declared on WineCooler, FridgeFreezer and Oven, which
        /// do not derive from this class.
        /// </summary>
        public DomainProperty<bool> InfoDoorOpened { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Extra ExtraDryPlus is on.
        /// </summary>
        public DomainProperty<bool> ExtraDryPlus { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Action to change the program before pressing start.
        /// </summary>
        public DomainProperty<bool> ChangeProgrammAction { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Get-only and created with the instance, so EcoFeedback itself is never null. The
        /// visible-field logic reads its sub-properties directly.
        /// </summary>
        public EcoFeedback EcoFeedback { get; } = new EcoFeedback();
    }
}
