/*
 * Bit flags that can be combined with bitwise OR to mark what a device supports.
 */
namespace Torrito.Core.Model.Enums
{
    [System.Flags]
    public enum XKMSupportEnum
    {
        None        = 0x00000000,
        WirelessLAN = 0x00000001,
        LAN         = 0x00000002,
        ZigBee      = 0x00000004,
        Reserved    = 0x00000008,
        /// <summary>
        /// Unknown sets bits 0 through 30, so HasFlag on an Unknown value reports every other flag
        /// as set.
        /// </summary>
        Unknown = 0x7FFFFFFF,
        /// <summary>
        /// Capability bits continue from 0x10, after the connection bits.
        /// </summary>
        SupportsWaitingTimes = 0x00000010,
        SupportsCurrentEnergyConsumption = 0x00000020,
        SupportsNutrientChoice = 0x00000040
    }
}
