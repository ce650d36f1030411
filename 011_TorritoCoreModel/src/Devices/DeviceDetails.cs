/*
 * Defines the state shared by every device model: power state, program identity and phase, timing,
 * action flags, delayed-start settings, sync state, grouped shared settings and notification
 * slots, each a DomainProperty wrapper created by its initializer. GetVisibleFields and
 * IsMobileControllable derive view decisions from those wrappers, and GetVisibleFields is virtual
 * so derived models can extend it. ProtocolTumbleDryer builds on BaseTumbleDryer with enum-typed
 * program, phase, door, delayed-start and load-type properties.
 */
using Torrito.Core.Model.Enums;
using System;
using System.Collections.Generic;

namespace Torrito.Core.Model.Devices
{
    public class DeviceDetails
    {

        #region Shared InnerSettings

        /// <summary>
        /// Reached through the get-only SharedSettings property, so the group instance cannot be
        /// replaced, but each of its wrappers can.
        /// </summary>
        public class InnerSharedSettings
        {

            public DomainProperty<short> Language { get; set; } = new DomainProperty<short>();

            public DomainProperty<short> DisplayStateInStandBy { get; set; } = new DomainProperty<short>();

            public DomainProperty<short> TimeFormat { get; set; } = new DomainProperty<short>();

            public DomainProperty<short> WaterHardness { get; set; } = new DomainProperty<short>();

            public DomainProperty<short> DisplayBrightness { get; set; } = new DomainProperty<short>();

            public DomainProperty<short> SignalToneVolume { get; set; } = new DomainProperty<short>();

            public DomainProperty<short> KeyToneVolume { get; set; } = new DomainProperty<short>();

        }

        /// <summary>
        /// Each notification kind pairs an enum-over-long code wrapper with a matching AckOptions
        /// byte-list wrapper; all eight are non-null from the start.
        /// </summary>
        public class InnerNotifications
        {
            public DomainPropertyEnum<long> Info { get; set; } = new DomainPropertyEnum<long>();
            public DomainProperty<List<Byte>> InfoAckOptions { get; set; } = new DomainProperty<List<Byte>>();

            public DomainPropertyEnum<long> Message { get; set; } = new DomainPropertyEnum<long>();
            public DomainProperty<List<Byte>> MessageAckOptions { get; set; } = new DomainProperty<List<Byte>>();

            public DomainPropertyEnum<long> Error { get; set; } = new DomainPropertyEnum<long>();
            public DomainProperty<List<Byte>> ErrorAckOptions { get; set; } = new DomainProperty<List<Byte>>();

            public DomainPropertyEnum<long> Query { get; set; } = new DomainPropertyEnum<long>();
            public DomainProperty<List<Byte>> QueryAckOptions { get; set; } = new DomainProperty<List<Byte>>();
        }


        #endregion


        public InnerSharedSettings SharedSettings { get; } = new InnerSharedSettings();

        public DomainPropertyEnum<StatusEnum> State { get; set; } = new DomainPropertyEnum<StatusEnum>();
        public DomainProperty<bool> HasSignalInfo { get; set; } = new DomainProperty<bool>();

        public DomainProperty<bool> IsRemoteControlOn { get; set; } = new DomainProperty<bool>();

        public DomainProperty<bool> ActualControl { get; set; } = new DomainProperty<bool>();
        public DomainProperty<bool> IsMobileControlOn { get; set; } = new DomainProperty<bool>();


        public DomainProperty<List<ushort>> PossibleProgramIds { get; set; } = new DomainProperty<List<ushort>>();
        public DomainProperty<Int64> ProgramId { get; set; } = new DomainProperty<Int64>();
        public DomainProperty<Int64> ProgramInfo { get; set; } = new DomainProperty<Int64>();
        public DomainPropertyEnum<Int64> ProgramPhase { get; set; } = new DomainPropertyEnum<Int64>();
        public DomainPropertyEnum<Int64> ProgramSubPhase { get; set; } = new DomainPropertyEnum<Int64>();




        public InnerNotifications Notifications { get; } = new InnerNotifications();



        public DomainProperty<TimeSpan> StartTime { get; set; } = new DomainProperty<TimeSpan>();

        public DomainProperty<TimeSpan> RemainingTime { get; set; } = new DomainProperty<TimeSpan>();

        public DomainProperty<TimeSpan> Duration { get; set; } = new DomainProperty<TimeSpan>();

        /// <summary>
        /// Time passed since start of the current program.
        /// </summary>
        public DomainProperty<int> ElapsedTime { get; set; } = new DomainProperty<int>();

        public DomainProperty<int> HoursOfOperation { get; set; } = new DomainProperty<int>();



        public DomainProperty<Boolean> WakeUpAction { get; set; } = new DomainProperty<Boolean>();
        public DomainProperty<Boolean> SwitchOnAction { get; set; } = new DomainProperty<Boolean>();
        public DomainProperty<Boolean> SwitchOffAction { get; set; } = new DomainProperty<Boolean>();
        public DomainProperty<Boolean> StartAction { get; set; } = new DomainProperty<Boolean>();
        public DomainProperty<Boolean> StopAction { get; set; } = new DomainProperty<Boolean>();
        public DomainProperty<Boolean> PauseAction { get; set; } = new DomainProperty<Boolean>();

        public DomainProperty<byte> PossibleDelayedStartModes { get; set; } = new DomainProperty<byte>();
        public DomainProperty<byte> DelayedStartMode { get; set; } = new DomainProperty<byte>();
        public DomainProperty<Boolean> DelayStartAction { get; set; } = new DomainProperty<Boolean>();
        public DomainProperty<Boolean> DelayStartAbortAction { get; set; } = new DomainProperty<Boolean>();


        public DomainPropertyEnum<SyncState> SyncState { get; set; } = new DomainPropertyEnum<SyncState>();




        /// <summary>
        /// Returns a new list on every call. A device whose State value is OFF yields an empty list
        /// before any field is considered; otherwise Field.Program is added only when ProgramId is
        /// visible. A null State compares unequal to OFF under lifted comparison, and a null
        /// ProgramId counts as not visible, so neither case throws.
        /// </summary>
        public virtual List<Field> GetVisibleFields()
        {
            if (this.State?.Value == StatusEnum.OFF)
                return new List<Field>();
            var list = new List<Field>(); // special program fields have to be added to this list in derived classes

            if (this.ProgramId?.IsVisible ?? false)
                list.Add(Field.Program);

            return list;
        }

        /// <summary>
        /// True only when State and IsMobileControlOn are both non-null, IsMobileControlOn is
        /// visible, and State's value is ON or PROGRAMMED. It tests the IsVisible flag of
        /// IsMobileControlOn, not its Value, so a visible wrapper holding false still passes.
        /// </summary>
        public bool IsMobileControllable()
        {
            return State != null && IsMobileControlOn != null && IsMobileControlOn.IsVisible
                                 && (StatusEnum.ON == this.State.Value || StatusEnum.PROGRAMMED == this.State.Value);
        }


    }

    /// <summary>
    /// Its DelayedStartMode hides the byte-typed one on DeviceDetails; reading it through a
    /// DeviceDetails or BaseTumbleDryer reference reaches that base wrapper instead.
    /// </summary>
    public class ProtocolTumbleDryer : BaseTumbleDryer
    {
        public enum DoorStates
        {
            UNKNOWN = 0,

            OPEN = 1,

            CLOSED = 2,

            LOCKED = 3
            
        }

        /// <summary>
        /// Not created in the constructor, so it stays null until something assigns it.
        /// </summary>
        public DomainPropertyEnum<ProgrammSelection.TumbleDryerProgrammId> Programm { get; set; }

        public DomainPropertyEnum<DelayedStartModes> DelayedStartMode { get; set; }

        public DomainPropertyEnum<DoorStates> DoorState { get; set; }

        public DomainProperty<LoadType> MaxLoadType { get; set; }
		
		/// <summary>
		/// Apart from OFF, each member is a distinct bit from 1 to 32. The enum has no Flags
		/// attribute, so a combined value such as 5 is not a named member, and its ToString, as
		/// used by GetEnumString, returns "5".
		/// </summary>
		public enum DelayedStartModes
		{
		    OFF = 0,
		    
		    RELATIVE = 1,
		    
		    ABSOLUTE_START = 2,
		    
		    ABSOLUTE_END = 4,
		    
		    ABSOLUTE_SMARTSTART = 8,
		    
		    ABSOLUTE_ECOSTART = 16,
		    
		    RELATIVE_SMARTSTART = 32
		
		}
		
		/// <summary>
		/// Members run consecutively from 0 to 23 with no gaps.
		/// </summary>
		public enum ProgrammPhase
		{
			NO_PHASE = 0,
			SMART_GRID = 1,
			REMOTE_START = 2,
			DELAY_START = 3,
			PROGRAM_RUNNING = 4,
			DRYING = 5,
			DRYING_MACHINE_IRON = 6,
			DRYING_HAND_IRON_2 = 7,
			DRYING_HAND_IRON_1 = 8,
			DRYING_SLIGHTLY_DRY = 9,
			DRYING_NORMAL = 10,
			DRYING_NORMAL_PLUS = 11,
			DRYING_EXTRA_DRY = 12,
			COOLING_DOWN = 13,
			ANTI_CREASE = 14,
			FINISHED = 15,
			DRYING_HYGIENE = 16,
			AIR = 17,
			WARM_AIR = 18,
			STEAM_SMOOTHING = 19,
			COMFORT_COOLING = 20,
			SAFETY_COOLING = 21,
			FLUFF_RINSING = 22,
			RESERVED_INVALID = 23

		}

		public DomainPropertyEnum<ProgrammPhase> ProgPhase { get; set; }

        public enum LoadType
        {
            None = 0,
            Piece = 1,
            Pair = 2,
            Gram= 3
        }

        /// <summary>
        /// ProgPhase, DelayedStartMode and DoorState get an empty LocalizationKey and start at
        /// their zero members NO_PHASE, OFF and UNKNOWN; MaxLoadType starts at None with a null
        /// key, and all four are not writable and not visible.
        /// </summary>
        public ProtocolTumbleDryer() {

            this.ProgPhase = new DomainPropertyEnum<ProgrammPhase>(false, false, 0, "");
            this.DelayedStartMode = new DomainPropertyEnum<DelayedStartModes>(false, false);
            this.DoorState = new DomainPropertyEnum<DoorStates>(false, false, 0, "");
            this.MaxLoadType = new DomainProperty<LoadType>(false, false);
        }

    }

}
