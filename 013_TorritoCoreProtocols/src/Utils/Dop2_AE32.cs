/*
 * Array of Dop2_E32 elements, built from uint values or from a payload of a two-byte count
 * followed by four bytes per element.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AE32 : Dop2Array<Dop2_E32>, IDop2Collection
    {
        public Dop2_AE32(ushort id, uint[] data)
            : base(id, 26, ConvertToDop2Attribute(data), (ushort)data.Length, 4)
        { }

        public Dop2_AE32(ushort id, byte[] data)
            : this(id, convert(data))
        { }

        private static uint[] convert(byte[] data)
        {
            // Dividing by 4 drops a trailing partial element: 11 bytes leave 9 after the header,
            // which is room for 2 elements however large the header is.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), (data.Length - 2) / 4);
            var result = new uint[count];

            for (int i = 0; i < result.Length; i++)
            {
                // Element i is read at offset 2 + 4·i (2, 6, 10 and so on), with no byte reversal.
                result[i] = data.ReadFourBytes(2 + 4 * i);
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            // The list is new but holds the array's own element objects, so changing them changes
            // this array.
            foreach (var dop2E32 in this.DataArray)
            {
                result.Add(dop2E32);
            }
            return result;
        }

        public List<uint> GetData()
        {
            var result = new List<uint>();

            foreach (Dop2_E32 dop2E32 in DataArray)
            {
                result.Add(dop2E32.GetData());
            }            

            return result;
        }
    }
}
