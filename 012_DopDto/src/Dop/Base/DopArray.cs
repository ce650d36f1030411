/*
 * Decodes a byte buffer into a list of fixed-width integers, then maps each one onto the enum type
 * T. The constructor stores the expected count and parses at once, so Items is filled before
 * GetConverted is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ByteReader;

namespace Dop.Base
{
    public class DopArray<T> where T:struct
    {
        public int Count { get; set; }
        public List<long> Items { get; set; }

        /// <summary>
        /// A count of zero is rejected, but a negative count passes and leaves Items empty.
        /// </summary>
        public DopArray(byte[] data, int bytecount, int count)
        {
            if (count == 0)
            {
                throw new ArgumentException("List count cannot be null");
            }
            Count = count;
            ParseData(data, bytecount);
        }

        /// <summary>
        /// Each stored value is turned into its decimal string and parsed as T, so T must be an
        /// enum. A number with no named member still converts to that numeric value.
        /// </summary>
        public List<T> GetConverted()
        {
            List<T> final = new List<T>();
            foreach (long item in Items)
            {
                object result = Enum.Parse(typeof(T), item.ToString());
                final.Add((T)result);
            }
            return final;
        }


        private void ParseData(byte[] data, int bytecount)
        {
            Items = new List<long>();
            for (int i = 0; i < Count; i++)
            {
                // Reading stops early once the buffer is empty. For example, a count of 3 with a
                // bytecount of 2 and four bytes gives two items.
                if (data.Length == 0)
                {
                    return;
                }
                switch (bytecount)
                {
                    case 1:
                        Items.Add((long)data[0]);
                        break;
                    case 2:
                        byte[] twobytes = data.SubArray(0, 2);
                        // The chunk's byte order is reversed before it is read.
                        twobytes = twobytes.Reverse().ToArray();
                        Items.Add((long)twobytes.ReadTwoBytes(0));
                        break;
                    case 4:
                        byte[] fourbytes = data.SubArray(0, 4);
                        fourbytes = fourbytes.Reverse().ToArray();
                        Items.Add((long)fourbytes.ReadFourBytes(0));
                        break;
                    case 8:
                        byte[] eightbytes = data.SubArray(0, 8);
                        eightbytes = eightbytes.Reverse().ToArray();
                        Items.Add((long)eightbytes.ReadEightBytes(0));
                        break;
                    default:
                        // Only widths of 1, 2, 4 and 8 are supported.
                        throw new ArgumentException("bytecount could not be parsed");
                }
                // Drops the consumed bytes, so the next value is again read from index 0.
                data = data.SubArray(bytecount, data.Length - bytecount);
            }
        }



    }
}
