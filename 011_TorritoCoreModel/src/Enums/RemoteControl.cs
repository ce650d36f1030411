/*
 * Byte-sized remote control states, each given an explicit byte value.
 */
namespace Torrito.Core.Model.Enums
{
    public enum RemoteControl : byte
    {
        Disabled = 0,
        EnabledButNotPossible = 0x07,
        DisabledButLocalControl = 0x08,
        FullRemoteControl = 0x0F
    }
}
