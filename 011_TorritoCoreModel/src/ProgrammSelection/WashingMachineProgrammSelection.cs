using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Devices;
using static Torrito.Core.Model.Devices.ProtocolWashingMachine;


namespace Torrito.Core.Model.ProgrammSelection
{
    /// <summary>
    /// Class representing the current programm selection/settings in the device.
    /// </summary>
    public class WashingMachineProgrammSelection : BaseProgrammSelection<long>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WashingMachineProgrammSelection" /> class.
        /// Sets up the domain properties.
        /// </summary>
        public WashingMachineProgrammSelection()
        {
            // Programm is the only property built with the parameterless constructor. Every option
            // below is created with the explicit (false, false) arguments, and enums also with a
            // default of 0.
            Programm = new DomainPropertyEnum<long>();
            // The enum options start at 0 until a program or the appliance supplies values. The
            // shown code never gives 0 a meaning beyond being the start value.
            SpinningSpeed = new DomainPropertyEnum<SpinningSpeed>(false, false, 0);
            Temperature = new DomainPropertyEnum<Temperature>(false, false, 0);
            TemperatureInfo = new DomainPropertyEnum<TemperatureInfo>(false, false, 0);

            // Both TwinDos containers are always created, so callers can read ContainerOne and
            // ContainerTwo without a null check, even on machines without TwinDos.
            ContainerOne = new TwinDosContainer();
            ContainerTwo = new TwinDosContainer();

            // Soiling and CapType are enums keyed by long, not by a named enum type. Their allowed
            // values come from outside this class.
            Soiling = new DomainPropertyEnum<long>(false, false, 0);

            // Every boolean option starts as DomainProperty<bool>(false, false). A fresh selection
            // therefore has every extra switched off until it is filled from the appliance or the
            // user.
            SingleWash = new DomainProperty<bool>(false, false);
            ExtreGentle = new DomainProperty<bool>(false, false);
            Intensive = new DomainProperty<bool>(false, false);
            Eco = new DomainProperty<bool>(false, false);
            ExtraQuiet = new DomainProperty<bool>(false, false);
            AllergoWash = new DomainProperty<bool>(false, false);
            Soaking = new DomainProperty<bool>(false, false);
            ExtraQuick = new DomainProperty<bool>(false, false);
            RinseHold = new DomainProperty<bool>(false, false);
            PreWash = new DomainProperty<bool>(false, false);
            WaterPlus = new DomainProperty<bool>(false, false);
            RinsingPlus = new DomainProperty<bool>(false, false);
            SteamSmoothing = new DomainProperty<bool>(false, false);
            PreRinse = new DomainProperty<bool>(false, false);
            Microfibre = new DomainProperty<bool>(false, false);

            CapType = new DomainPropertyEnum<long>(false, false, 0);

            // The stain options are independent flags here. Nothing in this class stops several of
            // them being set at once.
            StainsUniversal = new DomainProperty<bool>(false, false);
            StainsBlood = new DomainProperty<bool>(false, false);
            StainsCola = new DomainProperty<bool>(false, false);
            StainsEgg = new DomainProperty<bool>(false, false);
            StainsFat = new DomainProperty<bool>(false, false);
            StainsJuice = new DomainProperty<bool>(false, false);
            StainsVegetables = new DomainProperty<bool>(false, false);
            StainsGrass = new DomainProperty<bool>(false, false);
            StainsCoffee = new DomainProperty<bool>(false, false);
            StainsCocoa = new DomainProperty<bool>(false, false);
            StainsKetchup = new DomainProperty<bool>(false, false);
            StainsCollarSoiling = new DomainProperty<bool>(false, false);
            StainsLipStick = new DomainProperty<bool>(false, false);
            StainsMakeUp = new DomainProperty<bool>(false, false);
            StainsMayo = new DomainProperty<bool>(false, false);
            StainsFruit = new DomainProperty<bool>(false, false);
            StainsOilGrease = new DomainProperty<bool>(false, false);
            StainsRedWine = new DomainProperty<bool>(false, false);
            StainsSandSoil = new DomainProperty<bool>(false, false);
            StainsChocolate = new DomainProperty<bool>(false, false);
            StainsSweat = new DomainProperty<bool>(false, false);
            StainsTea = new DomainProperty<bool>(false, false);
            StainsUrine = new DomainProperty<bool>(false, false);

            // MasterCare uses the two-argument enum constructor, unlike the other enum options,
            // which also pass a default of 0.
            MasterCare = new DomainPropertyEnum<MasterCareOption>(false, false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WashingMachineProgrammSelection" /> class.
        /// Using the copy constructor technique
        /// </summary>
        /// <param name="washingMachineProgrammSelection">The initial values for the new instance/copy.</param>
        public WashingMachineProgrammSelection(WashingMachineProgrammSelection washingMachineProgrammSelection)
        {
            // Each property is taken over by assignment from the source selection. If the property
            // types are reference types, the new selection and the source share the same property
            // objects, and a change made through one is seen through the other.
            Programm = washingMachineProgrammSelection.Programm;
            SpinningSpeed = washingMachineProgrammSelection.SpinningSpeed;
            Temperature = washingMachineProgrammSelection.Temperature;
            TemperatureInfo = washingMachineProgrammSelection.TemperatureInfo;

            // The containers are assigned the same way as the other properties, not built fresh as
            // in the default constructor.
            ContainerOne = washingMachineProgrammSelection.ContainerOne;
            ContainerTwo = washingMachineProgrammSelection.ContainerTwo;

            MasterCare = washingMachineProgrammSelection.MasterCare;
            Soiling = washingMachineProgrammSelection.Soiling;
            SingleWash = washingMachineProgrammSelection.SingleWash;
            ExtreGentle = washingMachineProgrammSelection.ExtreGentle;
            Intensive = washingMachineProgrammSelection.Intensive;
            Eco = washingMachineProgrammSelection.Eco;
            ExtraQuiet = washingMachineProgrammSelection.ExtraQuiet;
            AllergoWash = washingMachineProgrammSelection.AllergoWash;
            Soaking = washingMachineProgrammSelection.Soaking;

            ExtraQuick = washingMachineProgrammSelection.ExtraQuick;
            RinseHold = washingMachineProgrammSelection.RinseHold;
            PreWash = washingMachineProgrammSelection.PreWash;
            WaterPlus = washingMachineProgrammSelection.WaterPlus;
            RinsingPlus = washingMachineProgrammSelection.RinsingPlus;
            SteamSmoothing = washingMachineProgrammSelection.SteamSmoothing;
            PreRinse = washingMachineProgrammSelection.PreRinse;
            Microfibre = washingMachineProgrammSelection.Microfibre;

            CapType = washingMachineProgrammSelection.CapType;

            StainsUniversal = washingMachineProgrammSelection.StainsUniversal;
            StainsBlood = washingMachineProgrammSelection.StainsBlood;
            StainsCola = washingMachineProgrammSelection.StainsCola;
            StainsEgg = washingMachineProgrammSelection.StainsEgg;
            StainsFat = washingMachineProgrammSelection.StainsFat;
            StainsJuice = washingMachineProgrammSelection.StainsJuice;
            StainsVegetables = washingMachineProgrammSelection.StainsVegetables;
            StainsGrass = washingMachineProgrammSelection.StainsGrass;
            StainsCoffee = washingMachineProgrammSelection.StainsCoffee;
            StainsCocoa = washingMachineProgrammSelection.StainsCocoa;
            StainsKetchup = washingMachineProgrammSelection.StainsKetchup;
            StainsCollarSoiling = washingMachineProgrammSelection.StainsCollarSoiling;
            StainsLipStick = washingMachineProgrammSelection.StainsLipStick;
            StainsMakeUp = washingMachineProgrammSelection.StainsMakeUp;
            StainsMayo = washingMachineProgrammSelection.StainsMayo;
            StainsFruit = washingMachineProgrammSelection.StainsFruit;
            StainsOilGrease = washingMachineProgrammSelection.StainsOilGrease;
            StainsRedWine = washingMachineProgrammSelection.StainsRedWine;
            StainsSandSoil = washingMachineProgrammSelection.StainsSandSoil;
            StainsChocolate = washingMachineProgrammSelection.StainsChocolate;
            StainsSweat = washingMachineProgrammSelection.StainsSweat;
            StainsTea = washingMachineProgrammSelection.StainsTea;
            StainsUrine = washingMachineProgrammSelection.StainsUrine;
            // Interactions is taken from the source here but is never set in the default
            // constructor. It keeps whatever value the base class gives it.
            Interactions = washingMachineProgrammSelection.Interactions;
        }

        /// <summary>
        /// Gets or sets the master care.
        /// </summary>
        /// <value>
        /// The master care.
        /// </value>
        public DomainPropertyEnum<MasterCareOption> MasterCare { get; set; }

        /// <summary>
        /// Gets or sets the spinning speed.
        /// </summary>
        /// <value>
        /// The spinning speed.
        /// </value>
        public DomainPropertyEnum<SpinningSpeed> SpinningSpeed { get; set; }

        /// <summary>
        /// Gets or sets the temperature.
        /// </summary>
        /// <value>
        /// The temperature.
        /// </value>
        public DomainPropertyEnum<Temperature> Temperature { get; set; }

        /// <summary>
        /// Gets or sets the temperature info.
        /// </summary>
        /// <value>
        /// The temperature info.
        /// </value>
        public DomainPropertyEnum<TemperatureInfo> TemperatureInfo { get; set; }

        /// <summary>Gets or sets the soiling.</summary>
        /// <value>The soiling.</value>
        public DomainPropertyEnum<long> Soiling { get; set; }

        /// <summary>Gets or sets the cap type.</summary>
        /// <value>The cap type.</value>
        public DomainPropertyEnum<long> CapType { get; set; }

        /// <summary>Gets or sets the intensive.</summary>
        /// <value>The intensive.</value>
        public DomainProperty<bool> Intensive { get; set; }

        /// <summary>Gets or sets the eco.</summary>
        /// <value>The eco.</value>
        public DomainProperty<bool> Eco { get; set; }

        /// <summary>Gets or sets the extre gentle.</summary>
        /// <value>The extre gentle.</value>
        public DomainProperty<bool> ExtreGentle { get; set; }

        /// <summary>Gets or sets the extra quiet.</summary>
        /// <value>The extra quiet.</value>
        public DomainProperty<bool> ExtraQuiet { get; set; }

        /// <summary>Gets or sets the allergo wash.</summary>
        /// <value>The allergo wash.</value>
        public DomainProperty<bool> AllergoWash { get; set; }

        /// <summary>Gets or sets the soaking.</summary>
        /// <value>The soaking.</value>
        public DomainProperty<bool> Soaking { get; set; }

        /// <summary>Gets or sets the extra quick.</summary>
        /// <value>The extra quick.</value>
        public DomainProperty<bool> ExtraQuick { get; set; }

        /// <summary>Gets or sets the rinse hold.</summary>
        /// <value>The rinse hold.</value>
        public DomainProperty<bool> RinseHold { get; set; }

        /// <summary>Gets or sets the pre wash.</summary>
        /// <value>The pre wash.</value>
        public DomainProperty<bool> PreWash { get; set; }

        /// <summary>Gets or sets the water plus.</summary>
        /// <value>The water plus.</value>
        public DomainProperty<bool> WaterPlus { get; set; }

        /// <summary>Gets or sets the rinsing plus.</summary>
        /// <value>The rinsing plus.</value>
        public DomainProperty<bool> RinsingPlus { get; set; }

        /// <summary>Gets or sets the steam smoothing.</summary>
        /// <value>The steam smoothing.</value>
        public DomainProperty<bool> SteamSmoothing { get; set; }

        /// <summary>Gets or sets the pre rinse.</summary>
        /// <value>The pre rinse.</value>
        public DomainProperty<bool> PreRinse { get; set; }

        /// <summary>Gets or sets the microfibre.</summary>
        /// <value>The microfibre.</value>
        public DomainProperty<bool> Microfibre { get; set; }

        /// <summary>Gets or sets the first container.</summary>
        /// <value>The first container.</value>
        public TwinDosContainer ContainerOne { get; set; }

        /// <summary>Gets or sets the second container.</summary>
        /// <value>The second container.</value>
        public TwinDosContainer ContainerTwo { get; set; }

        /// <summary>Gets or sets the single wash.</summary>
        /// <value>The single wash.</value>
        public DomainProperty<bool> SingleWash { get; set; }

        /// <summary>Gets or sets the stains universal.</summary>
        /// <value>The stains universal.</value>
        public DomainProperty<bool> StainsUniversal { get; set; }

        /// <summary>Gets or sets the blood.</summary>
        /// <value>The blood.</value>
        public DomainProperty<bool> StainsBlood { get; set; }

        /// <summary>Gets or sets the cola.</summary>
        /// <value>The cola.</value>
        public DomainProperty<bool> StainsCola { get; set; }

        /// <summary>Gets or sets the egg.</summary>
        /// <value>The egg.</value>
        public DomainProperty<bool> StainsEgg { get; set; }

        /// <summary>Gets or sets the fat.</summary>
        /// <value>The fat.</value>
        public DomainProperty<bool> StainsFat { get; set; }

        /// <summary>Gets or sets the juice.</summary>
        /// <value>The juice.</value>
        public DomainProperty<bool> StainsJuice { get; set; }

        /// <summary>Gets or sets the vegetables.</summary>
        /// <value>The vegetables.</value>
        public DomainProperty<bool> StainsVegetables { get; set; }

        /// <summary>Gets or sets the grass.</summary>
        /// <value>The grass.</value>
        public DomainProperty<bool> StainsGrass { get; set; }

        /// <summary>Gets or sets the coffee.</summary>
        /// <value>The coffee.</value>
        public DomainProperty<bool> StainsCoffee { get; set; }

        /// <summary>Gets or sets the cocoa.</summary>
        /// <value>The cocoa.</value>
        public DomainProperty<bool> StainsCocoa { get; set; }

        /// <summary>Gets or sets the ketchup.</summary>
        /// <value>The ketchup.</value>
        public DomainProperty<bool> StainsKetchup { get; set; }

        /// <summary>Gets or sets the stains collar soiling.</summary>
        /// <value>The stains collar soiling.</value>
        public DomainProperty<bool> StainsCollarSoiling { get; set; }

        /// <summary>Gets or sets the lip stick.</summary>
        /// <value>The lip stick.</value>
        public DomainProperty<bool> StainsLipStick { get; set; }

        /// <summary>Gets or sets the make up.</summary>
        /// <value>The make up.</value>
        public DomainProperty<bool> StainsMakeUp { get; set; }

        /// <summary>Gets or sets the mayo.</summary>
        /// <value>The mayo.</value>
        public DomainProperty<bool> StainsMayo { get; set; }

        /// <summary>Gets or sets the fruit.</summary>
        /// <value>The fruit.</value>
        public DomainProperty<bool> StainsFruit { get; set; }

        /// <summary>Gets or sets the oil grease.</summary>
        /// <value>The oil grease.</value>
        public DomainProperty<bool> StainsOilGrease { get; set; }

        /// <summary>Gets or sets the red wine.</summary>
        /// <value>The red wine.</value>
        public DomainProperty<bool> StainsRedWine { get; set; }

        /// <summary>Gets or sets the sand soil.</summary>
        /// <value>The sand soil.</value>
        public DomainProperty<bool> StainsSandSoil { get; set; }

        /// <summary>Gets or sets the chocolate.</summary>
        /// <value>The chocolate.</value>
        public DomainProperty<bool> StainsChocolate { get; set; }

        /// <summary>Gets or sets the sweat.</summary>
        /// <value>The sweat.</value>
        public DomainProperty<bool> StainsSweat { get; set; }

        /// <summary>Gets or sets the tea.</summary>
        /// <value>The tea.</value>
        public DomainProperty<bool> StainsTea { get; set; }

        /// <summary>Gets or sets the urine.</summary>
        /// <value>The urine.</value>
        public DomainProperty<bool> StainsUrine { get; set; }

        /// <summary>
        /// FillingLevelSet is a plain flag, not a domain property. It is not assigned in the copy
        /// constructor, so a copy starts with false.
        /// </summary>
        public bool FillingLevelSet { get; set; }
    }
}
