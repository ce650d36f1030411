/*
 * Models a washing machine on top of DeviceDetails: program, spin speed, temperature, delayed
 * start, eco forecasts, load, two TwinDos detergent containers, stain extras and program extras,
 * each as a DomainProperty wrapper. The constructor and property initializers create every
 * wrapper, so all are non-null after construction and start neither writable nor visible.
 * GetStainExtras and GetProgramExtras gather the boolean wrappers into fresh lists; the lists hold
 * the machine's own wrapper objects, so setting Value or IsVisible on an item changes the
 * machine's property.
 */
using Torrito.Core.Model.ProgrammSelection;
using System;
using System.Collections.Generic;
using System.Linq;
using static Torrito.Core.Model.Devices.DomainEnums;
using static Torrito.Core.Model.ProgrammSelection.WasherDish;

namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Holds the state of one detergent container; BaseWashingMachine keeps two of them,
    /// ContainerOne and ContainerTwo, each with its own independent set of wrappers.
    /// </summary>
    public class TwinDosContainer
    {
        public DomainProperty<bool> IsInserted { get; set; }

        /// <summary>
        /// Is containers detergent not suitable for current program, i.e. should not be used.
        /// </summary>
        public DomainProperty<bool> IsNotSuitable { get; set; }

        /// <summary>
        /// Container detergent.
        /// </summary>
        public DomainPropertyEnum<long> Detergent { get; set; }

        /// <summary>
        /// Container detergent selection.
        /// </summary>
        public DomainPropertyEnum<long> DetergentSelection { get; set; }

        public DomainPropertyEnum<long> DetergentActive { get; set; }

        /// <summary>
        /// Is containers detergent selected by the washmachine for current program, i.e. should be used.
        /// </summary>
        public DomainProperty<bool> IsDetergentSelected { get; set; }

        /// <summary>
        /// Fill level of container as percentage.
        /// </summary>
        public DomainProperty<short> FillLevel { get; set; }

        public DomainPropertyEnum<long> Recommendation { get; set; }

        /// <summary>
        /// Creates every wrapper with its parameterless constructor, so a new container has all
        /// properties non-null, not writable, not visible, and holding default values such as false
        /// and 0.
        /// </summary>
        public TwinDosContainer()
        {
            IsInserted = new DomainProperty<bool>();
            IsNotSuitable = new DomainProperty<bool>();
            // Detergent, DetergentSelection, DetergentActive and Recommendation are enum wrappers
            // over long, so GetEnumString renders them as plain numbers such as "2".
            Detergent = new DomainPropertyEnum<long>();
            DetergentSelection = new DomainPropertyEnum<long>();
            DetergentActive = new DomainPropertyEnum<long>();
            IsDetergentSelected = new DomainProperty<bool>();
            // FillLevel is a short, so FactorizedValue multiplies it by Factor, which starts at 1;
            // a Value of 40 reads as 40 unless Factor is changed.
            FillLevel = new DomainProperty<short>();
            Recommendation = new DomainPropertyEnum<long>();
        }
    }

    public class BaseWashingMachine : DeviceDetails
    {

        public TwinDosContainer ContainerOne { get; set; }

        public TwinDosContainer ContainerTwo { get; set; }

        /// <summary>
        /// The enum wrapper is typed as int here, so GetEnumString yields the number as text, for
        /// example "3", not a member name.
        /// </summary>
        public DomainPropertyEnum<int> Programm { get; set; }

        /// <summary>
        /// Plain int wrapper; FactorizedValue multiplies Value by Factor, so 4000 with a Factor of
        /// 0.01 gives 40.00, while the default Factor of 1 leaves the value unchanged.
        /// </summary>
        public DomainProperty<int> SpinningSpeed { get; set; }

        public DomainProperty<int> Temperature { get; set; }

        /// <summary>
        /// Created by the property initializer rather than in the constructor, so it is non-null
        /// too; its Value, a List&lt;byte&gt;, stays null until assigned.
        /// </summary>
        public DomainProperty<List<byte>> PossibleTemperatures { get; set; } = new DomainProperty<List<byte>>();

        public DomainProperty<List<byte>> TemperatureInfos { get; set; } = new DomainProperty<List<byte>>();

        

        /// <summary>
        /// The value type is a nullable UInt64, so Value starts as null rather than 0, and
        /// FactorizedValue reads that null as zero.
        /// </summary>
        public DomainProperty<UInt64?> DelayedStart { get; set; }

        public DomainProperty<int> EcoFeedbackWaterForeCast { get; set; }

        public DomainProperty<int> EcoFeedbackEnergyForeCast { get; set; }

        public DomainProperty<int> MaxLoad { get; set; }

        public DomainProperty<bool> StainExtraBlood { get; set; }

        public DomainProperty<bool> StainExtraCola { get; set; }

        public DomainProperty<bool> StainExtraEgg { get; set; }

        public DomainProperty<bool> StainExtraFatDrop { get; set; }

        public DomainProperty<bool> StainExtraFruitVegetableJuice { get; set; }

        public DomainProperty<bool> StainExtraVegetable { get; set; }

        public DomainProperty<bool> StainExtraGrass { get; set; }

        public DomainProperty<bool> StainExtraCoffee { get; set; }

        public DomainProperty<bool> StainExtraCocoa { get; set; }

        public DomainProperty<bool> StainExtraKetchup { get; set; }

        public DomainProperty<bool> StainExtraCollarSoiling { get; set; }

        public DomainProperty<bool> StainExtraLipStick { get; set; }

        public DomainProperty<bool> StainExtraMakeup { get; set; }

        public DomainProperty<bool> StainExtraMayonnaise { get; set; }

        public DomainProperty<bool> StainExtraFruit { get; set; }

        public DomainProperty<bool> StainExtraOilGrease { get; set; }

        public DomainProperty<bool> StainExtraRedwine { get; set; }

        public DomainProperty<bool> StainExtraSandSoil { get; set; }

        public DomainProperty<bool> StainExtraChocolate { get; set; }

        public DomainProperty<bool> StainExtraSweat { get; set; }

        public DomainProperty<bool> StainExtraTea { get; set; }

        public DomainProperty<bool> StainExtraUrine { get; set; }

        public DomainProperty<bool> StainExtraUniversal { get; set; }

        /// <summary>
        /// Returns a new list with every stain wrapper, 23 in all, sorted by LocalizationKey with
        /// the default string comparer. OrderBy is stable, so wrappers with equal keys keep the
        /// insertion order below. When no keys have been set they are all null, and the result is
        /// exactly the order of the Add calls, Egg first and FruitVegetableJuice last. Null keys
        /// sort before any non-null key.
        /// </summary>
        public List<DomainProperty<bool>> GetStainExtras()
        {
            var list = new List<DomainProperty<bool>>();
            list.Add(this.StainExtraEgg);
            list.Add(this.StainExtraFatDrop);
            list.Add(this.StainExtraTea);
            list.Add(this.StainExtraCola);
            list.Add(this.StainExtraBlood);
            list.Add(this.StainExtraCocoa);
            list.Add(this.StainExtraFruit);
            list.Add(this.StainExtraGrass);
            list.Add(this.StainExtraSweat);
            list.Add(this.StainExtraUrine);
            list.Add(this.StainExtraCoffee);
            list.Add(this.StainExtraMakeup);
            list.Add(this.StainExtraKetchup);
            list.Add(this.StainExtraRedwine);
            list.Add(this.StainExtraLipStick);
            list.Add(this.StainExtraSandSoil);
            list.Add(this.StainExtraChocolate);
            list.Add(this.StainExtraOilGrease);
            list.Add(this.StainExtraUniversal);
            list.Add(this.StainExtraVegetable);
            list.Add(this.StainExtraMayonnaise);
            list.Add(this.StainExtraCollarSoiling);
            list.Add(this.StainExtraFruitVegetableJuice);
            // ToList materializes the sorted sequence, so the sort runs once here and callers get
            // an independent list they can add to or reorder without touching the machine.
            return list.OrderBy(x => x.LocalizationKey).ToList();
        }

        public DomainProperty<bool> ExtraQuick { get; set; }

        public DomainProperty<bool> ExtraSingleWash { get; set; }

        public DomainProperty<bool> ExtraWaterPlus { get; set; }

        public DomainProperty<bool> ExtraRinsingPlus { get; set; }

        public DomainProperty<bool> ExtraPreWash { get; set; }

        public DomainProperty<bool> ExtraPreRinse { get; set; }

        public DomainProperty<bool> ExtraSoaking { get; set; }

        public DomainProperty<bool> ExtraRinseStop { get; set; }

        public DomainProperty<bool> ExtraExtraQuiet { get; set; }

        public DomainProperty<bool> ExtraSteamSmoothing { get; set; }

        public DomainProperty<bool> ExtraGentle { get; set; }

        public DomainProperty<bool> ExtraMicrofibre { get; set; }

        public DomainProperty<bool> ExtraAllergoWash { get; set; }

        public DomainProperty<bool> ExtraEco { get; set; }

        public DomainProperty<bool> ExtraIntensive { get; set; }

        public DomainProperty<bool> ExtraSingleDry { get; set; }

        public DomainProperty<bool> ExtraStarchStop { get; set; }

        /// <summary>
        /// Returns a new list of 13 of the 17 Extra wrappers in a fixed order, with no sorting;
        /// ExtraPreRinse, ExtraMicrofibre, ExtraSingleDry and ExtraStarchStop are not in it, so
        /// code working only from this list never sees them.
        /// </summary>
        public List<DomainProperty<bool>> GetProgramExtras()
        {
            var list = new List<DomainProperty<bool>>();
            list.Add(this.ExtraIntensive);
            list.Add(this.ExtraEco);
            list.Add(this.ExtraGentle);
            list.Add(this.ExtraExtraQuiet);
            list.Add(this.ExtraAllergoWash);
            list.Add(this.ExtraSoaking);
            list.Add(this.ExtraQuick);
            list.Add(this.ExtraRinseStop);
            list.Add(this.ExtraPreWash);
            list.Add(this.ExtraWaterPlus);
            list.Add(this.ExtraSingleWash);
            list.Add(this.ExtraRinsingPlus);
            list.Add(this.ExtraSteamSmoothing);
            // The list is built fresh on each call, so adding or removing items in the result does
            // not change which extras the machine has.
            return list;
        }

        /// <summary>
        /// Every wrapper set here ends up not writable and not visible: the stain extras and
        /// DelayedStart pass (false, false) explicitly, and the rest use parameterless constructors
        /// that chain to the same values.
        /// </summary>
        public BaseWashingMachine()
        {
            // These are two separate instances, so changes to one container's wrappers never show
            // up in the other.
            this.ContainerOne = new TwinDosContainer();
            this.ContainerTwo = new TwinDosContainer();
            this.DelayedStart = new DomainProperty<UInt64?>(false, false);
            this.StainExtraEgg = new DomainProperty<bool>(false, false);
            this.StainExtraFatDrop = new DomainProperty<bool>(false, false);
            this.StainExtraTea = new DomainProperty<bool>(false, false);
            this.StainExtraCola = new DomainProperty<bool>(false, false);
            this.StainExtraBlood = new DomainProperty<bool>(false, false);
            this.StainExtraCocoa = new DomainProperty<bool>(false, false);
            this.StainExtraFruit = new DomainProperty<bool>(false, false);
            this.StainExtraGrass = new DomainProperty<bool>(false, false);
            this.StainExtraSweat = new DomainProperty<bool>(false, false);
            this.StainExtraUrine = new DomainProperty<bool>(false, false);
            this.StainExtraCoffee = new DomainProperty<bool>(false, false);
            this.StainExtraMakeup = new DomainProperty<bool>(false, false);
            this.StainExtraKetchup = new DomainProperty<bool>(false, false);
            this.StainExtraRedwine = new DomainProperty<bool>(false, false);
            this.StainExtraLipStick = new DomainProperty<bool>(false, false);
            this.StainExtraSandSoil = new DomainProperty<bool>(false, false);
            this.StainExtraChocolate = new DomainProperty<bool>(false, false);
            this.StainExtraOilGrease = new DomainProperty<bool>(false, false);
            this.StainExtraUniversal = new DomainProperty<bool>(false, false);
            this.StainExtraVegetable = new DomainProperty<bool>(false, false);
            this.StainExtraMayonnaise = new DomainProperty<bool>(false, false);
            this.StainExtraCollarSoiling = new DomainProperty<bool>(false, false);
            this.StainExtraFruitVegetableJuice = new DomainProperty<bool>(false, false);
            this.ExtraIntensive = new DomainProperty<bool>();
            this.ExtraEco = new DomainProperty<bool>();
            this.ExtraGentle = new DomainProperty<bool>();
            this.ExtraExtraQuiet = new DomainProperty<bool>();
            this.ExtraAllergoWash = new DomainProperty<bool>();
            this.ExtraSoaking = new DomainProperty<bool>();
            this.ExtraQuick = new DomainProperty<bool>();
            this.ExtraRinseStop = new DomainProperty<bool>();
            this.ExtraPreWash = new DomainProperty<bool>();
            this.ExtraPreRinse = new DomainProperty<bool>();
            this.ExtraWaterPlus = new DomainProperty<bool>();
            this.ExtraSingleWash = new DomainProperty<bool>();
            this.ExtraRinsingPlus = new DomainProperty<bool>();
            this.ExtraSteamSmoothing = new DomainProperty<bool>();
            this.ExtraMicrofibre = new DomainProperty<bool>();
            this.ExtraSingleDry = new DomainProperty<bool>();
            this.ExtraStarchStop = new DomainProperty<bool>();
            EcoFeedbackWaterForeCast = new DomainProperty<int>();
            EcoFeedbackEnergyForeCast = new DomainProperty<int>();
            MaxLoad = new DomainProperty<int>();

            Programm = new DomainPropertyEnum<int>();
            SpinningSpeed = new DomainProperty<int>();
            Temperature = new DomainProperty<int>();




        }







    }
}
