/*
 * Tumble-dryer model that adds a MaxLoad property and decides which UI fields are shown. Seven
 * boolean extras are combined into visible, writable and set flags. GetVisibleFields uses these
 * flags together with the base list and the current State to build the field list, and an OFF
 * state short-circuits to an empty list.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Devices
{
    public class TumbleDryer : BaseTumbleDryer
    {
        /// <summary>
        /// MaxLoad is created here so that GetVisibleFields can read MaxLoad.IsVisible without a
        /// null check.
        /// </summary>
        public TumbleDryer()
        {
            MaxLoad = new DomainProperty<int>();
        }

        #region extras
        /// <summary>
        /// True when any of the seven extras is visible or writable; short-circuit evaluation stops
        /// at the first hit.
        /// </summary>
        public bool IsExtrasVisible
        {
            get
            {
                return IsExtrasReadable || IsExtrasWriteable;
            }
        }

        public bool IsExtrasReadable
        {
            get
            {
                return ExtraEco.IsVisible
                       || ExtraShort.IsVisible
                       || ExtraGentle.IsVisible
                       || ExtraRefresh.IsVisible
                       || ExtraSanitize.IsVisible
                       || ExtraAntiCrease.IsVisible
                       || ExtraAutomaticLoadControl.IsVisible;
            }
        }

        public bool IsExtrasWriteable
        {
            get
            {
                return ExtraEco.IsWritable
                       || ExtraShort.IsWritable
                       || ExtraGentle.IsWritable
                       || ExtraRefresh.IsWritable
                       || ExtraSanitize.IsWritable
                       || ExtraAntiCrease.IsWritable
                       || ExtraAutomaticLoadControl.IsWritable;
            }
        }

        /// <summary>
        /// Reads the Value of the same seven extras, reflecting what is switched on rather than
        /// what can be shown or edited. GetVisibleFields uses it in the state branches, so Options
        /// can be added there even when IsExtrasVisible is false.
        /// </summary>
        public bool IsExtrasSet
        {
            get
            {
                return ExtraEco.Value
                       || ExtraShort.Value
                       || ExtraGentle.Value
                       || ExtraRefresh.Value
                       || ExtraSanitize.Value
                       || ExtraAntiCrease.Value
                       || ExtraAutomaticLoadControl.Value;
            }
        } 
        #endregion

        public DomainProperty<int> MaxLoad { get; set; }

        /// <summary>
        /// Returns the fields to show. Options, StartEndTime and EnergyWaterEstimated can be added twice, once from the
        /// unconditional checks and again in a state branch.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            // The null-conditional lets a null State pass this check. OFF returns a fresh empty
            // list without consulting the base class.
            if (State?.Value == StatusEnum.OFF)
            {
                return new List<Field>();
            }

            // Fields from the base class come first and later additions are appended, so the list
            // order follows the checks below.
            var result = base.GetVisibleFields();
            if (DryingStep.IsVisible)
            {
                result.Add(Field.DryLevel);
            }
            if (HasSignalInfo.IsVisible)
            {
                result.Add(Field.SignalInfo);
            }
            if (MaxLoad.IsVisible)
            {
                result.Add(Field.MaxLoad);
            }
            if (StartAction.IsVisible)
            {
                result.Add(Field.StartButton);
            }
            if (StopAction.IsVisible)
            {
                result.Add(Field.StopButton);
            }
            if (IsExtrasVisible)
            {
                result.Add(Field.Options);
            }
            if (StartTime.IsVisible)
            {
                result.Add(Field.StartEndTime);
            }
            if (Duration.IsVisible)
            {
                result.Add(Field.Duration);
            }
            // The energy forecast is added independently of the state-specific branches below.
            if (EcoFeedBackEnegeryForeCast.IsVisible)
            {
                result.Add(Field.EnergyWaterEstimated);
            }
            // State branches add fields even where the matching property is not visible. The
            // waiting-to-start branch always adds StartEndTime and Duration, so with Duration
            // visible Duration also appears twice.
            if (StatusEnum.PROGRAMMED_WAITING_TO_START == State.Value)
            {
                if (IsExtrasSet)
                {
                    result.Add(Field.Options);
                }
                result.Add(Field.StartEndTime);
                result.Add(Field.Duration);
                // The forecast is checked again for this state.
                if (EcoFeedBackEnegeryForeCast.IsVisible)
                {
                    result.Add(Field.EnergyWaterEstimated);
                }
            }
            else if (StatusEnum.RUNNING == State.Value)
            {
                if (IsExtrasSet)
                {
                    result.Add(Field.Options);
                }
                // Only the RUNNING branch reports current consumption.
                if (EcoFeedBackEnegeryConsumptionCurrent.IsVisible)
                {
                    result.Add(Field.EnergyWaterConsumptionCurrent);
                }
                result.Add(Field.StartEndTime);
            }
            else if (StatusEnum.PROGRAMMED == State.Value)
            {
                if (IsExtrasSet)
                {
                    result.Add(Field.Options);
                }
                result.Add(Field.Duration);
                if (EcoFeedBackEnegeryForeCast.IsVisible)
                {
                    result.Add(Field.EnergyWaterEstimated);
                }
            }
            else if (StatusEnum.END_PROGRAMMED == State.Value)
            {
                if (IsExtrasSet)
                {
                    result.Add(Field.Options);
                }
            }
            else if (StatusEnum.PROGRAMM_INTERRUPTED == State.Value
                     && IsExtrasSet)
            {
                // PROGRAMM_INTERRUPTED adds only Options, and only when an extra is set. States
                // not handled here get nothing beyond the unconditional fields.
                result.Add(Field.Options);
            }
            return result;
        }
    }
}
