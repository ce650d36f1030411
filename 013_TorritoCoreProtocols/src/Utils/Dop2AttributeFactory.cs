/*
 * Maps a one-byte type code from the wire to the matching attribute class and builds it from the
 * value bytes. Codes 0x1–0xf give scalar attributes, 0x11–0x1F arrays of those scalars, 0x20 a
 * string and 0x21 an array struct, while 0x10 wraps a nested object in a Dop2_Struct.
 * Dop2Object.ParseAttributes calls Create for each attribute it reads, passes its own id-to-type
 * map, and treats a null result as a parse error.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Dop2.Dop2Base;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Factory to create attributes based on the parsed data
	/// </summary>
	public static class Dop2AttributeFactory
	{
        /// <summary>
        /// Creates a new Dop2Attribute based upon the supplied parameters
        /// </summary>
        /// <param name="id">Id of the new attribute</param>
        /// <param name="type">Datetype of the parameter. 1-33 supported</param>
        /// <param name="value">Value to be contained inside the new attribute as byte[]</param>
        /// <param name="AttributeToObjectIdMapping">A Map containing a mapping to center, timer, Cooking Programm and LCD objects</param>
        /// <returns>The newly generated object</returns>
        public static Dop2Attribute Create(UInt16 id, byte type, byte[] value,
            Dictionary<int, Type> AttributeToObjectIdMapping=null)
		{
		    // ParseAttributeValue sizes the value by code: 0x1–0x4 get 1 byte, 0x5–0x7 get 2,
		    // 0x8–0xa get 4 and 0xb–0xd get 8.
		    switch (type)
			{
				case 0x1:
					return new Dop2_Bool(id, value);
				case 0x2:
					return new Dop2_U8(id, value);
				case 0x3:
					return new Dop2_S8(id, value);
				case 0x4:
					return new Dop2_E8(id, value);
				case 0x5:
					return new Dop2_U16(id, value);
				case 0x6:
					return new Dop2_S16(id, value);
				case 0x7:
					return new Dop2_E16(id, value);
				case 0x8:
					return new Dop2_U32(id, value);
				case 0x9:
					return new Dop2_S32(id, value);
				case 0xa:
					return new Dop2_E32(id, value);
				case 0xb:
					return new Dop2_U64(id, value);
				case 0xc:
					return new Dop2_S64(id, value);
				case 0xd:
					return new Dop2_E64(id, value);
				// From 0xe upward, each code receives every remaining byte, not just its own
				// width, so the array and string converters read a two-byte count from the front.
				case 0xe:
					return new Dop2_Float(id, value);
				case 0xf:
					return new Dop2_Double(id, value);
                case 0x10:
                    Dop2Object o;
                    // The mapped type is built by reflection from the bytes alone, so it needs a
                    // constructor taking a single byte[] and must derive from Dop2Object to pass
                    // the cast.
                    if (AttributeToObjectIdMapping==null || AttributeToObjectIdMapping.ContainsKey(id) == false)
                    {
                        o = new Dop2Object(id, 0x10, value);
                    }
                    else
                    {
						o = (Dop2Object)Activator.CreateInstance(AttributeToObjectIdMapping[id], value);
                    }
                    // The wrapper reuses the attribute id, and its Size adds 3 header bytes to the
                    // object's size.
                    return new Dop2_Struct(id,o);
                case 0x11:
                    return new Dop2_ABool(id, value);
                case 0x12:
                    return new Dop2_AU8(id, value);
                case 0x13:
                    return new Dop2_AS8(id, value);
                case 0x14:
                    return new Dop2_AE8(id, value);
                case 0x15:
                    return new Dop2_AU16(id, value);
                case 0x16:
                    return new Dop2_AS16(id, value);
                case 0x17:
                    return new Dop2_AE16(id, value);
                case 0x18:
                    return new Dop2_AU32(id, value);
                case 0x19:
                    return new Dop2_AS32(id, value);
                case 0x1A:
                    return new Dop2_AE32(id, value);
                case 0x1B:
                    return new Dop2_AU64(id, value);
                case 0x1C:
                    return new Dop2_AS64(id, value);
                case 0x1D:
                    return new Dop2_AE64(id, value);
                case 0x1E:
                    return new Dop2_AFloat(id, value);
                case 0x1F:
                    return new Dop2_ADouble(id, value);
                case 0x20:
                    return new Dop2_String(id, value);
                case 0x21:
                    return new Dop2_AStruct(id, value);
                // Unknown codes, including 0 and anything above 0x21, return null instead of
                // throwing.
                default:
					return null;
			}            
		}
	}
}
