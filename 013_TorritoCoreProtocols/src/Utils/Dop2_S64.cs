using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a Int64
	/// </summary>
	public class Dop2_S64 : EightByteAttribute<Int64>, IWholeNumber
	{

		/// <summary>
		/// Initializes an Int64 attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_S64(UInt16 id, Int64 data)
			: base(id, 0xc, BitConverter.GetBytes(data))
		{
			Array.Reverse(Data);
		}

        /// <summary>
        /// Initializes an Int64 attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_S64(UInt16 id, byte[] data)
            : base(id, 0xc, data)
        {
        }

        public override long GetData()
        {
            // Reinterprets the unsigned 64-bit read as signed, so the top bit becomes the sign.
            return (Int64)ByteReaderExtensions.ReadEightBytes(Data, 0);
        }

		public long GetWholeNumber()
		{
			// An Int64 is returned unchanged.
			return GetData();
		}

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
			// The cast needs a boxed Int64. A boxed int throws InvalidCastException instead of
			// converting.
			Data = BitConverter.GetBytes((Int64)data);
			Array.Reverse(Data);
		}

		public void SetValue(int toSet)
		{
			// The int is sign-extended to 8 bytes before it is stored.
			Data = BitConverter.GetBytes((Int64)toSet);
			Array.Reverse(Data);
		}
	}
}
