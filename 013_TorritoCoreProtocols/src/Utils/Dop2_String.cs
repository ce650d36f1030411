using System;
using Torrito.Core.Dop2.Dop2Base;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Dop2Attribute that contains a String as an array of bytes
	/// </summary>
	public class Dop2_String : Dop2Array<Dop2_U8>
	{
		/// <summary>
		/// Creates a Dop2_String from its Id and its data
		/// </summary>
		/// <param name="id">Id of the Attribute</param>
		/// <param name="data">Byte array containing the length and the characters of the string</param>
		public Dop2_String(UInt16 id, byte[] data)
			: base(id, 0x20, ConvertToDop2Attribute(internalConvert (data)), (UInt16) (data.Length + 1), 1)
		{
		}

        /// <summary>
        /// The 2-byte length counts one more than the characters copied. For example, length 4
        /// copies 3 bytes from offset 2.
        /// </summary>
        private static byte[] internalConvert(byte[] data) 
        {
            var length = data.ReadTwoBytes();
            // A length of 0 would give a negative array size, so it throws DopParseException, as
            // does a length longer than the bytes that follow.
            if (length < 1 || data.Length - 2 < length - 1)
            {
                throw new DopParseException(
                    String.Format("Dop2: String length {0} does not fit into {1} bytes", length, data.Length));
            }
            var newData = new byte[length - 1];
            for (var i = 0; i < newData.Length; i++)
            {
                newData[i] = data[2 + i];
            }
            return newData;
        }

		public override int Size
		{
			// Adds 1 byte on top of the array size, which counts one byte per element.
			get { return base.Size + 1; }
		}
	}
}
