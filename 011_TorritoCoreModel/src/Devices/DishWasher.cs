using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using System;
using System.Collections.Generic;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Dishwashers Type 10.
    /// </summary>
    [Obsolete]
    public class DishWasher : BaseDishWasher
    {
        #region Consumable Container
        /// <summary>
        /// Container for the consumable readings. It is created once per DishWasher and exposed
        /// through the get-only Consumables property.
        /// </summary>
        public class InnerConsumables
        {
            /// <summary>
            /// Checks if an AutoDos Container is inserted.
            /// </summary>
            public DomainProperty<bool> IsAutoDosContainerInserted { get; set; } = new DomainProperty<bool>();
            /// <summary>
            /// The Salt Level.
            /// Is not shown until the status of this device gets changed.
            /// </summary>
            public DomainProperty<Byte> SaltLevel { get; set; } = new DomainProperty<Byte>();
            /// <summary>
            /// The RinseAid Level.
            /// Is not shown until the status of this device gets changed.
            /// </summary>
            public DomainProperty<Byte> RinseAidLevel { get; set; } = new DomainProperty<Byte>();
            /// <summary>
            /// The Remaining Tabs in External Dosage Container
            /// </summary>
            public DomainProperty<UInt16> TabCount { get; set; } = new DomainProperty<UInt16>();
        }
        #endregion

        /// <summary>
        /// Get-only, so the container instance is never replaced, but its properties can be.
        /// </summary>
        public InnerConsumables Consumables { get; } = new InnerConsumables();

        /// <summary>
        /// Is ExternalDosage a option?
        /// </summary>
        public DomainProperty<bool> ExternalDosageActive { get; set; } = new DomainProperty<bool>();
        
        /// <summary>
        /// Is there an Info "Refill external dosage"
        /// </summary>
        public DomainProperty<bool> InfoRefillExternalDosage { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Describes if the Device supports EcoMode
        /// True == EcoMode will be shown. False == EcoMode will not be shown.
        /// </summary>
        public DomainProperty<bool> EcoStartAvailable { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Describes if the Device supports SmartStart
        /// True == SmartStart will be shown. False == SmartStart will not be shown.
        /// </summary>
        public DomainProperty<bool> SmartStartAvailable { get; set; } = new DomainProperty<bool>();
        
        /// <summary>
        /// Is it possible to open the door?
        /// </summary>
        public DomainProperty<bool> EnableDoorOpen { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Is it possible to open the door?
        /// </summary>
        public DomainProperty<bool> OpenDoorAction { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == Cleansetting a wanted operating state of the extras "clean".
        /// </summary>
        public DomainProperty<bool> SettingClean { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// True == SettingDry a wanted operating state of the extras "dry".
        /// </summary>
        public DomainProperty<bool> SettingDry { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Gets or sets whether the BrilliantLight is on or off.
        /// </summary>
        public DomainProperty<bool> BrilliantLight { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// Request/Set AutoDos on the next program start.
        /// </summary>
        public DomainProperty<bool> UseAutoDos { get; set; } = new DomainProperty<bool>();

        /// <summary>
        /// States if a starttype da knowledgement (e.g. EcoStart, AutoDos) can be reseted. Power status only.
        /// </summary>
        public DomainProperty<bool> ResetStateAction { get; set; } = new DomainProperty<bool>();

        
        #region GetVisibleFields
        /// <summary>
        /// Builds the list of screen fields for the dishwasher's current state. The order of Add
        /// calls is the order the fields come out in.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            // Assigned only on the non-OFF path, because OFF returns early.
            List<Field> list;

            // nothing should be shown if device is OFF
            if (State?.Value == StatusEnum.OFF)
            {
                // OFF returns a new empty list. None of the base fields or the consumables below
                // are added.
                return new List<Field> { };
            }
            else
            {
                // Builds on the base class list, so the fields added below come after the common
                // ones.
                list = base.GetVisibleFields();
            }

            // Depends on the value only, not on IsVisible.
            if (ExternalDosageActive.Value)
            {
                list.Add(Field.ExternalDosage);
            }
            // Needs both the value and visibility. A visible false flag or a hidden true flag adds
            // nothing.
            if (HasSignalInfo.Value && HasSignalInfo.IsVisible)
            {
                list.Add(Field.SignalInfo);
            }

            // Consumables are added for any state other than OFF, before the state-specific
            // branches.
            if (Consumables.RinseAidLevel.IsVisible)
            {
                list.Add(Field.ConsumablesRinseAid);
            }
            if (Consumables.SaltLevel.IsVisible)
            {
                list.Add(Field.ConsumablesSalt);
            }
            if (Consumables.TabCount.IsVisible)
            {
                list.Add(Field.ConsumablesTabs);
            }
            if (OpenDoorAction.IsVisible)
            {
                list.Add(Field.OpenDoorButton);
            }
            // Depends on the visibility of UseAutoDos, not on whether AutoDos is requested.
            if (UseAutoDos.IsVisible) // the explicit "requested" AutoDos
            {
                list.Add(Field.AutoDos);
            }
            if (StartAction.IsVisible)
            {
                list.Add(Field.StartButton);
            }
            if (StopAction.IsVisible)
            {
                list.Add(Field.StopButton);
            }
            // Either start option being visible is enough, even if only one of them is supported.
            if (EcoStartAvailable.IsVisible || SmartStartAvailable.IsVisible)
            {
                list.Add(Field.StartOptions);
            }
            if (ChangeProgrammAction.IsVisible)
            {
                list.Add(Field.ChangeProgramButton);
            }
            // Checked before the state branches. When it is true, none of the later state branches
            // are checked.
            if (IsMobileControllable()) // mobile START
            {
                list.Add(Field.StartEndTime);
                list.Add(Field.Duration);
                // Here Options needs extras that are writable or already set. The waiting-to-start
                // branch needs extras that are already set.
                if (IsExtrasVisible)
                {
                    list.Add(Field.Options);
                }
                
                // Any one of the four forecast properties being visible adds the single combined
                // estimate field.
                if (EcoFeedback.ConsumptionEstimationWater.IsVisible
                    || EcoFeedback.ConsumptionEstimationPower.IsVisible
                    || EcoFeedback.EnergyConsumptionForecast.IsVisible
                    || EcoFeedback.WaterConsumptionForecast.IsVisible)
                {
                    list.Add(Field.EnergyWaterEstimated);
                }             
            } 
            else if (StatusEnum.PROGRAMMED_WAITING_TO_START == State.Value) // DELAY the programm
            {
                list.Add(Field.StartEndTime);
                list.Add(Field.Duration);
                // Options is shown only if at least one extra is on, because extras are not
                // editable while waiting.
                if (IsExtrasSet)
                {
                    list.Add(Field.Options);
                }

                if (EcoFeedback.ConsumptionEstimationWater.IsVisible
                    || EcoFeedback.ConsumptionEstimationPower.IsVisible
                    || EcoFeedback.EnergyConsumptionForecast.IsVisible
                    || EcoFeedback.WaterConsumptionForecast.IsVisible)
                {
                    list.Add(Field.EnergyWaterEstimated);
                }
                
            }
            else if (StatusEnum.RUNNING == State.Value) // RUNNING
            {
                // StartEndTime is added before Options and Duration after it for this state.
                list.Add(Field.StartEndTime);
                if (IsExtrasSet)
                {
                    list.Add(Field.Options);
                }
                list.Add(Field.Duration);
                
                // While running, current and last-program consumption are shown instead of
                // forecasts.
                if (EcoFeedback.EnergyConsumptionLastProg.IsVisible
                    || EcoFeedback.WaterConsumptionLastProg.IsVisible
                    || EcoFeedback.CurrentEnergyConsumption.IsVisible
                    || EcoFeedback.CurrentWaterConsumption.IsVisible)
                {
                    list.Add(Field.EnergyWaterConsumptionCurrent);
                }
            }
            else if (StatusEnum.PROGRAMMED == State.Value) // CHANGE PROGRAM
            {
                // No StartEndTime here, only Duration and estimates.
                list.Add(Field.Duration);
                if (IsExtrasVisible)
                {
                    list.Add(Field.Options);
                }
               
                if (EcoFeedback.ConsumptionEstimationWater.IsVisible
                    || EcoFeedback.ConsumptionEstimationPower.IsVisible
                    || EcoFeedback.EnergyConsumptionForecast.IsVisible
                    || EcoFeedback.WaterConsumptionForecast.IsVisible)
                {
                    list.Add(Field.EnergyWaterEstimated);
                }
            }
            else if (StatusEnum.END_PROGRAMMED == State.Value)
            {
                // Only last-program consumption is shown at program end, with no forecast and no
                // buttons from this branch.
                if (EcoFeedback.WaterConsumptionLastProg.IsVisible || EcoFeedback.EnergyConsumptionLastProg.IsVisible
                    )
                {
                    list.Add(Field.EnergyWaterLastProg);
                }
                if(IsExtrasSet)
                {
                    list.Add(Field.Options);
                }
            }
            // States not matched above, such as other non-OFF states, return the base fields plus
            // the common items only.
            return list;
        }
        #endregion


        /// <summary>
        /// True when any extra can be changed or is already on.
        /// </summary>
        public bool IsExtrasVisible
        {
            get
            {
                // Example: a device with no writable extras but with ExtraDry on still counts as
                // visible.
                return IsExtrasWriteAble || IsExtrasSet;
            }
        }
        /// <summary>
        /// True if any of the ten extras accepts writes. Extras added to BaseDishWasher must be
        /// listed here and in IsExtrasSet to take part.
        /// </summary>
        public bool IsExtrasWriteAble {
            get
            {
                return ExtraDry.IsWritable
                       || ExtraEco.IsWritable
                       || ExtraSoak.IsWritable
                       || ExtraQuick.IsWritable
                       || ExtraDryPlus.IsWritable
                       || ExtraPrewash.IsWritable
                       || ExtraIntensiveLowerRack.IsWritable
                       || ExtraExpress.IsWritable
                       || ExtraHotZone.IsWritable
                       || ExtraClean.IsWritable;
            }
        }

        public bool IsExtrasSet
        {
            get
            {
                // Reads each extra's current value. Visibility is not checked.
                return ExtraDry.Value
                       || ExtraEco.Value
                       || ExtraSoak.Value
                       || ExtraQuick.Value
                       || ExtraDryPlus.Value
                       || ExtraPrewash.Value
                       || ExtraIntensiveLowerRack.Value
                       || ExtraExpress.Value
                       || ExtraHotZone.Value
                       || ExtraClean.Value;
            }
        }
    }

}
