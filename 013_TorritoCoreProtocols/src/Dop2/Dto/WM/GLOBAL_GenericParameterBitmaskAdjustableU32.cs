/*
 * Holds the 32-bit counterpart of the ushort bitmask parameter, with the same slot layout: a byte
 * in slot 1, uint values in slots 2 to 4 and an enum-coded number in slot 5. The base Dop2Object
 * decodes the bytes into Attributes, and every property reaches its slot through a cast to
 * Dop2_U8, Dop2_U32 or IWholeNumber before calling the wrapper's accessor.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    //-------------------------------------------------------------------
    public class GLOBAL_GenericParameterBitmaskAdjustableU32 : Dop2Object

    {
        public GLOBAL_GenericParameterBitmaskAdjustableU32(byte[] data) : base(data) { }
        public override int GetObjectId()
        {
            return 249; //GLOBAL_GenericParameterBitmaskAdjustableU32_type
        }

        public byte RequestMaskField
        {
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public uint VisibleBitsField
        {
            get { return ((Dop2_U32)Attributes[2]).GetData();  }
            set { ((Dop2_U32)Attributes[2]).SetData(value); }
        }

        //-------------------------------------------------------------------
        public uint AdjustableBitsField
        {
            // Slots 2 to 4 must hold Dop2_U32 wrappers. A Dop2_U16 in one of these slots makes the
            // cast throw rather than widen the value.
            get { return ((Dop2_U32)Attributes[3]).GetData();  }
            set { ((Dop2_U32)Attributes[3]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public uint CurrentValueField
        {
            // The value is read and written as a full uint, with no AND against the visible or
            // adjustable values done in this class.
            get { return ((Dop2_U32)Attributes[4]).GetData();  }
            set { ((Dop2_U32)Attributes[4]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[5]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[5]).SetValue((int)value); }
        }

    };
}
