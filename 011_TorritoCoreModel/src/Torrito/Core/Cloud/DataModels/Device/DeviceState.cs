/*
 * Flat snapshot of an appliance's state, holding status, program, timing, temperatures, signals,
 * control modes, hood, hob, washer and dryer values in one type. ValueEquals compares two
 * snapshots field by field and uses SequenceEqualWithNullCheck for the int arrays, so arrays match
 * by content and not by reference. A field added to this class takes part in comparisons only if
 * it is also added to ValueEquals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;

namespace Torrito.Core.Cloud.DataModels.Device
{
    /// <summary>
    /// "Artist renditions" of a dop object.<br/>
    /// Internal representation of all domain contents.<br/>
    /// The object needs to be updated completely (full DOP2 snapshot) after any resource action before it is consistent.
    /// </summary>
    public class DeviceState
    {
        /// <summary>
        /// Makes compare and combine of our possibly refactored representation of host possible.
        /// </summary>
        public bool ValueEquals(DeviceState other)
        {
            // A null argument is never equal, so comparing with null returns false instead of
            // throwing.
            if (other == null) {
                return false;
            }

            // RemoteControl, SmartGrid and MobileControl use their own type's == operator.
            // ExtendedState compares string content. Nullable fields are equal when both are null
            // or both hold the same value, so null and 0 count as different.
            return (Status == other.Status &&
                InternalState == other.InternalState &&
                ProgramType == other.ProgramType &&
                ProgramId == other.ProgramId &&
                ProgramPhase == other.ProgramPhase &&
                RemainingTime == other.RemainingTime &&
                StartDuration == other.StartDuration &&
                SequenceEqualWithNullCheck(TargetTemperature, other.TargetTemperature) &&
                SequenceEqualWithNullCheck(Temperature, other.Temperature) &&
                SignalInfo == other.SignalInfo &&
                SignalFailure == other.SignalFailure &&
                SignalDoor == other.SignalDoor &&
                RemoteControl == other.RemoteControl &&
                SmartGrid == other.SmartGrid &&
                MobileControl == other.MobileControl &&
                ProcessAction == other.ProcessAction &&
                Light == other.Light &&
                ExtendedState == other.ExtendedState &&
                VentilationStep == other.VentilationStep &&
                ElapsedTime == other.ElapsedTime &&
                DeviceAction == other.DeviceAction &&
                SpinningSpeed == other.SpinningSpeed &&
                SequenceEqualWithNullCheck(PlateStep, other.PlateStep) &&
                SequenceEqualWithNullCheck(PlateRemainingHeat, other.PlateRemainingHeat) &&
                SequenceEqualWithNullCheck(PlateRemainingMinutes, other.PlateRemainingMinutes) &&
                SequenceEqualWithNullCheck(PlateElapsedMinutes, other.PlateElapsedMinutes) &&
                SequenceEqualWithNullCheck(PlateTimerSeconds, other.PlateTimerSeconds));
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal. Otherwise elements are compared
        /// in order, so {20, 30} and {30, 20} differ, and arrays of different lengths differ.
        /// </summary>
        bool SequenceEqualWithNullCheck<T>(IEnumerable<T> one, IEnumerable<T> other)
        {
            return (one == null && other == null) || (one != null && other != null && one.SequenceEqual(other));
        }

        public StatusEnum Status { get; set; }

        public uint InternalState { get; set; }

        public uint ProgramType { get; set; }

        public long ProgramId { get; set; }

        public uint ProgramPhase { get; set; }

        public TimeSpan RemainingTime { get; set; }

        public TimeSpan StartDuration { get; set; }

        public int[] TargetTemperature { get; set; }

        public int[] Temperature { get; set; }

        public bool SignalInfo { get; set; }

        public bool SignalFailure { get; set; }

        public bool SignalDoor { get; set; }

        public RemoteControl RemoteControl { get; set; }

        public SmartGrid SmartGrid { get; set; }

        public MobileControl MobileControl { get; set; }

        public uint ProcessAction { get; set; }

        /// <summary>
        /// Nullable, so a missing light value stays distinct from 0 both here and in ValueEquals.
        /// </summary>
        public uint? Light { get; set; }

        public string ExtendedState { get; set; }

        public uint? VentilationStep { get; set; }

        public TimeSpan ElapsedTime { get; set; }

        public uint? DeviceAction { get; set; }

        public int[] PlateStep { get; set; }

        public int[] PlateRemainingHeat { get; set; }

        public int[] PlateRemainingMinutes { get; set; }

        public int[] PlateElapsedMinutes { get; set; }

        public int[] PlateTimerSeconds { get; set; }

        public uint? SpinningSpeed { get; set; }

        public uint? DryingStep { get; set; }
    }   
}
