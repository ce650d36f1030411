using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a Bool
	/// </summary>
    public class Dop2_Bool : OneByteAttribute<bool>
	{

		/// <summary>
		/// Initializes a Bool attribute
		/// </summary>
		/// <param name="id">Id of the attribute</param>
		/// <param name="data">Data associated with the attribute</param>
        public Dop2_Bool(UInt16 id, bool data)
			: base(id, 0x1, new byte[] {(byte) (data ? 1 : 0)})
		{
		}

        /// <summary>
        /// Initializes a Bool attribute
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="data">Data associated with the attribute</param>
        public Dop2_Bool(UInt16 id, byte[] data)
            : this(id, data[0] == 1)
        {
        }


		/// <summary>
		/// Only the byte value 1 reads as true. Any other non-zero byte reads as false.
		/// </summary>
		public override bool GetData()
		{
			return Data[0] == 1;
		}

        /// <summary>
        /// sets the data to a new value
        /// </summary>
        /// <param name="data">Data to set to the</param>
        public override void SetData(object data)
        {
            // Stores 1 or 0. The cast throws InvalidCastException when data is not a boxed bool.
            Data = new byte[] { (byte)((bool)data?1:0) };
        }
    }

}
