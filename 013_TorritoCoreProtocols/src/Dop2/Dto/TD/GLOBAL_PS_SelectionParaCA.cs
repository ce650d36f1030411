/*
 * Exposes twenty-seven attributes, numbered 1 to 27 without gaps, of an object that Dop2Object
 * parses from bytes. Each property casts its slot to a fixed wrapper type: Dop2_U8, Dop2_U16,
 * Dop2_U32, Dop2_U64 or Dop2_Bool. It reads the slot with GetData or writes it with SetData,
 * changing the parsed attribute in place. Numeric slots come first, 1 to 19, and boolean slots
 * follow, 20 to 27. A cast to the wrong wrapper throws InvalidCastException, so each property's
 * type has to match what was parsed into its slot.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    public class GLOBAL_PS_SelectionParaCA : Dop2Object
    {
		
		public GLOBAL_PS_SelectionParaCA(byte[] data)
		: base(data)
		{
		}

        /// <summary>
        /// Returns the constant 159.
        /// </summary>
        public override int GetObjectId()
		{
			return 159;	
		}

        /// <summary>
        /// Slots 1 to 5 are single bytes, 0 to 255. The setter takes a byte, so a caller holding an
        /// int has to narrow it explicitly before assigning.
        /// </summary>
        public byte GrillLevelField {
            get {
                return ((Dop2_U8)Attributes[1]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public byte MoistureField {
            get {
                return ((Dop2_U8)Attributes[2]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[2]).SetData(value);
            }
        }

        public byte BrowningField {
            get {
                return ((Dop2_U8)Attributes[3]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[3]).SetData(value);
            }
        }

        public byte DonenessField {
            get {
                return ((Dop2_U8)Attributes[4]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[4]).SetData(value);
            }
        }

        public byte LevelField {
            get {
                return ((Dop2_U8)Attributes[5]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[5]).SetData(value);
            }
        }

        /// <summary>
        /// Slots 6 and 7 widen to ushort, 0 to 65535.
        /// </summary>
        public ushort TemperatureField {
            get {
                return ((Dop2_U16)Attributes[6]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[6]).SetData(value);
            }
        }

        public ushort CoreTemperatureField {
            get {
                return ((Dop2_U16)Attributes[7]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[7]).SetData(value);
            }
        }

        /// <summary>
        /// Slots 8, 9 and 10 are three separate ushort attributes of the same type. The count in
        /// slot 18 is stored on its own, and no getter checks it against how many of these slots
        /// are set.
        /// </summary>
        public ushort StartBurstOfSteam1Field {
            get {
                return ((Dop2_U16)Attributes[8]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[8]).SetData(value);
            }
        }

        public ushort StartBurstOfSteam2Field {
            get {
                return ((Dop2_U16)Attributes[9]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[9]).SetData(value);
            }
        }

        public ushort StartBurstOfSteam3Field {
            get {
                return ((Dop2_U16)Attributes[10]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[10]).SetData(value);
            }
        }

        public ushort WeightField {
            get {
                return ((Dop2_U16)Attributes[11]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[11]).SetData(value);
            }
        }

        /// <summary>
        /// Slot 12 is an unsigned 32-bit value. MwDurationField in slot 19 has the same width but
        /// is a separate attribute.
        /// </summary>
        public uint DurationField {
            get {
                return ((Dop2_U32)Attributes[12]).GetData();
            }
            set {
                ((Dop2_U32)Attributes[12]).SetData(value);
            }
        }

        /// <summary>
        /// Slots 13 and 14 are the only 64-bit values. They come back as raw ulong numbers with no
        /// conversion to a date or time type.
        /// </summary>
        public ulong StartAtField {
            get {
                return ((Dop2_U64)Attributes[13]).GetData();
            }
            set {
                ((Dop2_U64)Attributes[13]).SetData(value);
            }
        }

        public ulong EndAtField {
            get {
                return ((Dop2_U64)Attributes[14]).GetData();
            }
            set {
                ((Dop2_U64)Attributes[14]).SetData(value);
            }
        }

        /// <summary>
        /// Slot 15 goes back to a single byte, placed between the 64-bit slots before it and the
        /// ushort slots 16 and 17 after it.
        /// </summary>
        public byte MwPowerField {
            get {
                return ((Dop2_U8)Attributes[15]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[15]).SetData(value);
            }
        }

        public ushort RfModeField {
            get {
                return ((Dop2_U16)Attributes[16]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[16]).SetData(value);
            }
        }

        public ushort RfEnergyQuantityField {
            get {
                return ((Dop2_U16)Attributes[17]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[17]).SetData(value);
            }
        }

        /// <summary>
        /// Slot 18 is a byte, so it can store at most 255.
        /// </summary>
        public byte NumberOfSteamBurstsField {
            get {
                return ((Dop2_U8)Attributes[18]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[18]).SetData(value);
            }
        }

        public uint MwDurationField {
            get {
                return ((Dop2_U32)Attributes[19]).GetData();
            }
            set {
                ((Dop2_U32)Attributes[19]).SetData(value);
            }
        }

        /// <summary>
        /// Slots 20 to 27 are all Dop2_Bool, and each maps to one flag. No property combines these
        /// flags or checks them against each other.
        /// </summary>
        public bool ShowCalculatedRemainingTimeField {
            get {
                return ((Dop2_Bool)Attributes[20]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[20]).SetData(value);
            }
        }

        public bool UseRapidHeatingField {
            get {
                return ((Dop2_Bool)Attributes[21]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[21]).SetData(value);
            }
        }

        public bool SetDoorLockField {
            get {
                return ((Dop2_Bool)Attributes[22]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[22]).SetData(value);
            }
        }

        public bool UseRotisserieField {
            get {
                return ((Dop2_Bool)Attributes[23]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[23]).SetData(value);
            }
        }

        public bool UsePreHeatingField {
            get {
                return ((Dop2_Bool)Attributes[24]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[24]).SetData(value);
            }
        }

        public bool UseCrispFunctionField {
            get {
                return ((Dop2_Bool)Attributes[25]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[25]).SetData(value);
            }
        }

        public bool UseRapidCoolingField {
            get {
                return ((Dop2_Bool)Attributes[26]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[26]).SetData(value);
            }
        }

        /// <summary>
        /// Slot 27 is the last attribute this class exposes.
        /// </summary>
        public bool UseHoldingField {
            get {
                return ((Dop2_Bool)Attributes[27]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[27]).SetData(value);
            }
        }
    }
}
