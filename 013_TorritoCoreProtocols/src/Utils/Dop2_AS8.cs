/*
 * Array of Dop2_S8 elements, built only from a byte payload. Convert drops the two-byte count and
 * reads one signed byte per element.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AS8 : Dop2Array<Dop2_S8>, IDop2Collection
    {
        public Dop2_AS8(ushort id, byte[] data)
            : base(id, 19, ConvertToDop2Attribute(Convert(data)), (ushort)data.Length, 1)
        { }

        private static sbyte[] Convert(byte[] data)
        {
            // A header larger than the remaining bytes is capped at their number, and a payload
            // under 2 bytes gives an empty array.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), data.Length - 2);
            var result = new sbyte[count];

            for (int i = 0; i < result.Length; i++)
            {
                // The cast reinterprets each byte, so 0x80 becomes -128 and 0xFF becomes -1.
                result[i] = (sbyte) data[2 + i];
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            foreach (var dop2S8 in this.DataArray)
            {
                result.Add(dop2S8);
            }
            return result;
        }

        public List<sbyte> GetData()
        {
            var result = new List<sbyte>();

            foreach (Dop2_S8 dop2S8 in DataArray)
            {
                result.Add(dop2S8.GetData());
            }            

            return result;
        }
    }
}
