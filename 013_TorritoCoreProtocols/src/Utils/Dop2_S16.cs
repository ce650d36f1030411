using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a Int16
	/// </summary>
	public class Dop2_S16 : TwoByteAttribute<Int16>, IWholeNumber
	{

		/// <summary>
		/// Initializes an Int16 attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_S16(UInt16 id, Int16 data)
			: base(id, 0x6, BitConverter.GetBytes(data))
		{
			Array.Reverse(Data);
		}

        /// <summary>
        /// Initializes an Int16 attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_S16(UInt16 id, byte[] data)
            : base(id, 0x6, data)
        {
        }

        /// <summary>
        /// Reinterprets the unsigned 16-bit read as signed. For example, the bytes FF FE read as
        /// 65534 and return -2.
        /// </summary>
        public override short GetData()
        {
            return (Int16)ByteReaderExtensions.ReadTwoBytes(Data, 0);
        }

		/// <summary>
		/// Sign-extends, so -2 stays -2.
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
			// The cast needs a boxed Int16. A boxed int throws InvalidCastException instead of
			// converting.
			Data = BitConverter.GetBytes((Int16) data);
			Array.Reverse(Data);
		}

		public void SetValue(int toSet)
		{
			// Goes through ushort, so only the low 16 bits of the int are kept. For example, -1
			// becomes FF FF.
			Data = BitConverter.GetBytes((ushort) toSet);
			Array.Reverse(Data);
		}
	}
}
