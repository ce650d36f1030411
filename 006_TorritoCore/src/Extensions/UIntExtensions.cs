using System.Linq;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Bit helpers for uint.
    /// </summary>
    public static class UIntExtensions
    {
        /// <summary>
        /// Returns true if bit in bitmask is set by index parameter and false otherwise. The bit index are indexed from right to left starting by 1.
        /// Left          Right
        /// ----------
        /// | 100100 |    etc.: 100100.IsBitSet(2) will evaluate to false, 100100.IsBitSet(3) will evaluate to true.
        /// </summary>
        /// <param name="bitmask">The bitwise mask to extend.</param>
        /// <param name="bitIndex">The bit index from right to left to check.</param>
        /// <returns>If bit is set by index.</returns>
        public static bool IsBitSet(this uint bitmask, int bitIndex)
        {
            // bitIndex is 1-based. A bitIndex of 0 or above 32 wraps the shift count, because C#
            // masks int shift counts to five bits.
            return ((bitmask & (1 << (bitIndex - 1))) != 0);
        }

        /// <summary>
        /// Flip input of type uint.
        /// e.g. 0x12345678 -> 0x78563412
        /// </summary>
        public static uint FlipBytes(this uint input)
        {
            // This reverses byte order regardless of platform endianness.
            return System.BitConverter.ToUInt32(System.BitConverter.GetBytes(input).Reverse().ToArray(), 0);
        }
    }
}
