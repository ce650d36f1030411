/*
 * Gives typed read and write access to a parameter object whose range, step and current value are
 * unsigned 16-bit numbers. The byte array goes to the Dop2Object base constructor, which fills
 * Attributes. Each property then works on one fixed slot from 1 to 8: it casts that slot to its
 * wrapper type and calls GetData or SetData, so the value lives in the wrapper and this class
 * keeps no copy.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    //-------------------------------------------------------------------
    public class GLOBAL_GenericParameterAdjustableU16 : Dop2Object
    {
        public GLOBAL_GenericParameterAdjustableU16(byte[] data) : base(data) { }
        /// <summary>
        /// Returns the same constant for every instance, whatever bytes were passed to the
        /// constructor.
        /// </summary>
        public override int GetObjectId()
        {
            return 305; //GLOBAL_GenericParameterAdjustableU16_type
        }

        public byte RequestMaskField
        {
            // Slot 1 must hold a Dop2_U8. If it holds another reference type, the cast throws
            // InvalidCastException, and the same applies to every typed slot below.
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public ushort MinVisibleField
        {
            get { return ((Dop2_U16)Attributes[2]).GetData();  }
            set { ((Dop2_U16)Attributes[2]).SetData(value); }
        }

        //-------------------------------------------------------------------
        public ushort MinAdjustableField
        {
            get { return ((Dop2_U16)Attributes[3]).GetData();  }
            set { ((Dop2_U16)Attributes[3]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public ushort MaxVisibleField
        {
            get { return ((Dop2_U16)Attributes[4]).GetData();  }
            set { ((Dop2_U16)Attributes[4]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public ushort MaxAdjustableField
        {
            get { return ((Dop2_U16)Attributes[5]).GetData();  }
            set { ((Dop2_U16)Attributes[5]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public ushort CurrentValueField
        {
            // The class never compares this value with the min, max or step slots, so any range or
            // step rule must be applied by the caller.
            get { return ((Dop2_U16)Attributes[6]).GetData();  }
            set { ((Dop2_U16)Attributes[6]).SetData(value); }
        }
        //------------------------------------------------------------------
        public ushort StepSizeField
        {
            get { return ((Dop2_U16)Attributes[7]).GetData(); }
            set { ((Dop2_U16)Attributes[7]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The whole number in slot 8 is cast to the enum unchecked, so a stored 99 comes back
            // as enum value 99 even if no named member has that value.
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[8]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[8]).SetValue((int)value); }
        }

    };
}
