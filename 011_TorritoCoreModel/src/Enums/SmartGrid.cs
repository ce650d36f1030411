/*
 * A byte-sized smart grid state; NaN follows Enabled and so equals 2.
 */
namespace Torrito.Core.Model.Enums
{
    public enum SmartGrid : byte
    {
        Disabled = 0x00,
        Enabled = 0x01,
        NaN
    }
}
