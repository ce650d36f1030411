/*
 * Declares bit-flag enums, marked with Flags, whose members are distinct powers of two, so several
 * can be combined by bitwise OR into one integer and tested one by one with bitwise AND.
 */
using System;

namespace Torrito.Core.Dop2
{
    namespace ManualConstants
    {

        /// <summary>
        /// Modes combine by OR: Relative | Absolute_SmartStart gives 1 + 8 = 9, and Off is zero, so
        /// it adds no bit.
        /// </summary>
        [Flags]
        public enum Dop2DelayedStartMode { Off = 0, Relative = 1, Absolute_start = 2, Absolute_end = 4, Absolute_SmartStart = 8, Absolute_EcoStart = 16, Relative_SmartStart = 32 }
    
        [Flags]
        public enum Dop2StainConstant
        {
            /// <summary>
            /// Zero stands for the empty combination, so HasFlag(NoStain) is true for any value.
            /// </summary>
            NoStain = 0,
            Blood = 1,
            Cola = 2,
            Egg = 4,
            Fat = 8,
            Fruit_Vegetable_Juice = 16,
            Vegetable = 32,
            Grass = 64,
            Coffee = 128,
            Cocoa = 256,
            Ketchup = 512,
            Collar_Soiling = 1024,
            Lipstick = 2048,
            MakeUp = 4096,
            Mayonnaise = 8192,
            Fruit = 16384,
            Oil_Grease = 32768,
            Redwine = 65536,
            Sand_Soil = 131072,
            Chocolate = 262144,
            Sweat = 524288,
            Tea = 1048576,
            Urine = 2097152,
            Universal = 4194304
        }

        [Flags]
        public enum Dop2AssistantBits
        {
            /// <summary>
            /// For example, Denim | Shirts gives 256 + 512 = 768.
            /// </summary>
            NoAssist = 0,
            Swimwear = 1,
            Bathrobes = 2,
            Bed_Linen = 4,
            Bas_Lingerie = 8,
            Blouses = 16,
            Fleece_Jackets = 32,
            Curtains = 64,
            HandTowels = 128,
            Denim = 256,
            Shirts = 512,
            Outerwear = 1024,
            Pullovers = 2048,
            Nightwear = 4096,
            Socks = 8192,
            Sportwear = 16384,
            Trousers = 32768,
            Table_Linen = 65536,
            T_Shirt = 131072,
            Underwear = 262144
        }
    }
}
