using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains an Enum64
	/// </summary>
	public class Dop2_E64 : EightByteAttribute<UInt64>, IWholeNumber
	{

		/// <summary>
		/// Initializes an Enum64 attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_E64(UInt16 id, UInt64 data)
			: base(id, 0xd, BitConverter.GetBytes(data))
		{
			Array.Reverse(Data);
		}

        /// <summary>
        /// Initializes an Enum64 attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_E64(UInt16 id, byte[] data)
            : base(id, 0xd, data)
        {
        }

        public override ulong GetData()
		{
			// Reads the eight bytes through ByteReaderExtensions, the same helper the header
			// parsing uses.
			return ByteReaderExtensions.ReadEightBytes(Data, 0);
		}

		public long GetWholeNumber()
		{
			// Values above long.MaxValue wrap to negative numbers. For example, 0xFFFFFFFFFFFFFFFF
			// returns -1.
			return (long) GetData();
		}

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
			// The cast needs a boxed UInt64. A boxed int throws InvalidCastException instead of
			// converting.
			Data = BitConverter.GetBytes((UInt64) data);
			Array.Reverse(Data);
		}

		public void SetValue(int toSet)
		{
			// A negative int sign-extends. For example, -1 becomes 0xFFFFFFFFFFFFFFFF.
			Data = BitConverter.GetBytes((UInt64) toSet);
			Array.Reverse(Data);
		}
	}
}
