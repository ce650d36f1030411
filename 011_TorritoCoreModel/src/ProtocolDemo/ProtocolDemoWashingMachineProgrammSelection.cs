/*
 * Washing machine program selection for a protocol demo. It adds five int properties as public
 * fields, plus an enum of program assistant textile choices. Both constructors create the five
 * properties with both flags false. The copying constructor first lets the base constructor take
 * over the given selection, then creates these five properties anew instead of reading them from
 * the source.
 */
using Torrito.Core.Model.Enums;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Exceptions;
using Torrito.Core.Model.ProgrammSelection;

namespace Torrito.Core.Model.ProtocolDemo
{
    /// <summary>
    /// Extension of the washing machine programm selection class with the values of the washing machine protocol demo test.
    /// </summary>
    public class ProtocolDemoWashingMachineProgrammSelection : WashingMachineProgrammSelection
    {
        /// <summary>
        /// Public fields rather than properties, so code that looks only at properties will not see
        /// them.
        /// </summary>
        public DomainProperty<int> PreparationSpinLevel;
        public DomainProperty<int> MasterCare;
        public DomainProperty<int> Spinduration;
        public DomainProperty<int> ProgrammAssistant;
        public DomainProperty<int> DelayedStartMode;

        /// <summary>
        /// Each value other than NoAssist is a single bit.
        /// </summary>
        public enum Dop2Assistant
        {
            /// <summary>
            /// NoAssist is zero, the value when no bit is set. The other values can be combined
            /// with bitwise OR, for example Swimwear | Denim = 0x1 | 0x100 = 0x101.
            /// </summary>
            NoAssist = 0x0,
            Swimwear = 0x1,
            Bathrobes = 0x2,
            Bed_Linen = 0x4,
            Bas_Lingerie = 0x8,
            Blouses = 0x10,
            Fleece_Jackets = 0x20,
            Curtains = 0x40,
            HandTowels = 0x80,
            Denim = 0x100,
            Shirts = 0x200,
            Outerwear = 0x400,
            Pullovers = 0x800,
            Nightwear = 0x1000,
            Socks = 0x2000,
            Sportwear = 0x4000,
            Trousers = 0x8000,
            Table_Linen = 0x10000,
            T_Shirt = 0x20000,
            Underwear = 0x40000,
        }

        public ProtocolDemoWashingMachineProgrammSelection()
        {
            PreparationSpinLevel = new DomainProperty<int>(false, false);
            MasterCare = new DomainProperty<int>(false, false);
            Spinduration = new DomainProperty<int>(false, false);
            ProgrammAssistant = new DomainProperty<int>(false, false);
            DelayedStartMode = new DomainProperty<int>(false, false);
        }

        /// <summary>
        /// Creates the five added properties without flags set after the base copy constructor runs.
        /// </summary>
        public ProtocolDemoWashingMachineProgrammSelection(WashingMachineProgrammSelection washingMachineProgrammSelection)
            : base(washingMachineProgrammSelection)
        {
            // These assignments run after the base copy constructor, so each of the five starts
            // fresh whatever the source object held.
            PreparationSpinLevel = new DomainProperty<int>(false, false);
            MasterCare = new DomainProperty<int>(false, false);
            Spinduration = new DomainProperty<int>(false, false);
            ProgrammAssistant = new DomainProperty<int>(false, false);
            DelayedStartMode = new DomainProperty<int>(false, false);
        }
    }
}
