/*
 * Array of Dop2_U16 elements, built from ushort values or from a payload of a two-byte count
 * followed by two bytes per element.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AU16 : Dop2Array<Dop2_U16>, IDop2Collection
    {
        public Dop2_AU16(ushort id, ushort[] data)
            : base(id, 21, ConvertToDop2Attribute(data), (ushort)data.Length, 2)
        { }

        public Dop2_AU16(ushort id, byte[] data)
            : this(id, Convert(data))
        { }

        private static ushort[] Convert(byte[] data)
        {
            // The header is capped at the whole pairs present: an 8-byte payload holds 3 pairs, so
            // a header of 2 gives 2 elements and a header of 9 gives 3.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), (data.Length - 2) / 2);
            var result = new ushort[count];

            for (int i = 0; i < result.Length; i++)
            {
                var toConvert = new byte[2];
                Array.Copy(data, 2 + (2 * i), toConvert, 0, 2);
                // Each pair is reversed before ReadTwoBytes, as in Dop2_AE16, while Dop2_AS16
                // reads its pairs in place.
                Array.Reverse(toConvert);
                result[i] = toConvert.ReadTwoBytes(0);
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            // The list is new but holds the array's own element objects, so changes to them show
            // in this array.
            foreach (var dop2U16 in this.DataArray)
            {
                result.Add(dop2U16);
            }
            return result;
        }

        public List<ushort> GetData()
        {
            var result = new List<ushort>();

            foreach (Dop2_U16 dop2U16 in DataArray)
            {
                result.Add(dop2U16.GetData());
            }            

            return result;
        }
    }
}
