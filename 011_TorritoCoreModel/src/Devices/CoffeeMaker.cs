/*
 * Models a coffee machine as a tree of DomainProperty values: settings with two timers and brew
 * statistics, consumable counters, and a light switch. Every nested object is created by an
 * initializer and exposed through a get-only property, so the whole tree exists once the object is
 * built and callers fill in values in place rather than swapping objects. GetVisibleFields reads
 * only the IsVisible flags of ProgramId, Light and StopAction and returns an ordered list of Field
 * values to display, in which Consumables is always present.
 */
using Torrito.Core.Model.Devices;
using System;
using System.Collections.Generic;

namespace Torrito.Core.Model.Devices
{
    public class CoffeeMaker : DeviceDetails
    {
        #region Settings
        /// <summary>
        /// Groups the machine's adjustable settings; each member is created by its initializer, so
        /// none is null right after construction.
        /// </summary>
        public class InnerSettings
        {
            /// <summary>
            /// TimerOne and TimerTwo are separate InnerTimer instances of the same shape; being
            /// get-only, only their property values can change, not the timer objects themselves.
            /// </summary>
            public InnerTimer TimerOne { get; } = new InnerTimer();

            public InnerTimer TimerTwo { get; } = new InnerTimer();

            /// <summary>
            /// Time for an automatic descaling cycle
            /// </summary>
            public DomainProperty<TimeSpan> SelfDescalingSwitchOnAt { get; set; } = new DomainProperty<TimeSpan>();

            public DomainProperty<bool> TeaTimer { get; set; } = new DomainProperty<bool>();

            public DomainProperty<bool> SafetyStartupLock { get; set; } = new DomainProperty<bool>();

            public DomainProperty<bool> CupHeating { get; set; } = new DomainProperty<bool>();

            public DomainProperty<bool> EcoMode { get; set; } = new DomainProperty<bool>();

            public DomainProperty<bool> ExpertMode { get; set; } = new DomainProperty<bool>();

            public DomainProperty<bool> AutomaticSpoutAdjustment { get; set; } = new DomainProperty<bool>();

            public DomainProperty<Int16> LightBrightnessOn { get; set; } = new DomainProperty<Int16>();

            public DomainProperty<Int16> LightBrightnessOff { get; set; } = new DomainProperty<Int16>();

            public DomainProperty<TimeSpan> LightingSwitchOffAfter { get; set; } = new DomainProperty<TimeSpan>();

            /// <summary>
            /// Brew statistic (number of cups, espressos etc., descaling, degrease)
            /// </summary>
            public InnerStats Stats { get; } = new InnerStats();
        }
        #endregion

        #region Timer
        /// <summary>
        /// Plain holder for one timer's times and its on/off activation flags; nothing in this
        /// class links an activation flag to its time, so callers must read them together.
        /// </summary>
        public class InnerTimer
        {
            public DomainProperty<TimeSpan> SwitchOnAt { get; set; } = new DomainProperty<TimeSpan>();

            public DomainProperty<TimeSpan> SwitchOffAt { get; set; } = new DomainProperty<TimeSpan>();

            public DomainProperty<TimeSpan> SwitchOffAfter { get; set; } = new DomainProperty<TimeSpan>();

            public DomainProperty<Int16> WeekdayMapping { get; set; } = new DomainProperty<Int16>();

            public DomainProperty<bool> SwitchOnActivation { get; set; } = new DomainProperty<bool>();

            public DomainProperty<bool> SwitchOffActivation { get; set; } = new DomainProperty<bool>();
        }
        #endregion

        #region Stats
        /// <summary>
        /// One Int32 counter per beverage plus TotalCount; no code here keeps TotalCount equal to
        /// the sum of the other counters. The instance is reached through Settings.Stats.
        /// </summary>
        public class InnerStats
        {
            public DomainProperty<Int32> TotalCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> RistrettoCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> EspressoCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> CoffeeCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> CoffeeLongCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> CappuccinoCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> CappuccinoItalianoCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> LatteMacchiatoCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> CaffeLatteCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> CaffeAmericanoCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> EspressoMacchiatoCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> LongBlackCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> FlatWhiteCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> CafeAuLaitCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> GreenTeaCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> BlackTeaCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> HerbalTeaCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> FruitTeaCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> HotWaterCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> FrothyMilkCount { get; set; } = new DomainProperty<Int32>();

            public DomainProperty<Int32> HotMilkCount { get; set; } = new DomainProperty<Int32>();
        }
        #endregion

        /// <summary>
        /// Get-only, so the settings object stays the same for the lifetime of the CoffeeMaker.
        /// </summary>
        public InnerSettings Settings { get; } = new InnerSettings();

        #region Consumables
        /// <summary>
        /// Cup counters are UInt16, so they range from 0 to 65535, while DescalingCartridge uses a
        /// wider Int64.
        /// </summary>
        public class InnerConsumables
        {
            /// <summary>
            /// Number of brew cups until descaling must be done
            /// </summary>
            public DomainProperty<UInt16> CupsUntilDescale { get; set; } = new DomainProperty<UInt16>();
            public DomainProperty<Int64> DescalingCartridge { get; set; } = new DomainProperty<Int64>();
            public DomainProperty<UInt16> CupsUntilDegrease { get; set; } = new DomainProperty<UInt16>();
        }
        #endregion

        #region Consumables
        
        /// <summary>
        /// Consumables Number of brew cups until descaling must be done
        /// </summary>
        public InnerConsumables Consumables { get; } = new InnerConsumables();
        #endregion


        /// <summary>
        /// GetVisibleFields reads only the visibility of Light, never its Value, so the on and off
        /// buttons appear as a pair whatever the current light state.
        /// </summary>
        public DomainProperty<bool> Light { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Builds the list in a fixed order: Program, light buttons, Consumables, StopButton. For
        /// example, with ProgramId hidden, Light visible and StopAction visible it returns
        /// LightOnButton, LightOffButton, Consumables, StopButton. Because Consumables is added
        /// unconditionally, the result is never empty.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            var list = new List<Field>();
            // ProgramId is inherited from DeviceDetails; when it is hidden, the Program field is
            // left out.
            if (ProgramId.IsVisible)
            {
                list.Add(Field.Program);
            }
            if (Light.IsVisible)
            {
                list.Add(Field.LightOnButton);
                list.Add(Field.LightOffButton);
            }
            // Added with no condition, so consumables show even when every other field is hidden.
            list.Add(Field.Consumables);
            // StopAction is inherited; the StopButton, when present, is always the last entry.
            if (StopAction.IsVisible)
            {
                list.Add(Field.StopButton);
            }
            return list;
        }
    }
}
