/*
 * Turns the bytes of one DOP2 object with id 1581 into typed properties over the base class's
 * Attributes. The constructor map sends indexes 8 to 11, 13 to 15, 19, 22 to 26, 30, 31 and 35 to
 * 38 through GetObject. Those cover parameter wrappers of several widths plus two structured
 * types, GLOBAL_PS_LoadInfo and GLOBAL_PS_MbeConfig. Indexes 1 to 7, 12 and 16 to 18 are cast
 * straight from Attributes into enums or raw Dop2_U8, Dop2_U16 and Dop2_U32 values, and their
 * setters change the existing object in place. Setters for mapped indexes replace the object in
 * the slot.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    using Torrito.Core.Protocols.Utils;

    /// <summary>
    /// Properties start at index 1, not 0 as in GLOBAL_PS_AttributesCCA. No property reads indexes
    /// 20, 21, 27 to 29 or 32 to 34.
    /// </summary>
    public class GLOBAL_PS_AttributesDWTDWM : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_AttributesDWTDWM(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 8, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 9, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 10, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 11, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 13, typeof(GLOBAL_PS_LoadInfo) }, { 14, typeof(GLOBAL_PS_MbeConfig) }, { 15, typeof(GLOBAL_GenericParameterValueBool) }, { 19, typeof(GLOBAL_GenericParameterValueReadOnlyS8) }, { 22, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 23, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 24, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 25, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 26, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 30, typeof(GLOBAL_GenericParameterValueReadOnlyU32) }, { 31, typeof(GLOBAL_GenericParameterValueReadOnlyU32) }, { 35, typeof(GLOBAL_GenericParameterValueReadOnlyBool) }, { 36, typeof(GLOBAL_GenericParameterValueReadOnlyBool) }, { 37, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 38, typeof(GLOBAL_GenericParameterValueReadOnlyU16) } })
        {
        }

        public override int GetObjectId()
        {
            // A constant; every instance reports 1581 whatever the parsed bytes hold.
            return 1581;
        }

        // Attribute[1]
        public EnumDefinitions.GLOBAL_EnumPrgId ProgIdField
        {
            get
            {
                // The program id sits at index 1 here but at index 0 in GLOBAL_PS_AttributesCCA,
                // so the same property name does not mean the same index. The whole number is
                // narrowed to int and then converted to the enum.
                return (EnumDefinitions.GLOBAL_EnumPrgId)(int)((IWholeNumber)this.Attributes[1]).GetWholeNumber();
            }

            // Writes through the IWholeNumber already at index 1; the enum goes in as its int
            // value.
            set
            {
                ((IWholeNumber)this.Attributes[1]).SetValue((int)value);
            }
        }

        // Attribute[2]
        public EnumDefinitions.GLOBAL_EnumPPhaseId ProgPhaseField
        {
            get
            {
                // Index 2 uses the same path as index 1, ending in a GLOBAL_EnumPPhaseId.
                return (EnumDefinitions.GLOBAL_EnumPPhaseId)(int)((IWholeNumber)this.Attributes[2]).GetWholeNumber();
            }

            set
            {
                ((IWholeNumber)this.Attributes[2]).SetValue((int)value);
            }
        }

        // Attribute[3]
        public ushort RemainingDurationField
        {
            get
            {
                // Index 3 is not in the map, so it is cast straight to Dop2_U16 and returned as a
                // ushort (0 to 65535).
                return ((Dop2_U16)this.Attributes[3]).GetData();
            }

            // SetData changes the existing Dop2_U16 in place rather than storing a new object at
            // index 3.
            set
            {
                ((Dop2_U16)this.Attributes[3]).SetData(value);
            }
        }

        // Attribute[4]
        public uint ElapsedTimeField
        {
            get
            {
                // Index 4 is the only raw 32-bit value in this class; the mapped U32 entries at 30
                // and 31 are wrappers instead.
                return ((Dop2_U32)this.Attributes[4]).GetData();
            }

            set
            {
                ((Dop2_U32)this.Attributes[4]).SetData(value);
            }
        }

        // Attribute[5]
        public ushort DelayStartCountdownField
        {
            get
            {
                // Index 5 is read like index 3, as a raw ushort.
                return ((Dop2_U16)this.Attributes[5]).GetData();
            }

            set
            {
                ((Dop2_U16)this.Attributes[5]).SetData(value);
            }
        }

        // Attribute[6]
        public ushort MaxProgrammDurationField
        {
            get
            {
                // Index 6 is a raw ushort. Index 37, with a similar property name, is a separate
                // mapped wrapper, and writing one does not change the other.
                return ((Dop2_U16)this.Attributes[6]).GetData();
            }

            set
            {
                ((Dop2_U16)this.Attributes[6]).SetData(value);
            }
        }

        // Attribute[7]
        public byte FavouriteNumberField
        {
            get
            {
                // Index 7 is a raw Dop2_U8, so the value is a byte from 0 to 255.
                return ((Dop2_U8)this.Attributes[7]).GetData();
            }

            set
            {
                ((Dop2_U8)this.Attributes[7]).SetData(value);
            }
        }

        // Attribute[8]
        public GLOBAL_GenericParameterValueReadOnlyU8 EcoFeedbackEnergyForecastField
        {
            get
            {
                // Index 8 is the first index in the map; it is read through GetObject as the 8-bit
                // wrapper.
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(8);
            }

            set
            {
                this.Attributes[8] = value;
            }
        }

        // Attribute[9]
        public GLOBAL_GenericParameterValueReadOnlyU8 EcoFeedbackWaterForecastField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(9);
            }

            set
            {
                this.Attributes[9] = value;
            }
        }

        // Attribute[10]
        public GLOBAL_GenericParameterValueReadOnlyU16 EcoFeedbackCurrentEnergyConsumptionField
        {
            get
            {
                // Index 10 is mapped as U16, while its neighbours 8, 9 and 11 are 8-bit wrappers.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(10);
            }

            set
            {
                this.Attributes[10] = value;
            }
        }

        // Attribute[11]
        public GLOBAL_GenericParameterValueReadOnlyU8 EcoFeedbackCurrentWaterConsumptionField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(11);
            }

            set
            {
                this.Attributes[11] = value;
            }
        }

        // Attribute[12]
        public EnumDefinitions.GLOBAL_EnumPerfectDry PerfectDryField
        {
            get
            {
                // Index 12 is outside the map, so it is read as a whole number and converted to
                // GLOBAL_EnumPerfectDry.
                return (EnumDefinitions.GLOBAL_EnumPerfectDry)(int)((IWholeNumber)this.Attributes[12]).GetWholeNumber();
            }

            set
            {
                ((IWholeNumber)this.Attributes[12]).SetValue((int)value);
            }
        }

        // Attribute[13]
        public GLOBAL_PS_LoadInfo LoadInfoField
        {
            get
            {
                // Index 13 is mapped to GLOBAL_PS_LoadInfo, a structured object and not a single
                // parameter wrapper, so the caller gets that nested object as a whole.
                return (GLOBAL_PS_LoadInfo)this.GetObject(13);
            }

            // Replaces the whole nested object at index 13 with the given instance.
            set
            {
                this.Attributes[13] = value;
            }
        }

        // Attribute[14]
        public GLOBAL_PS_MbeConfig MbeConfigField
        {
            get
            {
                // Index 14 is mapped to the structured type GLOBAL_PS_MbeConfig.
                return (GLOBAL_PS_MbeConfig)this.GetObject(14);
            }

            set
            {
                this.Attributes[14] = value;
            }
        }

        // Attribute[15]
        public GLOBAL_GenericParameterValueBool EcoProgramActiveField
        {
            get
            {
                // Index 15 is mapped to GLOBAL_GenericParameterValueBool. Indexes 35 and 36 use
                // the read-only bool wrapper instead, so these casts are not interchangeable.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(15);
            }

            set
            {
                this.Attributes[15] = value;
            }
        }

        // Attribute[16]
        public ushort HoursOfOperationField
        {
            get
            {
                // Index 16 is a raw ushort read straight from Attributes.
                return ((Dop2_U16)this.Attributes[16]).GetData();
            }

            set
            {
                ((Dop2_U16)this.Attributes[16]).SetData(value);
            }
        }

        // Attribute[17]
        public EnumDefinitions.GLOBAL_EnumSubPPhaseId ProgSubPhaseField
        {
            get
            {
                // The sub-phase sits at index 17 here but at index 2 in GLOBAL_PS_AttributesCCA.
                return (EnumDefinitions.GLOBAL_EnumSubPPhaseId)(int)((IWholeNumber)this.Attributes[17]).GetWholeNumber();
            }

            set
            {
                ((IWholeNumber)this.Attributes[17]).SetValue((int)value);
            }
        }

        // Attribute[18]
        public ushort ProgressBarField
        {
            get
            {
                // ProgressBarField is a raw ushort at index 18 here, while GLOBAL_PS_AttributesCCA
                // exposes a wrapper object at index 3 under the same name. Code written against
                // one class cannot use this property the same way on the other.
                return ((Dop2_U16)this.Attributes[18]).GetData();
            }

            set
            {
                ((Dop2_U16)this.Attributes[18]).SetData(value);
            }
        }

        // Attribute[19]
        public GLOBAL_GenericParameterValueReadOnlyS8 ResidualMoistureField
        {
            get
            {
                // Index 19 is the only signed entry (S8) in the map.
                return (GLOBAL_GenericParameterValueReadOnlyS8)this.GetObject(19);
            }

            set
            {
                this.Attributes[19] = value;
            }
        }

        // Attribute[22]
        public GLOBAL_GenericParameterValueReadOnlyU16 RemainingTimeField
        {
            get
            {
                // Index 22 is the first property after the gap at 20 and 21.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(22);
            }

            set
            {
                this.Attributes[22] = value;
            }
        }

        // Attribute[23]
        public GLOBAL_GenericParameterValueReadOnlyU16 MaxLoadField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(23);
            }

            set
            {
                this.Attributes[23] = value;
            }
        }

        // Attribute[24]
        public GLOBAL_GenericParameterValueReadOnlyU8 LoadTypeField
        {
            get
            {
                // Indexes 24, 25 and 26 are all mapped to the 8-bit wrapper.
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(24);
            }

            set
            {
                this.Attributes[24] = value;
            }
        }

        // Attribute[25]
        public GLOBAL_GenericParameterValueReadOnlyU8 LoadLevelField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(25);
            }

            set
            {
                this.Attributes[25] = value;
            }
        }

        // Attribute[26]
        public GLOBAL_GenericParameterValueReadOnlyU8 RecommendedDosageField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(26);
            }

            set
            {
                this.Attributes[26] = value;
            }
        }

        // Attribute[30]
        public GLOBAL_GenericParameterValueReadOnlyU32 EcoFeedbackCurrentEnergyCostsField
        {
            get
            {
                // Indexes 30 and 31 are mapped to the U32 wrapper.
                return (GLOBAL_GenericParameterValueReadOnlyU32)this.GetObject(30);
            }

            set
            {
                this.Attributes[30] = value;
            }
        }

        // Attribute[31]
        public GLOBAL_GenericParameterValueReadOnlyU32 EcoFeedbackCurrentWaterCostsField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU32)this.GetObject(31);
            }

            set
            {
                this.Attributes[31] = value;
            }
        }

        // Attribute[35]
        public GLOBAL_GenericParameterValueReadOnlyBool StartedViaMobileControlField
        {
            get
            {
                // Indexes 35 and 36 are mapped to the read-only bool wrapper.
                return (GLOBAL_GenericParameterValueReadOnlyBool)this.GetObject(35);
            }

            set
            {
                this.Attributes[35] = value;
            }
        }

        // Attribute[36]
        public GLOBAL_GenericParameterValueReadOnlyBool PeakLoadSignalField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyBool)this.GetObject(36);
            }

            set
            {
                this.Attributes[36] = value;
            }
        }

        // Attribute[37]
        public GLOBAL_GenericParameterValueReadOnlyU16 MaxProgramDurationField
        {
            get
            {
                // Index 37 is mapped as U16 and is separate from the raw value at index 6.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(37);
            }

            set
            {
                this.Attributes[37] = value;
            }
        }

        // Attribute[38]
        public GLOBAL_GenericParameterValueReadOnlyU16 DesinfectionTimeField
        {
            get
            {
                // Index 38 is the highest index in the map and the last property of the class.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(38);
            }

            set
            {
                this.Attributes[38] = value;
            }
        }
    }
}
