using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a Float
	/// </summary>
	public class Dop2_Float : FourByteAttribute<float>
	{

		/// <summary>
		/// Initializes a Float attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
        public Dop2_Float(UInt16 id, float data)
			: base(id, 0xe, BitConverter.GetBytes(data))
		{
			Array.Reverse(Data);
		}

        /// <summary>
        /// Initializes a Float attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_Float(ushort id, byte[] data)
            : base(id, 0xe, data)
        {
        }

        /// <summary>
        /// Decodes the 4 bytes in the reverse of native order, matching SetData. The byte[]
        /// constructor stores the wire bytes unchanged.
        /// </summary>
        public override float GetData()
        {
            byte[] bytes = (byte[])Data.Clone();
            Array.Reverse(bytes);
            return BitConverter.ToSingle(bytes, 0);
        }

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
            // Stores the float in the reverse of native order, the same convention as the integer
            // setters.
            Data = BitConverter.GetBytes((float)data);
			Array.Reverse(Data);
		}
	}
}
