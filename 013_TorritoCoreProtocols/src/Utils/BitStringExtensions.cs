namespace Torrito.Core.Protocols.Utils
{
    /// <summary>
    /// Bit strings of DOP2 byte arrays (the byte readers are 012's ByteReader.ByteReaderExtensions).
    /// </summary>
    public static class BitStringExtensions
    {
        /// <summary>
        /// Spells the bytes as '0'/'1' characters, one a bit: character i is bit i % 8 of byte i / 8
        /// (counted from the last byte instead when useLittleEndian is false).
        /// </summary>
        public static string TransformToBits(this byte[] data, bool useLittleEndian)
        {
            var bits = new char[data.Length * 8];
            for (var i = 0; i < bits.Length; i++)
            {
                var b = data[useLittleEndian ? i / 8 : data.Length - 1 - i / 8];
                bits[i] = ((b >> (i % 8)) & 1) == 1 ? '1' : '0';
            }
            return new string(bits);
        }
    }
}
