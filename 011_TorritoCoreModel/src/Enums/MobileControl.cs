/*
 * A byte-sized on/off switch for mobile control, stored as 0 or 1.
 */
namespace Torrito.Core.Model.Enums
{
    public enum MobileControl : byte
    {
        Disabled = 0x00,
        Enabled = 0x01
    }
}
