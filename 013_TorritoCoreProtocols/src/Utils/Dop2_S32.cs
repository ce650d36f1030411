using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a Int32
	/// </summary>
	public class Dop2_S32 : FourByteAttribute<Int32>, IWholeNumber
	{

		/// <summary>
		/// Initializes an Int32 attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_S32(UInt16 id, Int32 data)
			: base(id, 0x9, new byte[] { (byte)(data >> 24), (byte)(data >> 16), (byte)(data >> 8), (byte)data })
		{
		}

        /// <summary>
        /// Initializes an Int32 attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_S32(UInt16 id, byte[] data)
            : base(id, 0x9, data)
        {
        }

        public override int GetData()
        {
            // Reinterprets the unsigned 32-bit read as signed. For example, 0xFFFFFFFF returns -1.
            return (Int32)ByteReaderExtensions.ReadFourBytes(Data, 0);
        }

		public long GetWholeNumber()
		{
			// Sign-extends into a long, so -1 stays -1.
			return GetData();
		}

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
			// The cast needs a boxed Int32. Other boxed numeric types throw InvalidCastException.
			Data = BitConverter.GetBytes((Int32) data);
			Array.Reverse(Data);
		}

		public void SetValue(int toSet)
		{
			// The full int is kept, with no truncation.
			Data = BitConverter.GetBytes(toSet);
			Array.Reverse(Data);
		}
	}
}
