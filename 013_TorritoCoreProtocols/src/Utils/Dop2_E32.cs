using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains an Enum
	/// </summary>
	public class Dop2_E32 : FourByteAttribute<UInt32>, IWholeNumber
	{

		/// <summary>
		/// Initializes an Enum attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_E32(UInt16 id, UInt32 data)
			: base(id, 0xa, BitConverter.GetBytes(data))
		{
			Array.Reverse(Data);
		}

        /// <summary>
        /// Initializes an Enum attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_E32(UInt16 id, byte[] data)
            : base(id, 0xa, data)
        {
        }

        public override uint GetData()
		{
			// Reads the four bytes through ByteReaderExtensions, the same helper the header
			// parsing uses.
			return ByteReaderExtensions.ReadFourBytes(Data, 0);
		}

		public long GetWholeNumber()
		{
			// A UInt32 always fits in a long, so no value is lost.
			return GetData();
		}

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
			// The cast needs a boxed UInt32. A boxed int throws InvalidCastException instead of
			// converting.
			Data = BitConverter.GetBytes((UInt32) data);
			Array.Reverse(Data);
		}

		public void SetValue(int toSet)
		{
			// A negative int wraps around. For example, -1 is stored as 0xFFFFFFFF.
			Data = BitConverter.GetBytes((UInt32) toSet);
			Array.Reverse(Data);
		}
	}
}
