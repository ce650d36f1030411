/*
 * Layout details for a variable's response: base, array and bit index, byte order, factor, JSON
 * path and element type. The nullable ones are null when unset.
 */
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class Response
    {
        public int Base { get; set; }
        public ushort? ArrayIndex { get; set; }
        public byte? BitIndex { get; set; }
        public ByteOrder? ByteOrder { get; set; }
        public float? Factor { get; set; }
        public string JsonPath { get; set; }
        public DataType ElementDataType { get; set; }
    }
}
