/*
 * Array of Dop2_U8 elements, built only from a byte payload. Convert strips the two-byte count and
 * keeps one byte per element, and the result goes to the base through ConvertToDop2Attribute.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AU8 : Dop2Array<Dop2_U8>, IDop2Collection
    {
        public Dop2_AU8(ushort id, byte[] data)
            : base(id, 18, ConvertToDop2Attribute(Convert(data)), (ushort)data.Length, 1)
        { }

        private static byte[] Convert(byte[] data)
        {
            // A header larger than the bytes present is capped: a header of 10 with 4 bytes after
            // it gives 4 elements, and a payload under 2 bytes gives none.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), data.Length - 2);
            var result = new byte[count];

            for (int i = 0; i < result.Length; i++)
            {
                result[i] = data[2 + i];
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            // The list is new but holds the array's own element objects, so changes to them show
            // in this array.
            foreach (var dop2U8 in this.DataArray)
            {
                result.Add(dop2U8);
            }
            return result;
        }

        public List<byte> GetData()
        {
            var result = new List<byte>();

            foreach (Dop2_U8 dop2U8 in DataArray)
            {
                result.Add(dop2U8.GetData());
            }            

            return result;
        }
    }
}
