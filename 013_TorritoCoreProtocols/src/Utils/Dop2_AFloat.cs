using System;
using System.Collections.Generic;
using Torrito.Core.Dop2.Dop2Base;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute_Array of Floats
	/// </summary>
	public class Dop2_AFloat : Dop2Array<Dop2_Float>
	{
        public Dop2_AFloat(ushort id,byte[] value)
            :this(id,convert(value)) 
	    {}

        /// <summary>
        /// Layout: a 2-byte count, then count floats of 4 bytes each.
        /// </summary>
        private static float[] convert(byte[] data) 
        {
            var count = data.ReadTwoBytes();
            // Rejects a count that the bytes cannot hold. For example, 10 bytes hold (10-2)/4 = 2
            // floats, so a count of 3 throws DopParseException.
            if ((data.Length - 2) / 4 < count)
            {
                throw new DopParseException(
                    String.Format("Dop2: Float array length {0} does not fit into {1} bytes", count, data.Length));
            }
            var values = new float[count];
            for (var i = 0; i < values.Length ; i++) 
            {
                // The value is read as a 32-bit integer and its native-order bytes are
                // reinterpreted as a float.
                values[i] = BitConverter.ToSingle(BitConverter.GetBytes(data.ReadFourBytes(2 + 4 * i)), 0);
            }
            return values;
        }

        /// <summary>
        /// Create Dop2_AFloat out of its Id and values it contains
        /// </summary>
        /// <param name="id">Id of the Attribute</param>
        /// <param name="data">Values contained inside the array</param>
		public Dop2_AFloat(UInt16 id, float[] data)
			: base(id, 0x1e, ConvertToDop2Attribute(data), (UInt16) data.Length, 4)
		{
		}

        /// <summary>
        /// Gets a List of floats associated with the Array
        /// </summary>
        /// <returns></returns>
        public List<float> GetData() 
        {
            var converted = new List<float>();
            foreach (var element in DataArray)
            {
                converted.Add(element.GetData());
            }
            return converted;
        }
	}
}
