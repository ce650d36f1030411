/*
 * Array of Dop2_U32 elements, built from uint values or from a payload of a two-byte count
 * followed by four bytes per element.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AU32 : Dop2Array<Dop2_U32>, IDop2Collection
    {
        public Dop2_AU32(ushort id, uint[] data)
            : base(id, 24, ConvertToDop2Attribute(data), (ushort)data.Length, 4)
        { }

        public Dop2_AU32(ushort id, byte[] data)
            : this(id, Convert(data))
        { }

        private static uint[] Convert(byte[] data)
        {
            // Dividing by 4 drops a trailing partial element: 15 bytes leave 13 after the header,
            // which is room for 3 elements.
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
            // The list is new but holds the array's own element objects.
            foreach (var dop2U32 in this.DataArray)
            {
                result.Add(dop2U32);
            }
            return result;
        }

        public List<uint> GetData()
        {
            var result = new List<uint>();

            foreach (Dop2_U32 dop2U32 in DataArray)
            {
                result.Add(dop2U32.GetData());
            }            

            return result;
        }
    }
}
