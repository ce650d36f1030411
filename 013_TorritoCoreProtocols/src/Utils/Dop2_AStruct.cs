/*
 * Array of structs read from a two-byte count followed by elements of varying length. Convert
 * walks a shrinking buffer: it reads a struct id, an element id and a type byte, builds a
 * Dop2Object from the buffer, wraps it in Dop2_Struct, and then drops the bytes that struct used.
 */
using System;
using System.Collections.Generic;
using Torrito.Logging;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AStruct : Dop2Array<Dop2_Struct>, IDop2Collection
    {
        public Dop2_AStruct(ushort id, Dop2_Struct[] data)
            : base(id, 33, data, (ushort)data.Length, 0)
        { }

        public Dop2_AStruct(ushort id, byte[] data)
            : this(id, Convert(data))
        { }

        private static Dop2_Struct[] Convert(byte[] data)
        {
            // Unlike the fixed-width arrays, the header count is not capped here; the loop below
            // stops early instead.
            ushort size = data.ReadTwoBytes(0);
            var result = new Dop2_Struct[size];

            byte[] temp = new byte[data.Length - 2];
            Array.Copy(data, 2, temp, 0, temp.Length);

            for (int i = 0; i < size; i++)
            {
                // Fewer than 5 bytes cannot hold the struct id, element id and type byte, so
                // parsing stops and the result is cut down to the i structs already built.
                if (temp.Length < 5)
                {
                    LogService.Instance.Error("Dop2_AStruct", String.Format("Could not read Dop2 Struct at index {0} of {1}", i, size));
                    Array.Resize(ref result, i);
                    break;
                }

                ushort structId = temp.ReadTwoBytes(0);
                ushort elementId = temp.ReadTwoBytes(2);
                byte elementDataType = temp[4];
                var currentDop2Object = new Dop2Object(elementId, elementDataType, temp);

                var dop2Struct = new Dop2_Struct(structId, currentDop2Object);

                result[i] = dop2Struct;

                // Each struct uses Size - 3 bytes of the buffer, the same per-element length that
                // the Size override adds up.
                if (dop2Struct.Size - 3 <= temp.Length)
                {
                    byte[] buffer = new byte[temp.Length - (dop2Struct.Size - 3)];
                    Array.Copy(temp, dop2Struct.Size - 3, buffer, 0, buffer.Length);
                    temp = buffer;
                }
                else
                {
                    LogService.Instance.Error("Dop2_AStruct", String.Format("Could not read byte of Dop2 Struct {0}, object {1}", structId, elementId));
                }
            }

            return result;
        }

        public override int Size
        {
            get
            {
                var arrayLength = 0;
                for (int i = 0; i < DataArray.Length; i++)
                {
                    arrayLength += DataArray[i].Size - 3; // we dont need element id and element datatype, we already have that
                }

                // Two elements of Size 10 add 7 + 7 = 14, so Size is 19. The 5 is the base header
                // of 3 plus 2, the width of the count that Convert reads at offset 0.
                return arrayLength + 5;
            }
        }

        public List<Dop2Attribute> GetDop2Objects()
        {
            var result = new List<Dop2Attribute>();
            foreach (var dop2Struct in this.DataArray)
            {
                result.Add(dop2Struct);
            }
            return result;
        }
    }
}
