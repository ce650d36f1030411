using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a UInt8
	/// </summary>
	public class Dop2_U8 : OneByteAttribute<byte>, IWholeNumber
	{

		/// <summary>
		/// Initializes an UInt8 attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_U8(UInt16 id, byte data)
			: base(id, 0x2, new[] {data})
		{
		}

        /// <summary>
        /// Initializes an UInt8 attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_U8(UInt16 id, byte[] data)
            : this(id, data[0])
        {
        }

		public override byte GetData()
		{
			// A single byte has no byte order, so it is returned as is.
			return Data[0];
		}

		public long GetWholeNumber()
		{
			return GetData();
		}

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
			// The byte widens to a 2-byte short, and only the first byte is kept. On a
			// little-endian host that byte is the value.
			Data = BitConverter.GetBytes((byte) data);
			var temp = new byte[] {Data[0]};
			Data = temp;
		}

		public void SetValue(int toSet)
		{
			// Only the low 8 bits are kept. Reversing a one-byte array changes nothing.
			Data = new byte[] {(byte) toSet};
			Array.Reverse(Data);
		}
	}
}
