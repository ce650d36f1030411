/*
 * Exposes a parameter object made of a one-byte slot 1, three ushort slots 2 to 4 and an
 * enum-coded slot 5, all read from the Attributes that the Dop2Object base builds from the raw
 * bytes. Each property casts its slot to the expected wrapper and delegates to GetData/SetData, or
 * to GetWholeNumber/SetValue for the enum, so values pass straight through without conversion.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    //-------------------------------------------------------------------
    public class GLOBAL_GenericParameterBitmaskAdjustableU16 : Dop2Object

    {
        public GLOBAL_GenericParameterBitmaskAdjustableU16(byte[] data) : base(data) { }
        public override int GetObjectId()
        {
            return 248; //GLOBAL_GenericParameterBitmaskAdjustableU16_type
        }

        public byte RequestMaskField
        {
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public ushort VisibleBitsField
        {
            get { return ((Dop2_U16)Attributes[2]).GetData();  }
            set { ((Dop2_U16)Attributes[2]).SetData(value); }
        }

        //-------------------------------------------------------------------
        public ushort AdjustableBitsField
        {
            // The visible and adjustable values are stored as plain ushort numbers. The class
            // never combines them with CurrentValueField, so any masking of one by another is left
            // to the caller.
            get { return ((Dop2_U16)Attributes[3]).GetData();  }
            set { ((Dop2_U16)Attributes[3]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public ushort CurrentValueField
        {
            get { return ((Dop2_U16)Attributes[4]).GetData();  }
            set { ((Dop2_U16)Attributes[4]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The setter writes the enum's underlying int into slot 5, so the value is kept
            // without checking that it names a member.
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[5]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[5]).SetValue((int)value); }
        }

    };
}
