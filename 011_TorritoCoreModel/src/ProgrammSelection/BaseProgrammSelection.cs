using System;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.Model.ProgrammSelection
{
    /// <summary>
    /// Describes the programm selection bits of a DOP2 protocol.
    /// Any DOP2 programm selection object can be mapped to this object.
    /// </summary>
    public class BaseProgrammSelection<T> : IBaseProgrammSelection where T : struct, IComparable
    {
		/// <summary>
        /// DOP2_PRG - currently selected programm - mandatory
        /// </summary>
        public DomainPropertyEnum<T> Programm { get; set; }

        /// <summary>
        /// DOP2_INTERACTIONS - mandatory
        /// </summary>
        public DomainPropertyEnum<UserInteraction> Interactions { get; set; }

        /// <summary>
        /// DOP2_MOBILESTART_ACTIVE
        /// </summary>
        public DomainProperty<bool> MobileStartActive { get; set; }

        /// <summary>
        /// DOP2_STARTTIME - optional
        /// </summary>
        public DomainUserProperty<TimeSpan> StartTime { get; set; }

        /// <summary>
        /// DOP2_STARTMODE - optional
        /// </summary>
        public DomainProperty<byte> StartMode { get; set; }

        /// <summary>
        /// DOP2_PROG_REMAIN_DURATION - optional
        /// </summary>
        public DomainProperty<int> RemainingDuration { get; set; }

        /// <summary>
        /// DOP2_ELAPSED_TIME - optional
        /// </summary>
        public DomainProperty<int> ElapsedTime { get; set; }

        /// <summary>
        /// DOP2_HOURS_OF_OPERATION - optional
        /// </summary>
        public DomainProperty<int> HoursOfOperation { get; set; }

        /// <summary>
        /// Constructor of the BaseProgrammSelection to initialize all programm selectin bits
        /// as domain properties.
        /// </summary>
        public BaseProgrammSelection()
        {
            // Starts the programme at 0 of T with an empty label.
            Programm = new DomainPropertyEnum<T>(false, false, 0, "");
            Interactions = new DomainPropertyEnum<UserInteraction>(false, false);
            MobileStartActive = new DomainProperty<bool>(false, false);
            StartTime = new DomainUserProperty<TimeSpan>();
            StartMode = new DomainProperty<byte>();
            RemainingDuration = new DomainProperty<int>();
            ElapsedTime = new DomainProperty<int>();
            HoursOfOperation = new DomainProperty<int>();
        }
    }
}
