/*
 * Array of Dop2_U64 elements, built from ulong values or from a payload of a two-byte count
 * followed by eight bytes per element.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AU64 : Dop2Array<Dop2_U64>, IDop2Collection
    {
        public Dop2_AU64(ushort id, ulong[] data)
            : base(id, 27, ConvertToDop2Attribute(data), (ushort)data.Length, 8)
        { }

        public Dop2_AU64(ushort id, byte[] data)
            : this(id, convert(data))
        { }

        private static ulong[] convert(byte[] data)
        {
            // A 20-byte payload leaves 18 bytes after the header, so at most 2 elements are read;
            // a payload under 2 bytes gives none.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), (data.Length - 2) / 8);
            var result = new ulong[count];

            for (int i = 0; i < result.Length; i++)
            {
                // Element i starts at offset 2 + 8·i, just after the header: 2, 10, 18 and so on.
                result[i] = data.ReadEightBytes(2 + (8 * i));
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            // The list is new but holds the array's own element objects.
            foreach (var dop2U64 in this.DataArray)
            {
                result.Add(dop2U64);
            }
            return result;
        }

        public List<ulong> GetData()
        {
            var result = new List<ulong>();

            foreach (Dop2_U64 dop2U64 in DataArray)
            {
                result.Add(dop2U64.GetData());
            }            

            return result;
        }
    }
}
