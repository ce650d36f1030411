using Torrito.Core.Model.Devices;
using System;
using System.Collections.Generic;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Ovens
    /// </summary>
    public class Oven : DeviceDetails
    {
        /// <summary>
        /// Only the properties assigned here are created. The others, such as RapidHeating,
        /// Brownness and EndAt, stay null until they are assigned.
        /// </summary>
        public Oven()
        {
            TemperatureOven = new DomainProperty<int>(false, false);
            TargetTemperatureOven = new DomainProperty<int>(false, false);
            TemperatureCore = new DomainProperty<int>(false, false);
            GrillStep = new DomainProperty<int>(false, false);
            MicrowavePowerLevel = new DomainProperty<Int64>(false, false);
            Info = new DomainProperty<Int64>(false, false);
            InfoValue = new DomainProperty<Int64>(false, false);
            InfoDoorOpened = new DomainProperty<bool>(false, false);
            Hints = new DomainProperty<Int64>(false, false);
            HintsAbsoluteDayTime = new DomainProperty<DateTime>(false, false);
            TargetTemperatureCore = new DomainProperty<int>(false, false);
            RfIntensity = new DomainProperty<Int64>(false, false);
            RfUnitTarget = new DomainProperty<Int64>(false, false);
            RfUnitAbsorbed = new DomainProperty<Int64>(false, false);
        }

        /// <summary>
        /// Quickly fills the oven with hot air right after the device is switched on.
        /// </summary>
        public DomainProperty<bool> RapidHeating { get; set; }

        /// <summary>
        /// Gets or sets whether the Doors are locked or not
        /// </summary>
        public DomainProperty<bool> DoorLock { get; set; }

        /// <summary>
        /// Is this Ovens Cooking current at the Preheating stage?
        /// </summary>
        public DomainProperty<bool> Preheating { get; set; }

        /// <summary>
        /// crisp or Flatbread program
        /// crisp == 1; Flatbread == 0
        /// </summary>
        public DomainProperty<bool> Crisp { get; set; }

        /// <summary>
        /// Cools the oven down to below 86°F (30°C) in minimum 10 minutes. 
        /// To avoid water condensing inside the oven, it is recommended to add a seperate cooling period at the end of the program. This can be done with the "Holding" option.
        /// </summary>
        public DomainProperty<bool> RapidCooling { get; set; }

        /// <summary>
        /// Holds the meal  at the programmed temperature for up to 30 minutes longer than the programmed cooking time. 
        /// You adjust the extent by turning the rotary switch before starting the program
        /// </summary>
        public DomainProperty<bool> Holding { get; set; }

        /// <summary>
        /// range is [1, 5]
        /// </summary>
        public DomainProperty<int> Brownness { get; set; }
        
        /// <summary>
        /// Not created in the constructor.
        /// </summary>
        public DomainProperty<int> Doneness { get; set; }

        /// <summary>
        /// Not created in the constructor.
        /// </summary>
        public DomainProperty<TimeSpan> EndAt { get; set; }

        /// <summary>
        /// Shall the calculated Remaining Time be displayed instead of the Remaining Time
        /// </summary>
        public DomainProperty<bool> ShowCalculatedRemainingTime { get; set; }

        /// <summary>
        /// The measured oven temperature, as opposed to the TargetTemperatureOven setpoint.
        /// </summary>
        public DomainProperty<int> TemperatureOven { get; set; }


        /// <summary>
        /// Temperature Setpoint
        /// </summary>
        public DomainProperty<int> TargetTemperatureOven { get; set; }
        

        public DomainProperty<int> TemperatureCore { get; set; }

        /// <summary>
        /// Steam burst count and times are not created in the constructor and are not part of
        /// GetVisibleFields.
        /// </summary>
        public DomainProperty<int> NumberOfSteamBursts { get; set; }
        public DomainProperty<TimeSpan> SteamBurst1At { get; set; }
        public DomainProperty<TimeSpan> SteamBurst2At { get; set; }
        public DomainProperty<TimeSpan> SteamBurst3At { get; set; }
        /// <summary>
        /// 1=automatic | 2=normal | 3=strong
        /// </summary>
        public DomainProperty<int> SteamBurstMode { get; set; }

        /// <summary>
        /// GrillStep Setpoint
        /// </summary>
        public DomainProperty<int> GrillStep { get; set; }

        /// <summary>
        /// Is reported through Field.MicroWavePowerLevel.
        /// </summary>
        public DomainProperty<Int64> MicrowavePowerLevel { get; set; }

        #region INFO
        /// <summary>
        /// bit mask {0...30}
        /// </summary>
        public DomainProperty<Int64> Info { get; set; }

        /// <summary>
        /// value integer 64 bit integer values.
        /// Default value: 0.
        /// </summary>
        public DomainProperty<Int64> InfoValue { get; set; }
        
        /// <summary>
        /// The DoorOpen info
        /// </summary>
        public DomainProperty<bool> InfoDoorOpened { get; set; }
        #endregion

        /// <summary>
        /// Together with HintsAbsoluteDayTime this decides whether the Hints field is shown.
        /// </summary>
        public DomainProperty<Int64> Hints { get; set; }

        public DomainProperty<DateTime> HintsAbsoluteDayTime { get; set; }

        /// <summary>
        /// Not created in the constructor.
        /// </summary>
        public DomainProperty<int> Level { get; set; }

        /// <summary>
        /// TemperatureCore setpoint
        /// </summary>
        public DomainProperty<int> TargetTemperatureCore { get; set; }

        /// <summary>
        /// Range [1,3]
        /// </summary>
        public DomainProperty<long> RfIntensity { get; set; }

        /// <summary>
        /// Setpoint for RF_UNIT_ABSORBED. Range [0, 12000]
        /// Cooking finishes automatically when the target is absorbed by the meal.
        /// </summary>
        public DomainProperty<long> RfUnitTarget { get; set; }

        
        /// <summary>
        /// Indicates the amount of energy absorbed by the meal.
        /// </summary>
        public DomainProperty<long> RfUnitAbsorbed { get; set; }

        /// <summary>
        /// Not created in the constructor.
        /// </summary>
        public DomainProperty<int> MoistureLevelSet { get; set; }
        
        /// <summary>
        /// Initialized inline. It is created when the instance is built, before the constructor
        /// body runs.
        /// </summary>
        public DomainProperty<List<UInt32>> OvenFunctions { get; set; } = new DomainProperty<List<uint>>();

        /// <summary>
        /// Builds the oven's screen fields purely from visibility, with no state branching. Every
        /// property read here is created in the constructor or the base class.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            var list = new List<Field>();

            if (ProgramId.IsVisible)
            {
                list.Add(Field.Program);
            }
            if (GrillStep.IsVisible)
            {
                list.Add(Field.GrillStep);
            }
            if (MicrowavePowerLevel.IsVisible)
            {
                list.Add(Field.MicroWavePowerLevel);
            }
            // A single StartEndTime field covers both the start time and the remaining time.
            if (StartTime.IsVisible || RemainingTime.IsVisible)
            {
                list.Add(Field.StartEndTime);
            }
            if (Duration.IsVisible)
            {
                list.Add(Field.Duration);
            }
            if (TemperatureOven.IsVisible)
            {
                list.Add(Field.Temperature);
            }
            if (TargetTemperatureOven.IsVisible)
            {
                list.Add(Field.TargetTemperature);
            }
            if (TemperatureCore.IsVisible)
            {
                list.Add(Field.CoreTemperature);
            }
            // Any one of the four info sources adds the single SignalInfo field.
            if (HasSignalInfo.IsVisible || Info.IsVisible || InfoDoorOpened.IsVisible || InfoValue.IsVisible)
            {
                list.Add(Field.SignalInfo);
            }

            if (Hints.IsVisible || HintsAbsoluteDayTime.IsVisible)
            {
                list.Add(Field.Hints);
            }

            if (StopAction.IsVisible)
            {
                list.Add(Field.StopButton);
            }
            if (TargetTemperatureCore.IsVisible)
            {
                list.Add(Field.TargetCoreTemperature);
            }
            if (RfIntensity.IsVisible)
            {
                list.Add(Field.RfIntensity);
            }
            if (RfUnitTarget.IsVisible)
            {
                list.Add(Field.RfUnitTarget);
            }
            if (RfUnitAbsorbed.IsVisible)
            {
                list.Add(Field.RfUnitAbsorbed);
            }
            
            return list;
        }
    }
}
