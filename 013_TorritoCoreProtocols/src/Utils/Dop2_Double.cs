using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a Double
	/// </summary>
    public class Dop2_Double : EightByteAttribute<double>
	{

		/// <summary>
		/// Initializes a Double attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_Double(UInt16 id, double data)
			: base(id, 0xf, Reversed(BitConverter.GetBytes(data)))
		{
		}

        /// <summary>
        /// Initializes a Double attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_Double(UInt16 id, byte[] data)
            : base(id, 0xf, data)
        {
        }

        /// <summary>
        /// Decodes the 8 bytes after reversing a copy, matching the order SetData stores. The byte[]
        /// constructor stores the wire bytes unchanged.
        /// </summary>
        public override double GetData()
        {
            return BitConverter.ToDouble(Reversed((byte[])Data.Clone()), 0);
        }

        private static byte[] Reversed(byte[] bytes)
        {
            Array.Reverse(bytes);
            return bytes;
        }

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
			// BitConverter yields native order. Reversing it gives the order that SetData stores
			// on a little-endian host.
			Data = BitConverter.GetBytes((Double) data);
			Array.Reverse(Data);
		}
	}
}
