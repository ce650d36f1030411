/*
 * Gives typed access to a parameter object whose bounds, step and current value are single
 * unsigned bytes. Its layout is: slot 1 a byte, slots 2 to 5 min, max, current and step as bytes,
 * slot 6 an enum-coded number and slot 7 another raw byte. The Dop2Object base decodes the bytes
 * into Attributes, and each property casts one slot and forwards to that wrapper's get or set
 * method.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    //-------------------------------------------------------------------
    public class GLOBAL_GenericParameterValueU8TypeExt : Dop2Object

    {
        public GLOBAL_GenericParameterValueU8TypeExt(byte[] data) : base(data) { }
        public override int GetObjectId()
        {
            return 314; //GLOBAL_GenericParameterValueU8TypeExt_type
        }

        public byte RequestMaskField
        {
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public byte MinField
        {
            // Min, max, current and step are all bytes from 0 to 255. This class never checks the
            // current value against them: a current value of 200 with a max of 100 is stored and
            // returned as 200.
            get { return ((Dop2_U8)Attributes[2]).GetData();  }
            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }

        //-------------------------------------------------------------------
        public byte MaxField
        {
            get { return ((Dop2_U8)Attributes[3]).GetData();  }
            set { ((Dop2_U8)Attributes[3]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public byte CurrentValueField
        {
            get { return ((Dop2_U8)Attributes[4]).GetData();  }
            set { ((Dop2_U8)Attributes[4]).SetData(value); }
        }
        //------------------------------------------------------------------
        public byte StepSizeField
        {
            get { return ((Dop2_U8)Attributes[5]).GetData(); }
            set { ((Dop2_U8)Attributes[5]).SetData(value); }
        }
        //------------------------------------------------------------------
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The enum is cast straight from the stored whole number, so values without a named
            // member pass through.
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[6]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[6]).SetValue((int)value); }
        }
        //-------------------------------------------------------------------
        public byte IntTypeExtField
        {
            // Slot 7 is kept as a raw byte next to the enum in slot 6. This class does not combine
            // or validate the two.
            get { return ((Dop2_U8)Attributes[7]).GetData();  }
            set { ((Dop2_U8)Attributes[7]).SetData(value); }
        }

    };
}
