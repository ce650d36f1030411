/*
 * Exposes a parameter object whose current value is an unsigned 64-bit number in slot 2, next to a
 * byte in slot 1 and an enum-coded number in slot 3. The Dop2Object base fills Attributes from the
 * bytes, and each property casts its slot and calls that wrapper's accessor.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    //-------------------------------------------------------------------
    public class GLOBAL_GenericParameterValueReadOnlyU64 : Dop2Object

    {
        public GLOBAL_GenericParameterValueReadOnlyU64(byte[] data) : base(data) { }
        /// <summary>
        /// Returns a fixed constant that does not depend on the object's data.
        /// </summary>
        public override int  GetObjectId()
        {
            return 237; //GLOBAL_GenericParameterValueReadOnlyU64_type
        }


        public byte RequestMaskField
        {
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public ulong CurrentValueField
        {
            // Slot 2 must hold a Dop2_U64. A value above long.MaxValue is still returned as the
            // ulong itself, because no signed type is involved.
            get { return ((Dop2_U64)Attributes[2]).GetData();  }
            set { ((Dop2_U64)Attributes[2]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[3]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[3]).SetValue((int)value); }
        }

    };
}
