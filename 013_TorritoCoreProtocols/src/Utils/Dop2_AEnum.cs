/*
 * Parses an array attribute whose element width comes from its datatype code. The constructor
 * reads a two-byte count and strips it, and ParseWholeNumber then cuts the rest into fixed-width
 * pieces that GetWholeNumber turns into typed number attributes held in Elements. ParseWholeNumber
 * reads the count from _arraySize, so that field must be set before parsing starts.
 */
using Torrito.Core.Protocols.Utils;
using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    public class Dop2_AEnum : Dop2Attribute
    {
        private int _arraySize;

        public List<IWholeNumber> Elements { get; set; }

        public Dop2_AEnum(ushort id, byte datatype, byte[] bytes)
            : base(id, datatype, bytes)
        {
            // The base constructor has already stored a full copy of bytes, header included, as
            // Data; only the element parsing works on the stripped copy.
            _arraySize = bytes.ReadTwoBytes(0);

            var toParse = new byte[bytes.Length - 2];
            Array.Copy(bytes, 2, toParse, 0, toParse.Length);

            Elements = ParseWholeNumber(datatype, toParse);
        }

        public List<IWholeNumber> ParseWholeNumber(byte datatype, byte[] toParse)
        {
            List<IWholeNumber> result = new List<IWholeNumber>();
            int byteSize = 0;

            // Codes 18 to 20 take 1 byte, 21 to 23 take 2, 24 to 26 take 4 and 27 to 29 take 8.
            // Each group of three lines up with the unsigned, signed and E classes that
            // GetWholeNumber builds for those codes.
            switch (datatype)
            {
                case 18:
                    byteSize = 1;
                    break;
                case 19:
                    byteSize = 1;
                    break;
                case 20:
                    byteSize = 1;
                    break;
                case 21:
                    byteSize = 2;
                    break;
                case 22:
                    byteSize = 2;
                    break;
                case 23:
                    byteSize = 2;
                    break;
                case 24:
                    byteSize = 4;
                    break;
                case 25:
                    byteSize = 4;
                    break;
                case 26:
                    byteSize = 4;
                    break;
                case 27:
                    byteSize = 8;
                    break;
                case 28:
                    byteSize = 8;
                    break;
                case 29:
                    byteSize = 8;
                    break;
            }

            // The count is the header value capped by the whole elements present: with code 21, a
            // header of 5 and 6 bytes to parse, 6 / 2 = 3 elements are built.
            var count = byteSize > 0 ? Math.Min(_arraySize, toParse.Length / byteSize) : _arraySize;

            for (int i = 0; i < count; i++)
            {
                byte[] parseArguments = new byte[byteSize];
                Array.Copy(toParse, 0, parseArguments, 0, parseArguments.Length);

                var wholeNumber = GetWholeNumber(datatype, parseArguments);

                result.Add(wholeNumber);

                // After each element, the buffer is rebuilt without its first byteSize bytes, so
                // the next copy again starts at offset 0.
                byte[] temp = new byte[toParse.Length - byteSize];
                Array.Copy(toParse, byteSize, temp, 0, temp.Length);

                toParse = temp;
            }

            return result;
        }

        private IWholeNumber GetWholeNumber(byte datatype, byte[] parseArguments)
        {
            switch (datatype)
            {
                // Each element gets id 0x00, so only its position in Elements tells one element
                // from another.
                case 18:
                    return new Dop2_U8(0x00, parseArguments);
                case 19:
                    return new Dop2_S8(0x00, parseArguments);
                case 20:
                    return new Dop2_E8(0x00, parseArguments);
                case 21:
                    return new Dop2_U16(0x00, parseArguments);
                case 22:
                    return new Dop2_S16(0x00, parseArguments);
                case 23:
                    return new Dop2_E16(0x00, parseArguments);
                case 24:
                    return new Dop2_U32(0x00, parseArguments);
                case 25:
                    return new Dop2_S32(0x00, parseArguments);
                case 26:
                    return new Dop2_E32(0x00, parseArguments);
                case 27:
                    return new Dop2_U64(0x00, parseArguments);
                case 28:
                    return new Dop2_S64(0x00, parseArguments);
                case 29:
                    return new Dop2_E64(0x00, parseArguments);
                default:
                    return null;
            }
        }

    }
}
