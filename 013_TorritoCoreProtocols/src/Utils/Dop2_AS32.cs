/*
 * Array of Dop2_S32 elements, built from int values or from a payload of a two-byte count followed
 * by four bytes per element.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AS32 : Dop2Array<Dop2_S32>, IDop2Collection
    {
        public Dop2_AS32(ushort id, int[] data)
            : base(id, 25, ConvertToDop2Attribute(data), (ushort)data.Length, 4)
        { }

        public Dop2_AS32(ushort id, byte[] data)
            : this(id, convert(data))
        { }

        private static int[] convert(byte[] data)
        {
            // A payload under 2 bytes gives an empty array. Otherwise the header is capped at
            // (length - 2) / 4, so 10 bytes allow 2 elements.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), (data.Length - 2) / 4);
            var result = new int[count];

            for (int i = 0; i < result.Length; i++)
            {
                // In an unchecked context, the unsigned read cast to int turns 0xFFFFFFFF into -1
                // and 0x80000000 into int.MinValue.
                result[i] = (int) data.ReadFourBytes(2 + 4 * i);
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            // The list is new but holds the array's own element objects.
            foreach (var dop2S32 in this.DataArray)
            {
                result.Add(dop2S32);
            }
            return result;
        }

        public List<int> GetData()
        {
            var result = new List<int>();

            foreach (Dop2_S32 dop2S32 in DataArray)
            {
                result.Add(dop2S32.GetData());
            }            

            return result;
        }
    }
}
