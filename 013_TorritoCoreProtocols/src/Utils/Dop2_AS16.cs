/*
 * Array of Dop2_S16 elements, built from short values or from a payload of a two-byte count
 * followed by two bytes per element.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AS16 : Dop2Array<Dop2_S16>, IDop2Collection
    {
        public Dop2_AS16(ushort id, short[] data)
            : base(id, 22, ConvertToDop2Attribute(data), (ushort)data.Length, 2)
        { }

        public Dop2_AS16(ushort id, byte[] data)
            : this(id, convert(data))
        { }

        private static short[] convert(byte[] data)
        {
            // A header of 3 followed by 5 bytes yields 2 elements, since the fifth byte is only
            // half an element; a payload under 2 bytes yields none.
            var count = data.Length < 2 ? 0 : Math.Min(data.ReadTwoBytes(0), (data.Length - 2) / 2);
            var result = new short[count];

            for (int i = 0; i < result.Length; i++)
            {
                // The two bytes are read in place, without the reversal the unsigned 16-bit arrays
                // apply, and the result is reinterpreted as signed, so a read of 0xFFFF gives -1.
                result[i] = (short) data.ReadTwoBytes(2 + (2 * i));
            }

            return result;
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            foreach (var dop2S16 in this.DataArray)
            {
                result.Add(dop2S16);
            }
            return result;
        }

        public List<short> GetData()
        {
            var result = new List<short>();

            foreach (Dop2_S16 dop2S16 in DataArray)
            {
                result.Add(dop2S16.GetData());
            }            

            return result;
        }
    }
}
