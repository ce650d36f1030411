/*
 * Array of Dop2_E16 elements, built from ushort values or from a payload of a two-byte count
 * followed by two bytes per element. Convert decodes that payload, and the values go to the base
 * through ConvertToDop2Attribute.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AE16 : Dop2Array<Dop2_E16>, IDop2Collection
    {
        public Dop2_AE16(ushort id, ushort[] data)
            : base(id, 23, ConvertToDop2Attribute(data), (ushort)data.Length, 2)
        { }

        public Dop2_AE16(ushort id, byte[] data)
            : this(id, Convert(data))
        { }

        private static ushort[] Convert(byte[] data)
        {
            // The header count is capped at the whole pairs present: 7 bytes hold the header and 2
            // full pairs with one byte left over, so a header of 4 gives 2 elements.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), (data.Length - 2) / 2);
            var result = new ushort[count];

            for (int i = 0; i < result.Length; i++)
            {
                var toConvert = new byte[2];
                Array.Copy(data, 2 + (2 * i), toConvert, 0, 2);
                // Each pair is reversed before ReadTwoBytes, so that method sees the two bytes in
                // the opposite order from the payload.
                Array.Reverse(toConvert);
                result[i] = toConvert.ReadTwoBytes(0);
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            foreach (var dop2E16 in this.DataArray)
            {
                result.Add(dop2E16);
            }
            return result;
        }

        public List<ushort> GetData()
        {
            var result = new List<ushort>();

            foreach (Dop2_E16 dop2E16 in DataArray)
            {
                result.Add(dop2E16.GetData());
            }            

            return result;
        }
    }
}
