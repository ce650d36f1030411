/*
 * Holds a dotted address as four unsigned segments, built from four numbers or by parsing a
 * string. Parsing splits on dots, requires exactly four parts and converts each part through
 * GetSegment, which throws ConversionException for parts that are not numbers or are above 255.
 * ToString rebuilds the dotted form, and Equals compares the segments one by one.
 */
using System;
using Torrito.Core.Model.Exceptions;

namespace Torrito.Core.Model
{
    public class IPAddress
    {           
        public IPAddress(uint a, uint b, uint c, uint d)
        {
            SegmentA = a;
            SegmentB = b;
            SegmentC = c;
            SegmentD = d;
        }

        public IPAddress(string ipaddress)
        {
            var splits = ipaddress.Split('.');
            // Example: "10.0.0" splits into three parts and throws here, before any segment is
            // parsed.
            if (splits.Length != 4)
            {
                throw new ConversionException($"{ipaddress} is not a valid IP-Address.");
            }

            SegmentA = GetSegment(splits[0]);
            SegmentB = GetSegment(splits[1]);
            SegmentC = GetSegment(splits[2]);
            SegmentD = GetSegment(splits[3]);
        }

        /// <summary>
        /// Example: "300" parses but fails the range check, "abc" fails TryParse, and "0" to "255"
        /// are returned as parsed.
        /// </summary>
        uint GetSegment(string str)
        {
            uint value = 0;

            if (UInt32.TryParse(str, out value))
            {
                if (value > 255)
                {
                    throw new ConversionException($"IP-Address {value} is not in valid range.");
                }

                return value;
                
            }

            throw new ConversionException($"IP-Address {str} is not a valid number.");
        }

        public uint SegmentA { get; set; }

        public uint SegmentB { get; set; }

        public uint SegmentC { get; set; }

        public uint SegmentD { get; set; }

        public override string ToString()
        {
            return $"{SegmentA}.{SegmentB}.{SegmentC}.{SegmentD}";
        }

        /// <summary>
        /// This overload is chosen only when the argument's static type is IPAddress; it compares
        /// all four segments.
        /// </summary>
        public bool Equals(IPAddress addr)
        {
            return SegmentA == addr.SegmentA &&
                   SegmentB == addr.SegmentB &&
                   SegmentC == addr.SegmentC &&
                   SegmentD == addr.SegmentD;
        }
    }
}
