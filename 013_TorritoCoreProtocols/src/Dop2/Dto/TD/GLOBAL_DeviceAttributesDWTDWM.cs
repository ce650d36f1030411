using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1587, 
    /// Name of object: GLOBAL_DeviceAttributesDWTDWM, 
    /// PLUGS2 attributes:
            /// 1 : [int]   integer       : DoorState              Flag indicating the opening state of the door. See Torrito.Core.Protocols.Dop2.Dto.TD.GLOBAL_EnumDoorState_EnumConst.
            /// 2 : [char]  object        : OptCapDetectInfo  
            /// 3 : [char]  object        : EcoFeedbackEnergyConsumptionLastProg
            /// 4 : [char]  object        : EcoFeedbackWaterConsumptionLastProg
            /// 5 : [char]  object        : EcoFeedbackTotalEnergyConsumption
            /// 6 : [char]  object        : EcoFeedbackTotalWaterConsumption
            /// 7 : [int]   array(0..n) struct : DosContainerInfo
            /// 8 : [uint]  byte/uint8    : SaltContainer
            /// 9 : [uint]  byte/uint8    : RinseAid
            ///10 : [uint]  short/uint16  : Tabs
            ///11 : [int]   integer       : EcoFeedbackFilterState
            ///12 : [bool]  boolean       : EcoFeedbackFilterStateValid
            ///13 : [char]  object        : DemoMenuAccess  
            ///14 : [char]  object        : MotoePosition  
            ///15 : [char]  object        : DoorOpeningFromExternAllowed  
    /// </summary>
    public class GLOBAL_DeviceAttributesDWTDWM : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_DeviceAttributesDWTDWM(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 2, typeof(GLOBAL_DeviceOptCapDetectInfo) }, { 3, typeof(GLOBAL_GenericParameterValueU16) }, { 4, typeof(GLOBAL_GenericParameterValueU16) }, { 5, typeof(GLOBAL_GenericParameterValueU32) }, { 6, typeof(GLOBAL_GenericParameterValueU32) }, { 13, typeof(GLOBAL_GenericParameterValueBool) }, { 14, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 15, typeof(GLOBAL_GenericParameterValueReadOnlyBool) } })
        {
        }

        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public override int GetObjectId()
        {
            // This id must match the header's id of 1587 for this object to be matched.
            return 1587;
        }
/// <summary>
        /// Flag indicating the opening state of the door. See <see cref="EnumDefinitions.GLOBAL_EnumDoorState"/>.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumDoorState DoorStateField {
            get { return (EnumDefinitions.GLOBAL_EnumDoorState) ((IWholeNumber) Attributes[1]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[1]).SetValue((int)value); }
        }


        public GLOBAL_DeviceOptCapDetectInfo OptCapDetectInfoField{
            get { return (GLOBAL_DeviceOptCapDetectInfo)GetObject(2); }
            set { Attributes[2] = value; }
        }        

        public GLOBAL_GenericParameterValueU16 EcoFeedbackEnergyConsumptionLastProgField{
            // The last-program figures use 16-bit generic values, while the totals at attributes 5
            // and 6 use 32-bit ones.
            get { return (GLOBAL_GenericParameterValueU16)GetObject(3); }
            set { Attributes[3] = value; }
        }        

        public GLOBAL_GenericParameterValueU16 EcoFeedbackWaterConsumptionLastProgField{
            get { return (GLOBAL_GenericParameterValueU16)GetObject(4); }
            set { Attributes[4] = value; }
        }        

        public GLOBAL_GenericParameterValueU32 EcoFeedbackTotalEnergyConsumptionField{
            get { return (GLOBAL_GenericParameterValueU32)GetObject(5); }
            set { Attributes[5] = value; }
        }        

        public GLOBAL_GenericParameterValueU32 EcoFeedbackTotalWaterConsumptionField{
            get { return (GLOBAL_GenericParameterValueU32)GetObject(6); }
            set { Attributes[6] = value; }
        }        

        public Dop2_AStruct DosContainerInfoField {
            // The container info is an array of structs of variable length, from 0 to n; an empty
            // array is valid.
            get { return (Dop2_AStruct)Attributes[7]; }
            set { Attributes[7] = value; }
        }

        public byte SaltContainerField {
            get { return ((Dop2_U8)Attributes[8]).GetData(); }
            set { ((Dop2_U8)Attributes[8]).SetData(value); }
        }

        public byte RinseAidField {
            get { return ((Dop2_U8)Attributes[9]).GetData(); }
            set { ((Dop2_U8)Attributes[9]).SetData(value); }
        }

        public ushort TabsField {
            // Tabs is 16-bit, whereas salt and rinse aid at attributes 8 and 9 are single bytes
            // from 0 to 255.
            get { return ((Dop2_U16)Attributes[10]).GetData(); }
            set { ((Dop2_U16)Attributes[10]).SetData(value); }
        }
        public EnumDefinitions.GLOBAL_EnumEcoFeedbackFilterState EcoFeedbackFilterStateField {
            get { return (EnumDefinitions.GLOBAL_EnumEcoFeedbackFilterState) ((IWholeNumber) Attributes[11]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[11]).SetValue((int)value); }
        }


        public bool EcoFeedbackFilterStateValidField {
            // EcoFeedbackFilterStateValid tells whether the filter state at attribute 11 can be
            // relied on.
            get { return ((Dop2_Bool)Attributes[12]).GetData(); }
            set { ((Dop2_Bool)Attributes[12]).SetData(value); }
        }

        public GLOBAL_GenericParameterValueBool DemoMenuAccessField{
            get { return (GLOBAL_GenericParameterValueBool)GetObject(13); }
            set { Attributes[13] = value; }
        }        

        public GLOBAL_GenericParameterValueReadOnlyU8 MotoePositionField{
            // This is a read-only generic value type; the setter still replaces the whole
            // attribute entry.
            get { return (GLOBAL_GenericParameterValueReadOnlyU8)GetObject(14); }
            set { Attributes[14] = value; }
        }        

        public GLOBAL_GenericParameterValueReadOnlyBool DoorOpeningFromExternAllowedField{
            get { return (GLOBAL_GenericParameterValueReadOnlyBool)GetObject(15); }
            set { Attributes[15] = value; }
        }        

    }
}
