using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains an Enum
	/// </summary>
	public class Dop2_E16 : TwoByteAttribute<UInt16>, IWholeNumber
	{

		/// <summary>
		/// Initializes an Enum attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_E16(UInt16 id, UInt16 data)
			: base(id, 0x7, BitConverter.GetBytes(data))
		{
		}

        /// <summary>
        /// Initializes an Enum attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_E16(UInt16 id, byte[] data)
            : base(id, 0x7, data)
        {
        }

		public override ushort GetData()
		{
			// Reads the two bytes through ByteReaderExtensions, the same helper the array and
			// message headers use.
			return ByteReaderExtensions.ReadTwoBytes(Data, 0);
		}

		/// <summary>
		/// A UInt16 always fits in a long, so no value is lost.
		/// </summary>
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
			// The cast needs a boxed UInt16. A boxed int throws InvalidCastException instead of
			// converting.
			Data = BitConverter.GetBytes((UInt16) data);
			Array.Reverse(Data);
		}

		public void SetValue(int toSet)
		{
			// The int is truncated to 16 bits. For example, 65537 is stored as 1.
			Data = BitConverter.GetBytes((ushort) toSet);
			Array.Reverse(Data);
		}
	}
}
