using System;
using Torrito.Core.Protocols.Utils;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils {

    /// <summary>
    /// Dop2_Struct is an Dop2Attribute that contains a Dop2Object
    /// </summary>
    public class Dop2_Struct : Dop2Attribute {
        private Dop2Object @object;

        /// <summary>
        /// Constructor for a dop2_Struct
        /// </summary>
        /// <param name="id">Id of the attribute</param>
        /// <param name="obj"> Dop2Object that is included in the attribute</param>
        public Dop2_Struct(UInt16 id, Dop2Object obj) : base(id, 0x10, new byte[0]) {
            @object = obj;
        }

        /// <summary>
        /// The header is built here from ID and DataType and not through the base method, because
        /// the payload is the nested object's own bytes.
        /// </summary>
        public override byte[] GetAsByte() {
            var objectByte = @object.GetAsByte();
            var totalBytes = new byte[objectByte.Length + 3];
            var objectId = BitConverter.GetBytes(ID);
            // The id is written big-endian, with the high byte first.
            totalBytes[0] = objectId[1];
            totalBytes[1] = objectId[0];
            totalBytes[2] = DataType;
            // This reverses Data in place on every call, but Data is not part of the output.
            Array.Reverse(Data);
            Array.Copy(objectByte, 0, totalBytes, 3, objectByte.Length);
            return totalBytes;            
        }

        public override int Size {
            // The 3 header bytes plus the nested object's own size. It must agree with GetAsByte,
            // or the parent's offsets drift.
            get { return @object.Size + 3; }
        }

		public Dop2Object GetObject ()
		{
			return this.@object;
		}

        /// <summary>
        /// This is the nested object's own dictionary, not a copy, so changes to it are seen by the
        /// object.
        /// </summary>
        public Dictionary<UInt16,Dop2Attribute> Attributes { get { return @object.Attributes; } }
    }
}
