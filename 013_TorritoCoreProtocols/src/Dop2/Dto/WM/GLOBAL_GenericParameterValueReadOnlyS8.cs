/*
 * Exposes a small parameter object holding a byte in slot 1, a signed 8-bit value in slot 2 and an
 * enum-coded number in slot 3. The Dop2Object base turns the raw bytes into Attributes, and each
 * property casts its slot to the matching wrapper and calls its accessor.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    //-------------------------------------------------------------------
    public class GLOBAL_GenericParameterValueReadOnlyS8 : Dop2Object

    {
        public GLOBAL_GenericParameterValueReadOnlyS8(byte[] data) : base(data) { }
        public override int GetObjectId()
        {
            return 232; //GLOBAL_GenericParameterValueReadOnlyS8_type
        }

        public byte RequestMaskField
        {
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }

        //-------------------------------------------------------------------
        public sbyte CurrentValueField
        {
            // Read through Dop2_S8, the value is an sbyte from -128 to 127. The setter writes slot
            // 2 in the same way the other setters do.
            get { return ((Dop2_S8)Attributes[2]).GetData();  }
            set { ((Dop2_S8)Attributes[2]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The enum is cast from the whole number with no range check.
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[3]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[3]).SetValue((int)value); }
        }

    };
}
