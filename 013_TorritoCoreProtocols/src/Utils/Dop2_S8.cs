using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a Int8
	/// </summary>
	public class Dop2_S8 : OneByteAttribute<sbyte>, IWholeNumber
	{

		/// <summary>
		/// Initializes an Int8 attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
		public Dop2_S8(UInt16 id, sbyte data)
			: base(id, 0x3, new[] {(byte) data})
		{
		}

        /// <summary>
        /// Initializes an Int8 attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_S8(UInt16 id, byte[] data)
            : this(id, (sbyte)data[0])
        {
        }

        public override sbyte GetData()
        {
            // Reinterprets the byte as signed. For example, 0xFF returns -1.
            return (sbyte)(Data[0]);
        }

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="data">Data to set to the</param>
        public override void SetData(object data)
		{
            // sbyte widens to a 2-byte short, and only the first byte is kept. On a little-endian
            // host that byte holds the two's-complement value.
            Data = BitConverter.GetBytes((sbyte)data);            
			var temp = new byte[] {Data[0]};
			Data = temp;
		}

		public long GetWholeNumber()
		{
			return GetData();
		}

		/// <summary>
		/// Only the low 8 bits are kept. For example, -1 is stored as 0xFF.
		/// </summary>
		public void SetValue(int toSet)
		{
			Data = new byte[] {(byte) toSet};
		}
	}
}
