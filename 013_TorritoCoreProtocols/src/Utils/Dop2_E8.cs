using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains an Enum
	/// </summary>
	public class Dop2_E8 : OneByteAttribute<byte>, IWholeNumber
	{

		/// <summary>
		/// Initializes an Enum attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_E8(UInt16 id, byte data)
			: base(id, 0x4, new[] {data})
		{
		}

        /// <summary>
        /// Initializes an Enum attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_E8(UInt16 id, byte[] data)
            : this(id, data[0])
        {
        }

        /// <summary>
        /// A single byte has no byte order, so it is returned as is.
        /// </summary>
        public override byte GetData()
        {
            return Data[0];
        }

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
            // BitConverter.GetBytes has no byte overload, so the byte widens to a 2-byte short.
            // Only the first byte is then kept, which on a little-endian host is the value itself.
            Data = BitConverter.GetBytes((byte)data);
			var temp = new byte[] {Data[0]};
			Data = temp;
		}

		public long GetWholeNumber()
		{
			return GetData();
		}

		/// <summary>
		/// Only the low 8 bits are kept. For example, 300 is stored as 44.
		/// </summary>
		public void SetValue(int toSet)
		{
			Data = new byte[] {(byte) toSet};
		}
	}
}
