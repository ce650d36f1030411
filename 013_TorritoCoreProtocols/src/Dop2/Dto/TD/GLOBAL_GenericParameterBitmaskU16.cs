using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1558, 
    /// Name of object: GLOBAL_GenericParameterBitmaskU16, 
    /// PLUGS2 attributes:
            /// 1 : [uint]  byte/uint8    : RequestMask
            /// 2 : [uint]  short/uint16  : SupportedBits
            /// 3 : [uint]  short/uint16  : CurrentValue
            /// 4 : [int]   integer       : IntType                Enum describing the interpretation of the value.
    /// </summary>
    public class GLOBAL_GenericParameterBitmaskU16 : Dop2Object
    {
          /// <summary>
        /// Creates a new instance of <see cref="GLOBAL_GenericParameterBitmaskU16"/>
        /// </summary>
        public GLOBAL_GenericParameterBitmaskU16(byte[] data) : base(data){}
        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public override int GetObjectId()
        {
            // This id, 1558, is one more than the 8-bit variant's 1557.
            return 1558;
        }

        public byte RequestMaskField {
            // RequestMask stays 8-bit here even though the value and supported bits are 16-bit.
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }

        public ushort SupportedBitsField {
            // Only bits set in SupportedBits are meaningful in CurrentValue, which ranges from 0
            // to 65535.
            get { return ((Dop2_U16)Attributes[2]).GetData(); }
            set { ((Dop2_U16)Attributes[2]).SetData(value); }
        }

        public ushort CurrentValueField {
            get { return ((Dop2_U16)Attributes[3]).GetData(); }
            set { ((Dop2_U16)Attributes[3]).SetData(value); }
        }
/// <summary>
        /// Enum describing the interpretation of the value.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField {
            // IntType tells how the 16-bit value is to be read; no conversion is done here.
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation) ((IWholeNumber) Attributes[4]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[4]).SetValue((int)value); }
        }


    }
}
