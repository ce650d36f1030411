/*
 * Array of Dop2_S64 elements, built from long values or from a payload of a two-byte count
 * followed by eight bytes per element.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AS64 : Dop2Array<Dop2_S64>, IDop2Collection
    {
        public Dop2_AS64(ushort id, long[] data)
            : base(id, 28, ConvertToDop2Attribute(data), (ushort)data.Length, 8)
        { }

        public Dop2_AS64(ushort id, byte[] data)
            : this(id, convert(data))
        { }

        private static long[] convert(byte[] data)
        {
            // The header count is capped at whole 8-byte elements: 26 bytes leave 24 after the
            // header, which is room for 3.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), (data.Length - 2) / 8);
            var result = new long[count];

            for (int i = 0; i < result.Length; i++)
            {
                // In an unchecked context, the unsigned read is reinterpreted as long, so values
                // at or above 2^63 come out negative; for example, 0xFFFFFFFFFFFFFFFF becomes -1.
                result[i] = (long)data.ReadEightBytes(2 + (8 * i));
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            // The list is new but holds the array's own element objects.
            foreach (var dop2S64 in this.DataArray)
            {
                result.Add(dop2S64);
            }
            return result;
        }

        public List<long> GetData()
        {
            var result = new List<long>();

            foreach (Dop2_S64 dop2S64 in DataArray)
            {
                result.Add(dop2S64.GetData());
            }            

            return result;
        }
    }
}
