/*
 * Washer-dryer model on top of the washing machine base, adding drying, dosing and extra-option
 * properties. GetVisibleFields starts from the base fields and adds feature fields whose
 * properties are visible or set. It then adds fields that depend on the current program State.
 * IsOptionsSet and IsStainExtrasSet condense many boolean extras into single flags that decide
 * whether the Options and Soiling fields appear.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Model.Devices.AppSpec
{
    public class WasherDryer : BaseWashingMachine
    {
        /// <summary>
        /// Creates the properties that GetVisibleFields and the flag getters read; the Twindos
        /// detergent properties take constructor arguments whose meaning is defined by
        /// DomainPropertyEnum.
        /// </summary>
        public WasherDryer()
        {
            SmartStartTime = new DomainProperty<bool>();
            SignalInfo = new DomainProperty<bool>();
            LoadLevel = new DomainPropertyEnum<long>();
            TwindosContainer1Detergent = new DomainPropertyEnum<int>(false, false, 0, "");
            TwindosContainer2Detergent = new DomainPropertyEnum<int>(false, false);
            CapDosing = new DomainPropertyEnum<int>();
            ProgramModeWashingDrying = new DomainPropertyEnum<long>();
            DryingStepSet = new DomainPropertyEnum<long>();
            ExtraNoSoap = new DomainProperty<bool>();
            ExtraSoilingDegree = new DomainPropertyEnum<int>();
            Canister1Selected = new DomainProperty<bool>();
            Canister2Selected = new DomainProperty<bool>();
            // These are created as DomainPropertyEnum but exposed as DomainProperty<short>, so
            // DomainPropertyEnum<short> must be assignable to that type; GetVisibleFields compares
            // their Value against zero.
            TwindosContainer1DetergentActive = new DomainPropertyEnum<short>();
            TwindosContainer2DetergentActive = new DomainPropertyEnum<short>();
            ProgrammManagerOption = new DomainProperty<long>();
        }

        public DomainProperty<bool> SmartStartTime { get; set; }
        public DomainProperty<bool> SignalInfo { get; set; }
        public DomainPropertyEnum<long> LoadLevel { get; set; }
        public DomainPropertyEnum<int> TwindosContainer1Detergent { get; set; }
        public DomainPropertyEnum<int> TwindosContainer2Detergent { get; set; }
        public DomainPropertyEnum<int> CapDosing { get; set; }
        public DomainPropertyEnum<long> ProgramModeWashingDrying { get; set; }
        public DomainPropertyEnum<long> DryingStepSet { get; set; }
        public DomainProperty<bool> ExtraNoSoap { get; set; }
        public DomainPropertyEnum<int> ExtraSoilingDegree { get; set; }
        public DomainProperty<bool> Canister1Selected { get; set; }
        public DomainProperty<bool> Canister2Selected { get; set; }
        public DomainProperty<bool> TemperatureEco { get; set; }
        public DomainProperty<short> TwindosContainer1DetergentActive { get; set; }
        public DomainProperty<short> TwindosContainer2DetergentActive { get; set; }
        public DomainProperty<long> ProgrammManagerOption { get; set; }

        public override List<Field> GetVisibleFields()
        {
            // An OFF device shows no fields at all, so this returns before the base list is built.
            if (State?.Value == StatusEnum.OFF)
            {
                return new List<Field>();
            }

            // The base list is extended in place, so its fields come first and the additions below
            // follow in check order.
            var visibleFields = base.GetVisibleFields();

            if (Temperature.IsVisible)
            {
                visibleFields.Add(Field.Temperature);
            }

            if (SpinningSpeed.IsVisible)
            {
                visibleFields.Add(Field.SpinningSpeed);
            }

            if (StartAction.IsVisible)
            {
                visibleFields.Add(Field.StartButton);
            }

            if (StopAction.IsVisible)
            {
                visibleFields.Add(Field.StopButton);
            }

            if (ProgramModeWashingDrying.IsVisible)
            {
                visibleFields.Add(Field.ProgramModeWashingDrying);
            }

            if (DryingStepSet.IsVisible)
            {
                visibleFields.Add(Field.DryLevel);
            }

            // Any active extra, or a visible program manager option, adds the Options field
            // whatever the State.
            if (IsOptionsSet)
            {
                visibleFields.Add(Field.Options);
            }

            // Soiling appears when the soiling degree is offered or at least one stain extra is
            // chosen.
            if (ExtraSoilingDegree.IsVisible || IsStainExtrasSet)
            {
                visibleFields.Add(Field.Soiling);
            }

            // Detergent appears when cap dosing is visible or either Twindos container reports an
            // active value above zero. A value of 0 in both, with cap dosing hidden, leaves it
            // out.
            if (CapDosing.IsVisible ||
                TwindosContainer1DetergentActive.Value > 0 ||
                TwindosContainer2DetergentActive.Value > 0)
            {
                visibleFields.Add(Field.Detergent);
            }

            // Consumables is added for every state except OFF.
            visibleFields.Add(Field.Consumables);

            // At most one branch runs, for these four states only; every other state adds nothing
            // beyond the fields above.
            if (StatusEnum.PROGRAMMED_WAITING_TO_START == State.Value)
            {
                // A delayed-start program shows its timing, an optional consumption forecast, and
                // both start and stop controls.
                visibleFields.Add(Field.StartEndTime);
                visibleFields.Add(Field.Duration);
                if (IsEcoFeedbackForeCastVisible)
                {
                    visibleFields.Add(Field.EnergyWaterEstimated);
                }

                visibleFields.Add(Field.StartButton);
                visibleFields.Add(Field.StopButton);
            }
            else if (StatusEnum.RUNNING == State.Value)
            {
                visibleFields.Add(Field.StartEndTime);
                if (IsStainExtrasSet)
                {
                    visibleFields.Add(Field.Options);
                }

                visibleFields.Add(Field.StartEndTime);
                visibleFields.Add(Field.StopButton);
            }
            else if (StatusEnum.PROGRAMMED == State.Value)
            {
                // A selected but not started program shows duration, load details where visible,
                // and the forecast if offered. For example, with MaxLoad visible and LoadLevel
                // hidden, MaxLoad is added but Load is not.
                visibleFields.Add(Field.Duration);
                if (MaxLoad.IsVisible)
                {
                    visibleFields.Add(Field.MaxLoad);
                }
                if (LoadLevel.IsVisible)
                {
                    visibleFields.Add(Field.Load);
                }
                if (IsStainExtrasSet)
                {
                    visibleFields.Add(Field.Options);
                }

                if (IsEcoFeedbackForeCastVisible)
                {
                    visibleFields.Add(Field.EnergyWaterEstimated);
                }
            }
            else if (StatusEnum.END_PROGRAMMED == State.Value)
            {
                // After a program ends, the consumption of the last program is shown instead of an
                // estimate.
                visibleFields.Add(Field.EnergyWaterLastProg);
                if (IsStainExtrasSet)
                {
                    visibleFields.Add(Field.Options);
                }
            }
            return visibleFields;
        }

        /// <summary>
        /// True when either the water or the energy forecast is visible; used by the
        /// waiting-to-start and programmed branches.
        /// </summary>
        private bool IsEcoFeedbackForeCastVisible
        {
            get
            {
                return EcoFeedbackWaterForeCast.IsVisible
                    || EcoFeedbackEnergyForeCast.IsVisible;
            }
        }

        /// <summary>
        /// True when any listed extra's Value is true; ProgrammManagerOption counts by visibility,
        /// not value. ExtraNoSoap is declared here, and the other extras come from the base class.
        /// </summary>
        public bool IsOptionsSet
        {
            get
            {
                return
                    ExtraIntensive.Value ||
                    ExtraEco.Value ||
                    ExtraQuick.Value ||
                    ExtraNoSoap.Value ||
                    ExtraPreWash.Value ||
                    ExtraSoaking.Value ||
                    ExtraIntensive.Value ||
                    ExtraRinseStop.Value ||
                    ExtraWaterPlus.Value ||
                    ExtraExtraQuiet.Value ||
                    ExtraAllergoWash.Value ||
                    ExtraGentle.Value ||
                    ExtraRinsingPlus.Value ||
                    ExtraSteamSmoothing.Value ||
                    ProgrammManagerOption.IsVisible;
            }
        }

        /// <summary>
        /// True when at least one stain extra's Value is true, and false when all are false. It
        /// drives the Soiling field and, in running, programmed and ended states, an Options entry.
        /// </summary>
        public bool IsStainExtrasSet
        {
            get
            {
                return
                    StainExtraEgg.Value ||
                    StainExtraFatDrop.Value ||
                    StainExtraTea.Value ||
                    StainExtraCola.Value ||
                    StainExtraBlood.Value ||
                    StainExtraCocoa.Value ||
                    StainExtraFruit.Value ||
                    StainExtraGrass.Value ||
                    StainExtraSweat.Value ||
                    StainExtraUrine.Value ||
                    StainExtraCoffee.Value ||
                    StainExtraMakeup.Value ||
                    StainExtraKetchup.Value ||
                    StainExtraRedwine.Value ||
                    StainExtraLipStick.Value ||
                    StainExtraSandSoil.Value ||
                    StainExtraChocolate.Value ||
                    StainExtraOilGrease.Value ||
                    StainExtraUniversal.Value ||
                    StainExtraVegetable.Value ||
                    StainExtraMayonnaise.Value ||
                    StainExtraCollarSoiling.Value ||
                    StainExtraFruitVegetableJuice.Value;
            }
        }
    }
}
