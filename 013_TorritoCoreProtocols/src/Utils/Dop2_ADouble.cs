using System;
using System.Collections.Generic;
using Torrito.Core.Dop2.Dop2Base;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute_Array of Doubles
	/// </summary>
	public class Dop2_ADouble : Dop2Array<Dop2_Double>
	{
        /// <summary>
        /// Create an Dop2_ADouble from its Id and its data
        /// </summary>
        /// <param name="id">Id of the Attribute</param>
        /// <param name="data">Byte array containing byte from the Dop2Attribute</param>
        public Dop2_ADouble(ushort id, byte[] data)
            :this(id, convert(data)) 
        {}

        /// <summary>
        /// Layout: a 2-byte count, then count doubles of 8 bytes each.
        /// </summary>
        private static double[] convert(byte[] data) 
        {
            var count = data.ReadTwoBytes();
            // Integer division rounds down. For example, 20 bytes hold (20-2)/8 = 2 doubles, so a
            // count of 3 throws DopParseException.
            if ((data.Length - 2) / 8 < count)
            {
                throw new DopParseException(
                    String.Format("Dop2: Double array length {0} does not fit into {1} bytes", count, data.Length));
            }
            var values = new double[count];
            for (var i = 0; i < values.Length ; i++) 
            {
                // The value is read as a 64-bit integer and its native-order bytes are
                // reinterpreted as a double.
                values[i] = BitConverter.ToDouble(BitConverter.GetBytes(data.ReadEightBytes(2 + 8 * i)), 0);
            }
            return values;
        }

        /// <summary>
        /// Create Dop2_ADouble out of its Id and values it contains
        /// </summary>
        /// <param name="id">Id of the Attribute</param>
        /// <param name="data">Values contained inside the Dop2 and converted in Bytes</param>
		public Dop2_ADouble(UInt16 id, double[] data)
			: base(id, 0x1f, ConvertToDop2Attribute(data), (UInt16) data.Length, 8)
		{
		}

        public List<double> GetData() 
        {
            var converted = new List<double>();
            foreach (var element in DataArray)
            {
                converted.Add(element.GetData());
            }
            return converted;
        }
	}
}
