using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1557, 
    /// Name of object: GLOBAL_GenericParameterBitmaskU8, 
    /// PLUGS2 attributes:
            /// 1 : [uint]  byte/uint8    : RequestMask
            /// 2 : [uint]  byte/uint8    : SupportedBits
            /// 3 : [uint]  byte/uint8    : CurrentValue
            /// 4 : [int]   integer       : IntType                Enum describing the interpretation of the value.
    /// </summary>
    public class GLOBAL_GenericParameterBitmaskU8 : Dop2Object
    {
          /// <summary>
        /// Creates a new instance of <see cref="GLOBAL_GenericParameterBitmaskU8"/>
        /// </summary>
        public GLOBAL_GenericParameterBitmaskU8(byte[] data) : base(data){}
        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public override int GetObjectId()
        {
            // This id, 1557, is one less than the 16-bit variant's 1558.
            return 1557;
        }

        public byte RequestMaskField {
            // RequestMask is a byte with values from 0 to 255.
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }

        public byte SupportedBitsField {
            // Only bits set in SupportedBits are meaningful in CurrentValue; nothing here masks
            // CurrentValue against it.
            get { return ((Dop2_U8)Attributes[2]).GetData(); }
            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }

        public byte CurrentValueField {
            get { return ((Dop2_U8)Attributes[3]).GetData(); }
            set { ((Dop2_U8)Attributes[3]).SetData(value); }
        }
/// <summary>
        /// Enum describing the interpretation of the value.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField {
            // IntType names how CurrentValue is to be read, and this class applies no such reading
            // itself.
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation) ((IWholeNumber) Attributes[4]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[4]).SetValue((int)value); }
        }


    }
}
