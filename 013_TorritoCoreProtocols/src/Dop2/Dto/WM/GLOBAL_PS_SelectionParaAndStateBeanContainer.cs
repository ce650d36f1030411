/*
 * Defines typed views over five DOP2 objects: cooking-selection parameters (id 159), three
 * selection-parameter sets with ids 1580, 103 and 100, and a three-slot bean-container state (id
 * 224). Each class passes the raw bytes to the Dop2Object base and exposes attributes by one-based
 * index, casting each entry to its wire type before reading or writing it in place. The DW, TD and
 * WM classes also give the base constructor a map from attribute index to a nested object type.
 * Their nested properties fetch that entry through GetObject and replace it whole on write.
 */
using Torrito.Core.Protocols.Utils;
using Torrito.Core.Protocols.Dop2.Dto.WM;
using Torrito.Logging;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    /// <summary>
    /// Only attributes 1 to 27, 35 and 36 have properties. Whatever the parser holds at 28 to 34
    /// stays reachable only through Attributes.
    /// </summary>
    public class GLOBAL_PS_SelectionParaCCA : Dop2Object
    {
        public GLOBAL_PS_SelectionParaCCA(byte[] data) : base(data) { }

        /// <summary>
        /// Every instance reports 159 as its object id, independent of the parsed bytes.
        /// </summary>
        public override int GetObjectId()
        {
            return 159;
        }

        public byte GrillLevelField
        {
            get { return ((Dop2_U8)Attributes[1]).GetData(); }

            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }

        public byte MoistureField
        {
            get { return ((Dop2_U8)Attributes[2]).GetData(); }

            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }

        public byte BrowningField
        {
            get { return ((Dop2_U8)Attributes[3]).GetData(); }

            set { ((Dop2_U8)Attributes[3]).SetData(value); }
        }

        public byte DonenessField
        {
            get { return ((Dop2_U8)Attributes[4]).GetData(); }

            set { ((Dop2_U8)Attributes[4]).SetData(value); }
        }

        public byte LevelField
        {
            get { return ((Dop2_U8)Attributes[5]).GetData(); }

            set { ((Dop2_U8)Attributes[5]).SetData(value); }
        }

        /// <summary>
        /// TemperatureField and CoreTemperatureField are 16-bit attributes, read and written as
        /// ushort with no scaling applied here.
        /// </summary>
        public ushort TemperatureField
        {
            get { return ((Dop2_U16)Attributes[6]).GetData(); }

            set { ((Dop2_U16)Attributes[6]).SetData(value); }
        }

        public ushort CoreTemperatureField
        {
            get { return ((Dop2_U16)Attributes[7]).GetData(); }

            set { ((Dop2_U16)Attributes[7]).SetData(value); }
        }

        public ushort StartBurstOfSteam1Field
        {
            get { return ((Dop2_U16)Attributes[8]).GetData(); }

            set { ((Dop2_U16)Attributes[8]).SetData(value); }
        }

        public ushort StartBurstOfSteam2Field
        {
            get { return ((Dop2_U16)Attributes[9]).GetData(); }

            set { ((Dop2_U16)Attributes[9]).SetData(value); }
        }

        public ushort StartBurstOfSteam3Field
        {
            get { return ((Dop2_U16)Attributes[10]).GetData(); }

            set { ((Dop2_U16)Attributes[10]).SetData(value); }
        }

        public ushort WeightField
        {
            get { return ((Dop2_U16)Attributes[11]).GetData(); }

            set { ((Dop2_U16)Attributes[11]).SetData(value); }
        }

        /// <summary>
        /// Duration and MwDuration are 32-bit while StartAt and EndAt are 64-bit. Each setter's
        /// parameter type matches its cast, so a value outside that range has to be narrowed by the
        /// caller before assignment.
        /// </summary>
        public uint DurationField
        {
            get { return ((Dop2_U32)Attributes[12]).GetData(); }

            set { ((Dop2_U32)Attributes[12]).SetData(value); }
        }

        public ulong StartAtField
        {
            get { return ((Dop2_U64)Attributes[13]).GetData(); }

            set { ((Dop2_U64)Attributes[13]).SetData(value); }
        }

        public ulong EndAtField
        {
            get { return ((Dop2_U64)Attributes[14]).GetData(); }

            set { ((Dop2_U64)Attributes[14]).SetData(value); }
        }

        public byte MwPowerField
        {
            get { return ((Dop2_U8)Attributes[15]).GetData(); }

            set { ((Dop2_U8)Attributes[15]).SetData(value); }
        }

        public ushort RfModeField
        {
            get { return ((Dop2_U16)Attributes[16]).GetData(); }

            set { ((Dop2_U16)Attributes[16]).SetData(value); }
        }

        public ushort RfEnergyQuantityField
        {
            get { return ((Dop2_U16)Attributes[17]).GetData(); }

            set { ((Dop2_U16)Attributes[17]).SetData(value); }
        }

        public byte NumberOfSteamBurstsField
        {
            get { return ((Dop2_U8)Attributes[18]).GetData(); }

            set { ((Dop2_U8)Attributes[18]).SetData(value); }
        }

        public uint MwDurationField
        {
            get { return ((Dop2_U32)Attributes[19]).GetData(); }

            set { ((Dop2_U32)Attributes[19]).SetData(value); }
        }

        /// <summary>
        /// Each property is bound only to its literal index. Moving properties around in the class
        /// changes nothing, but editing an index quietly switches which attribute is read or
        /// written, as long as the wrapper type still matches.
        /// </summary>
        public bool ShowCalculatedRemainingTimeField
        {
            get { return ((Dop2_Bool)Attributes[20]).GetData(); }

            set { ((Dop2_Bool)Attributes[20]).SetData(value); }
        }

        public bool UseRapidHeatingField
        {
            get { return ((Dop2_Bool)Attributes[21]).GetData(); }

            set { ((Dop2_Bool)Attributes[21]).SetData(value); }
        }

        public bool SetDoorLockField
        {
            get { return ((Dop2_Bool)Attributes[22]).GetData(); }

            set { ((Dop2_Bool)Attributes[22]).SetData(value); }
        }

        public bool UseRotisserieField
        {
            get { return ((Dop2_Bool)Attributes[23]).GetData(); }

            set { ((Dop2_Bool)Attributes[23]).SetData(value); }
        }

        public bool UsePreHeatingField
        {
            get { return ((Dop2_Bool)Attributes[24]).GetData(); }

            set { ((Dop2_Bool)Attributes[24]).SetData(value); }
        }

        public bool UseCrispFunctionField
        {
            get { return ((Dop2_Bool)Attributes[25]).GetData(); }

            set { ((Dop2_Bool)Attributes[25]).SetData(value); }
        }

        public bool UseRapidCoolingField
        {
            get { return ((Dop2_Bool)Attributes[26]).GetData(); }

            set { ((Dop2_Bool)Attributes[26]).SetData(value); }
        }

        public bool UseHoldingField
        {
            get { return ((Dop2_Bool)Attributes[27]).GetData(); }

            set { ((Dop2_Bool)Attributes[27]).SetData(value); }
        }

        /// <summary>
        /// The index jumps from 27 to 35 here. A cast failure in this getter means the parsed entry
        /// at 35 is not a Dop2_U8.
        /// </summary>
        public byte DrinksInCoffeeListField
        {
            get { return ((Dop2_U8)Attributes[35]).GetData(); }

            set { ((Dop2_U8)Attributes[35]).SetData(value); }
        }

        public byte CurrentDrinkIdxField
        {
            get { return ((Dop2_U8)Attributes[36]).GetData(); }

            set { ((Dop2_U8)Attributes[36]).SetData(value); }
        }
    }

    /// <summary>
    /// Only attribute 3 is registered as a nested type, as GLOBAL_PS_ExtrasDW; attributes 1 and 2
    /// are scalar wrappers.
    /// </summary>
    public class GLOBAL_PS_SelectionParaDW : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_SelectionParaDW(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 3, typeof(GLOBAL_PS_ExtrasDW) } })
        {
        }

        /// <summary>
        /// Fixed id 1580 for every instance.
        /// </summary>
        public override int GetObjectId()
        {
            return 1580;
        }

        public ulong DelayedStartField
        {
            get { return ((Dop2_U64)Attributes[1]).GetData(); }

            set { ((Dop2_U64)Attributes[1]).SetData(value); }
        }

        public byte DelayedStartModeField
        {
            get { return ((Dop2_U8)Attributes[2]).GetData(); }

            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }

        /// <summary>
        /// The getter casts the result of GetObject(3) to GLOBAL_PS_ExtrasDW, so this index must
        /// stay equal to the key 3 in the type map given to the base constructor. If the two drift
        /// apart, the cast can throw InvalidCastException.
        /// </summary>
        public GLOBAL_PS_ExtrasDW ProgExtrasField
        {
            get { return (GLOBAL_PS_ExtrasDW)GetObject(3); }

            // The scalar setters call SetData on the existing attribute, but this one stores the
            // given instance itself in slot 3. Later changes the caller makes to that object
            // therefore show through this property.
            set { Attributes[3] = value; }
        }
    }

    /// <summary>
    /// Registers GLOBAL_PS_ExtrasTD at index 6, the last exposed attribute, after the delay,
    /// moisture, drying-time and assistant scalars at 1 to 5.
    /// </summary>
    public class GLOBAL_PS_SelectionParaTD : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_SelectionParaTD(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 6, typeof(GLOBAL_PS_ExtrasTD) } })
        {
        }

        public override int GetObjectId()
        {
            return 103;
        }

        public ulong DelayedStartField
        {
            get { return ((Dop2_U64)Attributes[1]).GetData(); }

            set { ((Dop2_U64)Attributes[1]).SetData(value); }
        }

        public byte DelayedStartModeField
        {
            get { return ((Dop2_U8)Attributes[2]).GetData(); }

            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }

        public ushort ResidualMoistureField
        {
            get { return ((Dop2_U16)Attributes[3]).GetData(); }

            set { ((Dop2_U16)Attributes[3]).SetData(value); }
        }

        public ushort DryingTimeField
        {
            get { return ((Dop2_U16)Attributes[4]).GetData(); }

            set { ((Dop2_U16)Attributes[4]).SetData(value); }
        }

        /// <summary>
        /// Held as a 32-bit value and read and written as a whole uint; its bits are not
        /// interpreted here.
        /// </summary>
        public uint ProgramAssistantField
        {
            get { return ((Dop2_U32)Attributes[5]).GetData(); }

            set { ((Dop2_U32)Attributes[5]).SetData(value); }
        }

        public GLOBAL_PS_ExtrasTD ExtrasField
        {
            get { return (GLOBAL_PS_ExtrasTD)GetObject(6); }

            // Replaces the nested entry at 6 by reference, as in the DW class, and leaves the
            // scalar attributes untouched.
            set { Attributes[6] = value; }
        }
    }

    /// <summary>
    /// Two nested types are registered, GLOBAL_PS_AutoDosing at 13 and GLOBAL_PS_ExtrasWM at 14,
    /// and both nested getters depend on those keys.
    /// </summary>
    public class GLOBAL_PS_SelectionParaWM : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_SelectionParaWM(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 13, typeof(GLOBAL_PS_AutoDosing) }, { 14, typeof(GLOBAL_PS_ExtrasWM) } })
        {
        }


        /// <summary>
        /// Reports 100. The constructor above is the only place that ties indices 13 and 14 to
        /// their nested types.
        /// </summary>
        public override int GetObjectId()
        {
            return 100;
        }

        public ulong DelayedStartField
        {
            get { return ((Dop2_U64)Attributes[1]).GetData(); }

            set { ((Dop2_U64)Attributes[1]).SetData(value); }
        }

        public byte DelayedStartModeField
        {
            get { return ((Dop2_U8)Attributes[2]).GetData(); }

            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }

        /// <summary>
        /// Temperature here is one byte, unlike the 16-bit TemperatureField of the
        /// cooking-selection class, so values above 255 cannot be set through it.
        /// </summary>
        public byte TemperatureField
        {
            get { return ((Dop2_U8)Attributes[3]).GetData(); }

            set { ((Dop2_U8)Attributes[3]).SetData(value); }
        }

        public byte TemperatureInfoField
        {
            get { return ((Dop2_U8)Attributes[4]).GetData(); }

            set { ((Dop2_U8)Attributes[4]).SetData(value); }
        }

        public byte SpinSpeedField
        {
            get { return ((Dop2_U8)Attributes[5]).GetData(); }

            set { ((Dop2_U8)Attributes[5]).SetData(value); }
        }

        public byte SoilingDegreeField
        {
            get { return ((Dop2_U8)Attributes[6]).GetData(); }

            set { ((Dop2_U8)Attributes[6]).SetData(value); }
        }

        public byte MasterCareField
        {
            get { return ((Dop2_U8)Attributes[7]).GetData(); }

            set { ((Dop2_U8)Attributes[7]).SetData(value); }
        }

        public byte CapField
        {
            get { return ((Dop2_U8)Attributes[8]).GetData(); }

            set { ((Dop2_U8)Attributes[8]).SetData(value); }
        }

        /// <summary>
        /// Attributes 9 and 10 and the later 18 and 19 are separate entries with the same uint
        /// type. Writing one pair leaves the other unchanged, so code that must keep both in step
        /// has to set each.
        /// </summary>
        public uint StainsSelectionDepricatedField
        {
            get { return ((Dop2_U32)Attributes[9]).GetData(); }

            set { ((Dop2_U32)Attributes[9]).SetData(value); }
        }

        public uint ProgramAssistentDepricatedField
        {
            get { return ((Dop2_U32)Attributes[10]).GetData(); }

            set { ((Dop2_U32)Attributes[10]).SetData(value); }
        }

        public byte PreparationSpinLevelField
        {
            get { return ((Dop2_U8)Attributes[11]).GetData(); }

            set { ((Dop2_U8)Attributes[11]).SetData(value); }
        }

        public byte SpinDurationField
        {
            get { return ((Dop2_U8)Attributes[12]).GetData(); }

            set { ((Dop2_U8)Attributes[12]).SetData(value); }
        }

        public GLOBAL_PS_AutoDosing AutoDosingField
        {
            get { return (GLOBAL_PS_AutoDosing)GetObject(13); }

            set { Attributes[13] = value; }
        }

        public GLOBAL_PS_ExtrasWM ExtrasField
        {
            get { return (GLOBAL_PS_ExtrasWM)GetObject(14); }

            set { Attributes[14] = value; }
        }

        /// <summary>
        /// Indices 16 and 17 have no property. Load sits at 15 and the next exposed attribute is
        /// 18.
        /// </summary>
        public ushort LoadField
        {
            get { return ((Dop2_U16)Attributes[15]).GetData(); }

            set { ((Dop2_U16)Attributes[15]).SetData(value); }
        }

        public uint ProgramAssistentField
        {
            get { return ((Dop2_U32)Attributes[18]).GetData(); }

            set { ((Dop2_U32)Attributes[18]).SetData(value); }
        }

        public uint StainsSelectionField
        {
            get { return ((Dop2_U32)Attributes[19]).GetData(); }

            set { ((Dop2_U32)Attributes[19]).SetData(value); }
        }
    }

    /// <summary>
    /// Holds three attributes of the same enum type, one per container slot, each read and written
    /// through IWholeNumber.
    /// </summary>
    public class GLOBAL_StateBeanContainer : Dop2Object
    {
        public GLOBAL_StateBeanContainer(byte[] data) : base(data) { }

        public override int GetObjectId()
        {
            return 224;
        }

        /// <summary>
        /// As with the payment enums, the cast from GetWholeNumber does not check that the number
        /// is a defined GLOBAL_EnumBeanContainerState member. The setter writes the enum's int
        /// value back to the same slot.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumBeanContainerState StateBeanContainer1Field
        {
            get { return (EnumDefinitions.GLOBAL_EnumBeanContainerState)((IWholeNumber)Attributes[1]).GetWholeNumber(); }

	        set { ((IWholeNumber)Attributes[1]).SetValue((int)value); }
        }

        public EnumDefinitions.GLOBAL_EnumBeanContainerState StateBeanContainer2Field
        {
            get { return (EnumDefinitions.GLOBAL_EnumBeanContainerState)((IWholeNumber)Attributes[2]).GetWholeNumber(); }

	        set { ((IWholeNumber)Attributes[2]).SetValue((int)value); }
        }

        public EnumDefinitions.GLOBAL_EnumBeanContainerState StateBeanContainer3Field
        {
            get { return (EnumDefinitions.GLOBAL_EnumBeanContainerState)((IWholeNumber)Attributes[3]).GetWholeNumber(); }

	        set { ((IWholeNumber)Attributes[3]).SetValue((int)value); }
        }
    }
}
