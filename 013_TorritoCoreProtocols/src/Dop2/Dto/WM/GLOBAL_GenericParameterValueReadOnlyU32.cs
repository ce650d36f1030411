/*
 * Maps a parameter object onto typed properties: a byte in slot 1, an unsigned 32-bit value in
 * slot 2 and an enum-coded number in slot 3. Decoding into Attributes happens in the Dop2Object
 * base, and each property only casts one slot and delegates to that wrapper.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    //-------------------------------------------------------------------
    public class GLOBAL_GenericParameterValueReadOnlyU32 : Dop2Object

    {
        public GLOBAL_GenericParameterValueReadOnlyU32(byte[] data) : base(data) { }
        public override int GetObjectId()
        {
            return 235; //GLOBAL_GenericParameterValueReadOnlyU32_type
        }

        public byte RequestMaskField
        {
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public uint CurrentValueField
        {
            // Slot 2 must hold a Dop2_U32. The full uint range, 0 to 4294967295, passes through
            // unchanged.
            get { return ((Dop2_U32)Attributes[2]).GetData();  }
            set { ((Dop2_U32)Attributes[2]).SetData(value); }
        }

        //-------------------------------------------------------------------
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            // Any whole number in slot 3 becomes an enum value, even one without a named member.
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[3]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[3]).SetValue((int)value); }
        }

    };
}
