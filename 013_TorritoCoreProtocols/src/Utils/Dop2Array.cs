using System;
using Torrito.Core.Dop2.Dop2Base;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// DopArray of an attribute
	/// </summary>
	public abstract class Dop2Array<T> : Dop2Attribute where T : Dop2Attribute
	{

        /// <summary>
        /// Initialisation of the Dop2Array attribute
        /// </summary>
        /// <param name="id">Id of the Attribute</param>
        /// <param name="dataType">Datatype</param>
        /// <param name="data">Data to be included</param>
        /// <param name="arrayLength">Length of the array</param>
        /// <param name="bytesPerAttribute">Length in bytes occupied by each attribute</param>
		public Dop2Array(UInt16 id, byte dataType, T[] data, UInt16 arrayLength, UInt16 bytesPerAttribute)
            : base(id, dataType, new byte[0])
        {
            // Kept so that Size can count the payload as DataArray.Length times this width,
            // without serialising the elements.
            BytesPerAttribute = bytesPerAttribute;
            DataArray = data;
        }

        /// <summary>
        /// Builds one attribute of type T per value through T's (ushort id, V value) constructor,
        /// with id 0, because element ids are never written. T must declare such a constructor, or
        /// Activator throws at run time.
        /// </summary>
        protected static T[] ConvertToDop2Attribute<V>(V[] data)
        {
            var retvalue = new T[data.Length];
            retvalue.Each((elem, index) => retvalue[index] = (T) Activator.CreateInstance(typeof (T),
                (ushort) 0, data[index]));
            return retvalue;
        }

        /// <summary>
        /// Returns the bytes of the Array
        /// </summary>
        /// <returns></returns>
		public override byte[] GetAsByte()
		{
			var dop = base.GetAsByte();

			// Writes the element count big-endian into bytes 3 and 4, after the two id bytes and
			// the type byte of the base header. Only the low 16 bits are kept, so a length of
			// 70000 is written as 4464.
			var lengthByte = BitConverter.GetBytes(DataArray.Length);
            dop[3] = lengthByte[1];
			dop[4] = lengthByte[0];
			var offset = 5;

            DataArray.Each((elem, index) =>
			{
				// Null elements are skipped, so the written bytes can come out shorter than Size.
				if (elem != null)
				{
					var attr = elem.GetAsByte();
					// Each element's own 3-byte header (id and type) is dropped, and only its
					// value bytes are packed. For example, a 4-byte float element yields
					// attr.Length 7, and 4 bytes are copied.
					var length = attr.Length - 3;
					Array.Copy(attr, 3, dop, offset, length);
					offset += length;
				}
            });
			return dop;
		}

		public override int Size
		{
			// Header plus the 2-byte count plus a fixed width per element. For example, 3 floats
			// give base.Size + 2 + 12.
			get { return base.Size + 2 + DataArray.Length*BytesPerAttribute; }
		}

		public T[] DataArray { get; set; }


		private UInt16 BytesPerAttribute { get; }
	}
}
