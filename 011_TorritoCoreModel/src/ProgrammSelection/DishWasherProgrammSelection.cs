/*
 * Holds a dishwasher's current program choice on top of BaseProgrammSelection<long>. It covers a
 * start mode, a start-clicked flag, boolean extras, a tab count, EcoStart, SmartStart and the
 * ProjectIdTemperatureMapping dictionary. The constructor assigns every reference property
 * declared here, so none of them is null on a fresh instance, and StartOption begins as Normal.
 */
namespace Torrito.Core.Model.ProgrammSelection
{
    using System.Collections.Generic;

    using Torrito.Core.Model.Devices;


    /// <summary>
    /// Class representing the current programm selection/settings in the device.
    /// </summary>
    public class DishWasherProgrammSelection : BaseProgrammSelection<long>
    {

        public DishWasherStartOptions StartOption { get; set; }
        public bool StartClicked { get; set; }

        public DomainProperty<bool> ExtraQuick { get; set; }

        public DomainProperty<bool> ExtraEco { get; set; }

        public DomainProperty<bool> ExtraDry { get; set; }

        public DomainProperty<bool> ExtraSoak { get; set; }

        public DomainProperty<bool> ExtraPrewash { get; set; }

        public DomainProperty<bool> ExtraDryPlus { get; set; }

        public DomainProperty<bool> ExtraIntensiveLowerRack { get; set; }

        public DomainProperty<int> TabCount { get; set; }

        public DomainProperty<bool> EcoStart { get; set; }

        public DomainProperty<bool> SmartStart { get; set; }

        public Dictionary<int, int> ProjectIdTemperatureMapping { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DishWasherProgrammSelection" /> class.
        /// Sets up the domain properties.
        /// </summary>
        public DishWasherProgrammSelection()
        {
            // Six extras are built as DomainPropertyEnum<bool>, while ExtraDryPlus and TabCount
            // use plain DomainProperty with the same two false arguments. The DomainProperty<bool>
            // property type accepts both kinds.
            ExtraQuick = new DomainPropertyEnum<bool>(false, false);
            ExtraEco = new DomainPropertyEnum<bool>(false, false);
            ExtraDry = new DomainPropertyEnum<bool>(false, false);
            ExtraIntensiveLowerRack = new DomainPropertyEnum<bool>(false, false);
            ExtraSoak = new DomainPropertyEnum<bool>(false, false);
            ExtraPrewash = new DomainPropertyEnum<bool>(false, false);
            ExtraDryPlus = new DomainProperty<bool>(false, false);
            TabCount = new DomainProperty<int>(false, false);
            // It starts empty rather than null, so code can add to it or look up in it straight
            // away.
            ProjectIdTemperatureMapping = new Dictionary<int, int>();
            // EcoStart and SmartStart use the parameterless constructor, not the (false, false)
            // form the other properties get.
            EcoStart = new DomainProperty<bool>();
            SmartStart = new DomainProperty<bool>();

            StartOption = DishWasherStartOptions.Normal;
        }
    }
}
