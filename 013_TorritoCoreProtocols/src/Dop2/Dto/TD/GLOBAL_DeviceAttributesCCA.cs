using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 158, 
    /// Name of object: GLOBAL_DeviceAttributesCCA, 
    /// PLUGS2 attributes:
            /// 2 : [long]  long/uint32   : MilkCleaningCntr
            /// 3 : [long]  long/uint32   : BrewUnitDegreasingCntr
            /// 4 : [long]  long/uint32   : ManualDescalingCntr
            /// 5 : [long]  long/uint32   : DrinksTillDescaling
            /// 6 : [long]  long/uint32   : DrinksTillBrewUnitDegrease
            /// 7 : [int]   integer       : StateDescalingCartridge
            /// 8 : [char]  object        : StateBeanContainer  
            ///11 : [int]   integer       : DoorLock               Flag indicating the locking state of the door. See Torrito.Core.Protocols.Dop2.Dto.TD.GLOBAL_EnumDoorLock_EnumConst.
            ///12 : [uint]  short/uint16  : ProgramsTillDescaling
            ///13 : [long]  long/uint32   : MinutesOfHeating
            ///14 : [long]  long/uint32   : MinutesOfHeatingDescalingThreshold
            ///15 : [uint]  byte/uint8    : LevelWaterTank
            ///16 : [int]   integer       : FreshWaterTankState          Current state of the fresh water tank.
            ///17 : [int]   integer       : FasiaPanelState
            ///18 : [bool]  boolean       : SabbatActive
            ///19 : [bool]  boolean       : DescalingRequired
            ///20 : [bool]  boolean       : CleaningRequired
            ///21 : [bool]  boolean       : TraideFairModeActive
            ///22 : [long]  long/uint32   : SupportedProgramGroups
    /// </summary>
    public class GLOBAL_DeviceAttributesCCA : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_DeviceAttributesCCA(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 8, typeof(GLOBAL_StateBeanContainer) } })
        {
        }

        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public override int GetObjectId()
        {
            // This object id must match the header's id of 158 when objects are looked up by
            // number.
            return 158;
        }

        public uint MilkCleaningCntrField {
            // The counters are unsigned 32-bit values, so they never go negative and stay below
            // 4294967296.
            get { return ((Dop2_U32)Attributes[2]).GetData(); }
            set { ((Dop2_U32)Attributes[2]).SetData(value); }
        }

        public uint BrewUnitDegreasingCntrField {
            get { return ((Dop2_U32)Attributes[3]).GetData(); }
            set { ((Dop2_U32)Attributes[3]).SetData(value); }
        }

        public uint ManualDescalingCntrField {
            get { return ((Dop2_U32)Attributes[4]).GetData(); }
            set { ((Dop2_U32)Attributes[4]).SetData(value); }
        }

        public uint DrinksTillDescalingField {
            // The "till" counters and thresholds are read exactly as the device reports them; no
            // arithmetic is done here.
            get { return ((Dop2_U32)Attributes[5]).GetData(); }
            set { ((Dop2_U32)Attributes[5]).SetData(value); }
        }

        public uint DrinksTillBrewUnitDegreaseField {
            get { return ((Dop2_U32)Attributes[6]).GetData(); }
            set { ((Dop2_U32)Attributes[6]).SetData(value); }
        }
        public EnumDefinitions.GLOBAL_EnumStateDescalingCartridge StateDescalingCartridgeField {
            get { return (EnumDefinitions.GLOBAL_EnumStateDescalingCartridge) ((IWholeNumber) Attributes[7]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[7]).SetValue((int)value); }
        }


        public GLOBAL_StateBeanContainer StateBeanContainerField{
            // Attribute 8 is a nested object; indexes 9 and 10 are skipped, and the next property
            // maps to attribute 11.
            get { return (GLOBAL_StateBeanContainer)GetObject(8); }
            set { Attributes[8] = value; }
        }        
        /// <summary>
        /// Flag indicating the locking state of the door. See <see cref="EnumDefinitions.GLOBAL_EnumDoorLock"/>.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumDoorLock DoorLockField {
            // Attribute 11 follows 8 directly because the header defines no attributes 9 or 10.
            get { return (EnumDefinitions.GLOBAL_EnumDoorLock) ((IWholeNumber) Attributes[11]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[11]).SetValue((int)value); }
        }

        public ushort ProgramsTillDescalingField {
            // ProgramsTillDescaling is 16-bit, unlike the 32-bit drink counters, so it ranges from
            // 0 to 65535.
            get { return ((Dop2_U16)Attributes[12]).GetData(); }
            set { ((Dop2_U16)Attributes[12]).SetData(value); }
        }

        public uint MinutesOfHeatingField {
            get { return ((Dop2_U32)Attributes[13]).GetData(); }
            set { ((Dop2_U32)Attributes[13]).SetData(value); }
        }

        public uint MinutesOfHeatingDescalingThresholdField {
            get { return ((Dop2_U32)Attributes[14]).GetData(); }
            set { ((Dop2_U32)Attributes[14]).SetData(value); }
        }

        public byte LevelWaterTankField {
            // The water tank level is one byte, 0 to 255; no unit or scale is applied here.
            get { return ((Dop2_U8)Attributes[15]).GetData(); }
            set { ((Dop2_U8)Attributes[15]).SetData(value); }
        }
/// <summary>
        /// Current state of the fresh water tank.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumFreshWatertankState FreshWaterTankStateField {
            get { return (EnumDefinitions.GLOBAL_EnumFreshWatertankState) ((IWholeNumber) Attributes[16]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[16]).SetValue((int)value); }
        }
        public EnumDefinitions.GLOBAL_EnumFasciaPanelState FasiaPanelStateField {
            // The property name keeps the header's spelling, while the enum type is named
            // FasciaPanelState.
            get { return (EnumDefinitions.GLOBAL_EnumFasciaPanelState) ((IWholeNumber) Attributes[17]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[17]).SetValue((int)value); }
        }


        public bool SabbatActiveField {
            get { return ((Dop2_Bool)Attributes[18]).GetData(); }
            set { ((Dop2_Bool)Attributes[18]).SetData(value); }
        }

        public bool DescalingRequiredField {
            get { return ((Dop2_Bool)Attributes[19]).GetData(); }
            set { ((Dop2_Bool)Attributes[19]).SetData(value); }
        }

        public bool CleaningRequiredField {
            get { return ((Dop2_Bool)Attributes[20]).GetData(); }
            set { ((Dop2_Bool)Attributes[20]).SetData(value); }
        }

        public bool TraideFairModeActiveField {
            // The property name keeps the header's spelling, so renaming it would change the
            // public interface.
            get { return ((Dop2_Bool)Attributes[21]).GetData(); }
            set { ((Dop2_Bool)Attributes[21]).SetData(value); }
        }

        public uint SupportedProgramGroupsField {
            // SupportedProgramGroups is returned as a raw 32-bit value and is not decoded into
            // groups here.
            get { return ((Dop2_U32)Attributes[22]).GetData(); }
            set { ((Dop2_U32)Attributes[22]).SetData(value); }
        }


    }
}
