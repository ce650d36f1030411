/*
 * Washing-machine model that holds domain properties for cap dosing, soiling, load, dosage and eco
 * feedback, and derives the fields to show from them and from inherited properties.
 * GetVisibleFields starts from the base list and appends a field for each visible property. It
 * then adds fields for either mobile control or the current State. The aggregate flags for options
 * and stain extras feed both parts, and an OFF state yields an empty list.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Devices
{
    public class WashingMachine : BaseWashingMachine
    {
        public DomainPropertyEnum<long> CapDosing { get; set; }

        public DomainProperty<bool> CapDosingSelected { get; set; }

        public DomainProperty<long> SoilingDegree { get; set; }

        public DomainProperty<long> ProgramManagerMasterCare { get; set; }

        public DomainProperty<bool> ExtraNoSoap { get; set; }

        public DomainPropertyEnum<long> MaxLoadType { get; set; }

        public DomainPropertyEnum<long> LoadLevel { get; set; }

        public DomainProperty<int> DosageRecommendation { get; set; }

        public DomainProperty<int> EcoFeedbackCurrentWaterConsumption { get; set; }

        public DomainProperty<int> EcoFeedbackCurrentEnergyConsumption { get; set; }

        public DomainProperty<int> EcoFeedbackWaterConsumptionLastProg { get; set; }

        public DomainProperty<int> EcoFeedbackEnergyConsumptionLastProg { get; set; }

        public DomainProperty<bool> SignalInfo { get; set; }

        /// <summary>
        /// Every property declared in this class is created here, so GetVisibleFields and the flag
        /// getters can dereference them without null checks. SoilingDegree is the only one built
        /// with constructor arguments.
        /// </summary>
        public WashingMachine()
        {
            CapDosing = new DomainPropertyEnum<long>();
            CapDosingSelected = new DomainProperty<bool>();
            SoilingDegree = new DomainProperty<long>(false, false);
            ProgramManagerMasterCare = new DomainProperty<long>();
            ExtraNoSoap = new DomainProperty<bool>();
            MaxLoadType = new DomainPropertyEnum<long>();
            LoadLevel = new DomainPropertyEnum<long>();
            DosageRecommendation = new DomainProperty<int>();
            EcoFeedbackCurrentWaterConsumption = new DomainProperty<int>();
            EcoFeedbackCurrentEnergyConsumption = new DomainProperty<int>();
            EcoFeedbackWaterConsumptionLastProg = new DomainProperty<int>();
            EcoFeedbackEnergyConsumptionLastProg = new DomainProperty<int>();
            SignalInfo = new DomainProperty<bool>();
        }

        public override List<Field> GetVisibleFields()
        {
            if (State?.Value == StatusEnum.OFF)
            {
                return new List<Field>();
            }

            // Base fields come first and the remaining checks append, so duplicates are possible.
            // StartEndTime from StartTime.IsVisible can be added again by the mobile or state
            // branches, and Duration by the mobile, waiting or PROGRAMMED branches. Only Soiling
            // and Options are guarded with Contains.
            var result = base.GetVisibleFields();
            if (Temperature.IsVisible)
            {
                result.Add(Field.Temperature);
            }
            if (SpinningSpeed.IsVisible)
            {
                result.Add(Field.SpinningSpeed);
            }
            if (StartAction.IsVisible)
            {
                result.Add(Field.StartButton);
            }
            if (StopAction.IsVisible)
            {
                result.Add(Field.StopButton);
            }
            if (IsDetergentVisible)
            {
                result.Add(Field.Detergent);
            }
            if (CapDosing.IsVisible)
            {
                result.Add(Field.CapDosing);
            }
            if (MaxLoad.IsVisible)
            {
                result.Add(Field.MaxLoad);
            }
            if (LoadLevel.IsVisible)
            {
                result.Add(Field.Load);
            }
            if (DosageRecommendation.IsVisible)
            {
                result.Add(Field.DosageRecommendation);
            }
            if (IsOptionsVisible)
            {
                result.Add(Field.Options);
            }
            if (StartTime.IsVisible)
            {
                result.Add(Field.StartEndTime);
            }
            // Soiling is shown when the soiling degree is visible or writable, or when any stain
            // extra is switched on even if SoilingDegree itself is hidden.
            if ((SoilingDegree.IsVisible || SoilingDegree.IsWritable) || AnyStainExtrasSet)
            {
                result.Add(Field.Soiling);
            }
            // Consumables depends only on the fill levels of the two containers, not on detergent
            // visibility.
            if (ContainerOne.FillLevel.IsVisible || ContainerTwo.FillLevel.IsVisible)
            {
                result.Add(Field.Consumables);
            }
            // Mobile control takes precedence: when IsMobileControllable() is true, none of the
            // State branches run. For example, a RUNNING machine under mobile control gets
            // Duration but never EnergyWaterConsumptionCurrent.
            if (IsMobileControllable())
            {
                result.Add(Field.StartEndTime);
                result.Add(Field.Duration);
                // The Contains checks keep Soiling and Options single. For example, with a stain
                // extra set, the earlier soiling check has already added Soiling, so it is skipped
                // here even if stain extras are writable.
                if (!result.Contains(Field.Soiling) && AnyStainExtrasWriteable)
                {
                    result.Add(Field.Soiling);
                }
                if (!result.Contains(Field.Options) && IsOptionsWriteable)
                {
                    result.Add(Field.Options);
                }
                if (IsEcoFeedbackForeCastVisible)
                {
                    result.Add(Field.EnergyWaterEstimated);
                }
            }
            else if (StatusEnum.PROGRAMMED_WAITING_TO_START == State.Value)
            {
                result.Add(Field.StartEndTime);
                result.Add(Field.Duration);
                if (IsEcoFeedbackForeCastVisible)
                {
                    result.Add(Field.EnergyWaterEstimated);
                }
            }
            else if (StatusEnum.RUNNING == State.Value)
            {
                result.Add(Field.StartEndTime);
                // Either consumption figure being visible is enough to show the combined
                // current-consumption field.
                if (EcoFeedbackCurrentWaterConsumption.IsVisible || EcoFeedbackCurrentEnergyConsumption.IsVisible)
                {
                    result.Add(Field.EnergyWaterConsumptionCurrent);
                }
            }
            else if (StatusEnum.PROGRAMMED == State.Value)
            {
                result.Add(Field.Duration);
                if (IsEcoFeedbackForeCastVisible)
                {
                    result.Add(Field.EnergyWaterEstimated);
                }
            }
            else if (StatusEnum.END_PROGRAMMED == State.Value)
            {
                // After a programme ends, visible water or energy figures of the last programme
                // add EnergyWaterLastProg. States not handled here add nothing beyond the
                // unconditional fields.
                if (EcoFeedbackWaterConsumptionLastProg.IsVisible || EcoFeedbackEnergyConsumptionLastProg.IsVisible)
                {
                    result.Add(Field.EnergyWaterLastProg);
                }
            }
            return result;
        }

        /// <summary>
        /// A container counts only if both its Detergent and its DetergentActive are visible; one
        /// such container is enough.
        /// </summary>
        private bool IsDetergentVisible
        {
            get
            {
                return (ContainerOne.Detergent.IsVisible
                        && ContainerOne.DetergentActive.IsVisible)
                    || (ContainerTwo.Detergent.IsVisible
                        && ContainerTwo.DetergentActive.IsVisible);
            }
        }

        /// <summary>
        /// Either forecast being visible shows the combined EnergyWaterEstimated field in the
        /// mobile, waiting and PROGRAMMED branches.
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
        /// Options appear when an option is on or can be changed, so a machine with nothing
        /// selected and nothing writable hides the field.
        /// </summary>
        public bool IsOptionsVisible
        {
            get
            {
                return IsOptionsSet || IsOptionsWriteable;
            }
        }

        /// <summary>
        /// Mostly ORs the Value of the extras, but the last two terms test IsVisible. A visible
        /// ProgramManagerMasterCare or ExtraMicrofibre therefore makes this true whatever their
        /// values. Short-circuiting returns at the first true term.
        /// </summary>
        public bool IsOptionsSet
        {
            get
            {
                return ExtraIntensive.Value
                       || ExtraEco.Value
                       || ExtraQuick.Value
                       || ExtraNoSoap.Value
                       || ExtraPreWash.Value
                       || ExtraSoaking.Value
                       || ExtraRinseStop.Value
                       || ExtraWaterPlus.Value
                       || ExtraSingleWash.Value
                       || ExtraExtraQuiet.Value
                       || ExtraStarchStop.Value
                       //AllergoWash
                       || ExtraAllergoWash.Value
                       //Gentle
                       || ExtraGentle.Value
                       //Rinsing
                       || ExtraRinsingPlus.Value
                       //Steam smoothing
                       || ExtraSteamSmoothing.Value
                       || ExtraPreRinse.Value
                       //programManagerMasterCare
                       || ProgramManagerMasterCare.IsVisible
                       || ExtraMicrofibre.IsVisible;
            }
        }

        /// <summary>
        /// Lists the same extras as IsOptionsSet except ProgramManagerMasterCare, so a writable
        /// master-care setting alone does not make options writable.
        /// </summary>
        public bool IsOptionsWriteable
        {
            get
            {
                return ExtraIntensive.IsWritable
                       || ExtraEco.IsWritable
                       || ExtraQuick.IsWritable
                       || ExtraNoSoap.IsWritable
                       || ExtraPreWash.IsWritable
                       || ExtraSoaking.IsWritable
                       || ExtraRinseStop.IsWritable
                       || ExtraWaterPlus.IsWritable
                       || ExtraSingleWash.IsWritable
                       || ExtraExtraQuiet.IsWritable
                       || ExtraStarchStop.IsWritable
                       //AllergoWash
                       || ExtraAllergoWash.IsWritable
                       //Gentle
                       || ExtraGentle.IsWritable
                       //Rinsing
                       || ExtraRinsingPlus.IsWritable
                       //Steam smoothing
                       || ExtraSteamSmoothing.IsWritable
                       || ExtraPreRinse.IsWritable
                       || ExtraMicrofibre.IsWritable;
            }
        }

        /// <summary>
        /// True when stain extras can be edited or one is switched on. A stain extra that is merely
        /// visible, neither writable nor set, does not count, because IsVisible is never checked.
        /// </summary>
        public bool AnyStainExtrasVisible
        {
            get
            {
                return AnyStainExtrasWriteable || AnyStainExtrasSet;
            }
        }

        /// <summary>
        /// Checks the writability of all 23 stain extras; a single writable one suffices.
        /// </summary>
        public bool AnyStainExtrasWriteable
        {
            get
            {
                return StainExtraEgg.IsWritable
                       || StainExtraFatDrop.IsWritable
                       || StainExtraTea.IsWritable
                       || StainExtraCola.IsWritable
                       || StainExtraBlood.IsWritable
                       || StainExtraCocoa.IsWritable
                       || StainExtraFruit.IsWritable
                       || StainExtraGrass.IsWritable
                       || StainExtraSweat.IsWritable
                       || StainExtraUrine.IsWritable
                       || StainExtraCoffee.IsWritable
                       || StainExtraMakeup.IsWritable
                       || StainExtraKetchup.IsWritable
                       || StainExtraRedwine.IsWritable
                       || StainExtraLipStick.IsWritable
                       || StainExtraSandSoil.IsWritable
                       || StainExtraChocolate.IsWritable
                       || StainExtraOilGrease.IsWritable
                       || StainExtraUniversal.IsWritable
                       || StainExtraVegetable.IsWritable
                       || StainExtraMayonnaise.IsWritable
                       || StainExtraCollarSoiling.IsWritable
                       //FruitVegetableJuice
                       || StainExtraFruitVegetableJuice.IsWritable;
            }
        }

        /// <summary>
        /// Reads the Value of the same 23 stain extras as AnyStainExtrasWriteable. One switched-on
        /// stain is enough for GetVisibleFields to show Soiling.
        /// </summary>
        public bool AnyStainExtrasSet
        {
            get
            {
                return StainExtraEgg.Value
                       || StainExtraFatDrop.Value
                       || StainExtraTea.Value
                       || StainExtraCola.Value
                       || StainExtraBlood.Value
                       || StainExtraCocoa.Value
                       || StainExtraFruit.Value
                       || StainExtraGrass.Value
                       || StainExtraSweat.Value
                       || StainExtraUrine.Value
                       || StainExtraCoffee.Value
                       || StainExtraMakeup.Value
                       || StainExtraKetchup.Value
                       || StainExtraRedwine.Value
                       || StainExtraLipStick.Value
                       || StainExtraSandSoil.Value
                       || StainExtraChocolate.Value
                       || StainExtraOilGrease.Value
                       || StainExtraUniversal.Value
                       || StainExtraVegetable.Value
                       || StainExtraMayonnaise.Value
                       || StainExtraCollarSoiling.Value
                       || StainExtraFruitVegetableJuice.Value;
            }
        }
    }
}
