/*
 * Turns the bytes of one DOP2 object with id 160 into typed properties that read and write the
 * base class's Attributes by index. The constructor hands the base a map from attribute index to
 * nested type. Indexes in that map are read through GetObject and cast to the mapped type. Every
 * other index is cast straight from Attributes to IWholeNumber, Dop2_U8 or Dop2_U32. Enum and
 * scalar setters change the attribute object already at the index, while nested setters put a new
 * object into the slot. Each getter's cast has to match what sits at its index, or the cast throws
 * InvalidCastException.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    using Torrito.Core.Protocols.Utils;

    /// <summary>
    /// Properties cover indexes 0 to 27; none reads index 15 or 17.
    /// </summary>
    public class GLOBAL_PS_AttributesCCA : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_AttributesCCA(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 3, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 4, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 5, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 6, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 7, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 8, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 9, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 12, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 13, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 14, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 18, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 21, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 22, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 23, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 24, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 25, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 26, typeof(GLOBAL_GenericParameterValueReadOnlyU64) }, { 27, typeof(GLOBAL_GenericParameterValueReadOnlyU8) } })
        {
        }

        /// <summary>
        /// The value is a constant, so every instance reports 160 whatever bytes were parsed; the
        /// other classes here use 1581, 165, 93, 121, 116 and 115.
        /// </summary>
        public override int GetObjectId()
        {
            return 160;
        }

        // Attribute[0]
        public EnumDefinitions.GLOBAL_EnumPrgId ProgIdField
        {
            // Reads the whole number at index 0 and narrows it through int before the enum
            // conversion. C# accepts any int in that conversion, so a number with no named
            // GLOBAL_EnumPrgId member comes back as an unnamed enum value, not an error.
            get
            {
                return (EnumDefinitions.GLOBAL_EnumPrgId)(int)((IWholeNumber)this.Attributes[0]).GetWholeNumber();
            }

            // Writes through the IWholeNumber already at index 0 rather than replacing it, so the
            // slot keeps its parsed attribute object; the enum goes in as its underlying int.
            set
            {
                ((IWholeNumber)this.Attributes[0]).SetValue((int)value);
            }
        }

        // Attribute[1]
        public EnumDefinitions.GLOBAL_EnumPPhaseId ProgPhaseField
        {
            // Index 1 uses the same read path as index 0, ending in a GLOBAL_EnumPPhaseId.
            get
            {
                return (EnumDefinitions.GLOBAL_EnumPPhaseId)(int)((IWholeNumber)this.Attributes[1]).GetWholeNumber();
            }

            set
            {
                ((IWholeNumber)this.Attributes[1]).SetValue((int)value);
            }
        }

        // Attribute[2]
        public EnumDefinitions.GLOBAL_EnumSubPPhaseId ProgSubPhaseField
        {
            // Index 2 uses the same path again, ending in a GLOBAL_EnumSubPPhaseId.
            get
            {
                return (EnumDefinitions.GLOBAL_EnumSubPPhaseId)(int)((IWholeNumber)this.Attributes[2]).GetWholeNumber();
            }

            set
            {
                ((IWholeNumber)this.Attributes[2]).SetValue((int)value);
            }
        }

        // Attribute[3]
        public GLOBAL_GenericParameterValueReadOnlyU16 ProgressBarField
        {
            // Index 3 is in the constructor map as GLOBAL_GenericParameterValueReadOnlyU16, so the
            // read goes through GetObject; this cast and the map entry have to name the same type.
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(3);
            }

            // Replaces the whole object at index 3 instead of changing a value inside the old one,
            // so an object fetched earlier from the getter is no longer the one this instance
            // holds.
            set
            {
                this.Attributes[3] = value;
            }
        }

        // Attribute[4]
        public GLOBAL_GenericParameterValueReadOnlyU16 StepRemainingTimeField
        {
            get
            {
                // Index 4 has the same U16 wrapper type in the map as index 3.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(4);
            }

            set
            {
                this.Attributes[4] = value;
            }
        }

        // Attribute[5]
        public GLOBAL_GenericParameterValueReadOnlyU16 TotalRemainingTimeField
        {
            get
            {
                // Index 5 is also mapped as U16; indexes 3 to 7 all use that width.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(5);
            }

            set
            {
                this.Attributes[5] = value;
            }
        }

        // Attribute[6]
        public GLOBAL_GenericParameterValueReadOnlyU16 DisplayTemperatureField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(6);
            }

            set
            {
                this.Attributes[6] = value;
            }
        }

        // Attribute[7]
        public GLOBAL_GenericParameterValueReadOnlyU16 DisplayCoreTemperatureField
        {
            get
            {
                // Index 7 is the last of the five U16 wrappers in a row (3 to 7).
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(7);
            }

            set
            {
                this.Attributes[7] = value;
            }
        }

        // Attribute[8]
        public GLOBAL_GenericParameterValueReadOnlyU8 RapidHeatingField
        {
            get
            {
                // Index 8 is the first entry mapped to the 8-bit wrapper; 9, 12, 13 and 14 follow
                // it.
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(8);
            }

            set
            {
                this.Attributes[8] = value;
            }
        }

        // Attribute[9]
        public GLOBAL_GenericParameterValueReadOnlyU8 DisplayMoistureField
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
        public EnumDefinitions.GLOBAL_EnumProgramTypes ProgramtypeField
        {
            get
            {
                // Index 10 is not in the map, so it is cast straight from Attributes and read as a
                // whole number.
                return (EnumDefinitions.GLOBAL_EnumProgramTypes)(int)((IWholeNumber)this.Attributes[10]).GetWholeNumber();
            }

            set
            {
                ((IWholeNumber)this.Attributes[10]).SetValue((int)value);
            }
        }

        // Attribute[11]
        public byte ProgPhaseChangeField
        {
            get
            {
                // Index 11 is a plain Dop2_U8 and not a wrapper, so the caller gets a byte in the
                // range 0 to 255.
                return ((Dop2_U8)this.Attributes[11]).GetData();
            }

            // SetData changes the existing Dop2_U8 in place; the byte type already limits the
            // value to 0 to 255.
            set
            {
                ((Dop2_U8)this.Attributes[11]).SetData(value);
            }
        }

        // Attribute[12]
        public GLOBAL_GenericParameterValueReadOnlyU8 RemainingSteamBurstsField
        {
            get
            {
                // Indexes 12, 13 and 14 are all in the map as the 8-bit wrapper.
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(12);
            }

            set
            {
                this.Attributes[12] = value;
            }
        }

        // Attribute[13]
        public GLOBAL_GenericParameterValueReadOnlyU8 CurrentProgramStepField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(13);
            }

            set
            {
                this.Attributes[13] = value;
            }
        }

        // Attribute[14]
        public GLOBAL_GenericParameterValueReadOnlyU8 TotalProgramStepsField
        {
            get
            {
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(14);
            }

            set
            {
                this.Attributes[14] = value;
            }
        }

        // Attribute[16]
        public EnumDefinitions.GLOBAL_EnumContinueCookingTypes ContinueCookingField
        {
            get
            {
                // Index 16 is read like index 0: a whole number narrowed to int and converted to
                // the enum.
                return (EnumDefinitions.GLOBAL_EnumContinueCookingTypes)(int)((IWholeNumber)this.Attributes[16]).GetWholeNumber();
            }

            set
            {
                ((IWholeNumber)this.Attributes[16]).SetValue((int)value);
            }
        }

        // Attribute[18]
        public GLOBAL_GenericParameterValueReadOnlyU16 RfEnergyQuantityField
        {
            get
            {
                // Index 18 is in the map as the U16 wrapper.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(18);
            }

            set
            {
                this.Attributes[18] = value;
            }
        }

        // Attribute[19]
        public uint BitFieldField
        {
            get
            {
                // Index 19 is a raw Dop2_U32. No bit within it is given a meaning in this class.
                return ((Dop2_U32)this.Attributes[19]).GetData();
            }

            set
            {
                ((Dop2_U32)this.Attributes[19]).SetData(value);
            }
        }

        // Attribute[20]
        public EnumDefinitions.GLOBAL_EnumPrgId StepsOperationModeField
        {
            get
            {
                // Index 20 converts to the same enum type as index 0, GLOBAL_EnumPrgId.
                return (EnumDefinitions.GLOBAL_EnumPrgId)(int)((IWholeNumber)this.Attributes[20]).GetWholeNumber();
            }

            set
            {
                ((IWholeNumber)this.Attributes[20]).SetValue((int)value);
            }
        }

        // Attribute[21]
        public GLOBAL_GenericParameterValueReadOnlyU16 TemperatureSetpointField
        {
            get
            {
                // Index 21 is in the map as U16.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(21);
            }

            set
            {
                this.Attributes[21] = value;
            }
        }

        // Attribute[22]
        public GLOBAL_GenericParameterValueReadOnlyU8 MoistureSetpointField
        {
            get
            {
                // Index 22 is mapped to the 8-bit wrapper between two U16 entries (21 and 23), so
                // neighbouring setpoints differ in width.
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(22);
            }

            set
            {
                this.Attributes[22] = value;
            }
        }

        // Attribute[23]
        public GLOBAL_GenericParameterValueReadOnlyU16 CoreTemperatureSetpointField
        {
            get
            {
                // Index 23 is mapped as U16.
                return (GLOBAL_GenericParameterValueReadOnlyU16)this.GetObject(23);
            }

            set
            {
                this.Attributes[23] = value;
            }
        }

        // Attribute[24]
        public GLOBAL_GenericParameterValueReadOnlyU8 PowerMwSetpointField
        {
            get
            {
                // Indexes 24 and 25 are both mapped to the 8-bit wrapper.
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(24);
            }

            set
            {
                this.Attributes[24] = value;
            }
        }

        // Attribute[25]
        public GLOBAL_GenericParameterValueReadOnlyU8 GrillLevelSetpointField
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
        public GLOBAL_GenericParameterValueReadOnlyU64 PointInTimeOfStartField
        {
            get
            {
                // Index 26 is the only U64 entry in the constructor map, and this cast names that
                // same type.
                return (GLOBAL_GenericParameterValueReadOnlyU64)this.GetObject(26);
            }

            set
            {
                this.Attributes[26] = value;
            }
        }

        // Attribute[27]
        public GLOBAL_GenericParameterValueReadOnlyU8 PreHeatingField
        {
            get
            {
                // Index 27 is the highest index in the map and the last property of the class.
                return (GLOBAL_GenericParameterValueReadOnlyU8)this.GetObject(27);
            }

            set
            {
                this.Attributes[27] = value;
            }
        }
    }
}
