/*
 * Boolean array attribute, built either from bools or from a payload of a two-byte count followed
 * by one byte per element; convert turns that payload into bools.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_ABool : Dop2Array<Dop2_Bool>, IDop2Collection
    {
        public Dop2_ABool(ushort id, bool[] data)
            : base(id, 17, ConvertToDop2Attribute(data), (ushort)data.Length, 1)
        { }

        public Dop2_ABool(ushort id, byte[] data)
            : this(id, convert(data))
        { }

        private static bool[] convert(byte[] data)
        {
            // The header count is capped by the bytes present: a header of 5 followed by 3 bytes
            // yields 3 elements, and a payload shorter than 2 bytes yields none.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), data.Length - 2);
            bool[] result = new bool[count];

            for (int i = 0; i < result.Length; i++)
            {
                // Only 0x01 reads as true; 0x00, 0x02 and every other byte give false.
                result[i] = data[2 + i] == 0x01;
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            // The list is new but holds the array's own element objects, so changes to them show
            // in this array.
            foreach (var dop2Bool in this.DataArray)
            {
                result.Add(dop2Bool);
            }
            return result;
        }

        public List<bool> GetData()
        {
            var result = new List<bool>();

            foreach (Dop2_Bool dop2Bool in DataArray)
            {
                result.Add(dop2Bool.GetData());
            }            

            return result;
        }
    }
}
