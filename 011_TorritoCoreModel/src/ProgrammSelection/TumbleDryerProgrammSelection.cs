/*
 * Program selection for a tumble dryer. It extends the generic base with long program values and
 * adds dryer properties for delayed start, residual moisture, drying time, extras, door state,
 * load, perfect dry, duration and program phase. The constructor runs after the base constructor,
 * so the inherited properties already exist when it rebuilds Interactions and creates the added
 * properties, each with both flags false.
 */
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Devices;
using static Torrito.Core.Model.Devices.ProtocolTumbleDryer;
using System;

namespace Torrito.Core.Model.ProgrammSelection
{
    /// <summary>
    /// T is long, so the inherited Programm property holds long values and starts at 0 with an
    /// empty label, as the base constructor sets it.
    /// </summary>
    public class TumbleDryerProgrammSelection : BaseProgrammSelection<long>
    {
        public DomainProperty<ulong> DelayedStart { get; set; }

        public DomainPropertyEnum<DelayedStartModes> DelayedStartMode { get; set; }

        public DomainPropertyEnum<ResidualMoistureLevel> ResidualMoisture { get; set; }

        public DomainProperty<int> DryingTime { get; set; }

        public DomainProperty<int> ProgramAssistant { get; set; }

        public DomainProperty<int> FavoritenNummer { get; set; }

        public DomainProperty<int> MultiArtikel { get; set; }

        public DomainProperty<bool> ExtraGentle { get; set; }

        public DomainProperty<bool> ExtraShort { get; set; }

        public DomainProperty<bool> ExtraRefresh { get; set; }

        public DomainProperty<bool> ExtraHygiene { get; set; }

        public DomainProperty<bool> ExtraAutomaticLoadControl { get; set; }

        public DomainProperty<bool> ExtraEco { get; set; }

        public DomainProperty<bool> ExtraAntiCrease { get; set; }

        public DomainPropertyEnum<DoorStates> DoorState { get; set; }

        public DomainProperty<bool> EcoProgramActive { get; set; }

        public DomainProperty<int> MaxLoad { get; set; }

        public DomainProperty<string> MaxLoadType { get; set; }

        public DomainPropertyEnum<ProgrammPhase> ProgPhase { get; set; }

        public DomainProperty<int> PerfectDry { get; set; }

        public DomainProperty<ulong> ProgramId { get; set; }

        public DomainProperty<TimeSpan> SetDuration { get; set; }

        /// <summary>
        /// The base constructor has already created Programm, MobileStartActive, StartTime,
        /// StartMode, RemainingDuration, ElapsedTime and HoursOfOperation, and this constructor
        /// leaves them as they are.
        /// </summary>
        public TumbleDryerProgrammSelection()
        {
            // Replaces the Interactions created by the base constructor, this time with the
            // explicit default NONE.
            Interactions = new DomainPropertyEnum<UserInteraction>(false, false, UserInteraction.NONE, "");

            // Like Interactions and DoorState, the phase gets an explicit starting enum value and
            // an empty label, while the other enum properties use the two-argument constructor.
            ProgPhase = new DomainPropertyEnum<ProgrammPhase>(false, false, ProgrammPhase.NO_PHASE, "");
            DelayedStart = new DomainProperty<ulong>(false, false);
            DelayedStartMode = new DomainPropertyEnum<DelayedStartModes>(false, false);
            ResidualMoisture = new DomainPropertyEnum<ResidualMoistureLevel>(false, false); 
            DryingTime = new DomainProperty<int>(false, false); 
            ProgramAssistant = new DomainProperty<int>(false, false);
            FavoritenNummer = new DomainProperty<int>(false, false); 
            MultiArtikel = new DomainProperty<int>(false, false);
            ExtraGentle = new DomainProperty<bool>(false, false);
            ExtraShort = new DomainProperty<bool>(false, false);
            ExtraRefresh = new DomainProperty<bool>(false, false);
            ExtraHygiene = new DomainProperty<bool>(false, false);
            ExtraAutomaticLoadControl = new DomainProperty<bool>(false, false);
            ExtraEco = new DomainProperty<bool>(false, false);
            ExtraAntiCrease = new DomainProperty<bool>(false, false);
            // The door state starts as UNKNOWN with an empty label.
            DoorState = new DomainPropertyEnum<DoorStates>(false, false, DoorStates.UNKNOWN, "");
            EcoProgramActive = new DomainProperty<bool>(false, false);
            MaxLoad = new DomainProperty<int>(false, false);
            MaxLoadType = new DomainProperty<string>(false, false);
            PerfectDry = new DomainProperty<int>(false, false);
            SetDuration = new DomainProperty<TimeSpan>(false, false);
        }
    }
}
