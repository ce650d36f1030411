/*
 * Reads a fifteen-byte program-selection record and provides an object for building a
 * program-selection write request. The constructors split the record into five contiguous parts,
 * each its own BaseDopObject: active parameters at bytes 0–3, possible extras at 4–5, possible
 * STVW types at 6, a forecast at 7–12 and supported extras at 13–14. Each part that holds flags
 * wraps its bytes in a nested bit-field object, and every HasErrors value is ORed upward, so one
 * failing part marks the whole record. Writes go through SettingsWriteObject, which turns a
 * version, a program ID and the extras flags into a hex request string.
 */
using Dop.Base;
using static Dop.Dto.DW.Enumerations;

namespace Dop.Dto.DW
{
    using ByteReader;

    public class SmartControl_GSD_Programmwahl_Setzen : BaseDopObject
    {
        /// <summary>
        /// The part offsets below index _rawData as the base constructor leaves it, so they must
        /// match the fifteen-byte layout; changing one part's length means shifting every later
        /// offset.
        /// </summary>
        public SmartControl_GSD_Programmwahl_Setzen(byte[] databytes, int offset, int length)
            : base(databytes, false, offset, length)
        {
            AktiveParameterInstance = new AktiveParameter(_rawData, 0, 4);
            // HasErrors is combined with ||, so the parent is flagged as soon as any part built
            // so far reports an error.
            HasErrors = HasErrors
                        || AktiveParameterInstance.HasErrors;
            // Starts at 4 because AktiveParameter took bytes 0–3.
            MoeglicheExtrasInstance = new MoeglicheExtras(_rawData, 4, 2);
            HasErrors = HasErrors
                        || MoeglicheExtrasInstance.HasErrors;
            // One byte at 6 holds four STVW flags plus four reserve bits.
            MoeglicheSTVWTypenInstance = new MoeglicheSTVWTypen(_rawData, 6, 1);
            HasErrors = HasErrors
                        || MoeglicheSTVWTypenInstance.HasErrors;
            // Six single-byte values, bytes 7 to 12.
            PrognoseInstance = new Prognose(_rawData, 7, 6);
            HasErrors = HasErrors
                        || PrognoseInstance.HasErrors;
            // Last part, bytes 13–14, since 7 + 6 = 13.
            ExtrasunterstuetztInstance = new Extrasunterstuetzt(_rawData, 13, 2);
            HasErrors = HasErrors
                        || ExtrasunterstuetztInstance.HasErrors;
        }

        /// <summary>
        /// Same parse as the constructor above, applied to the whole array; keep the offsets in
        /// both constructors identical when editing.
        /// </summary>
        public SmartControl_GSD_Programmwahl_Setzen(byte[] databytes) : base(databytes, false)
        {
            AktiveParameterInstance = new AktiveParameter(_rawData, 0, 4);
            HasErrors = HasErrors
                        || AktiveParameterInstance.HasErrors;
            MoeglicheExtrasInstance = new MoeglicheExtras(_rawData, 4, 2);
            HasErrors = HasErrors
                        || MoeglicheExtrasInstance.HasErrors;
            MoeglicheSTVWTypenInstance = new MoeglicheSTVWTypen(_rawData, 6, 1);
            HasErrors = HasErrors
                        || MoeglicheSTVWTypenInstance.HasErrors;
            PrognoseInstance = new Prognose(_rawData, 7, 6);
            HasErrors = HasErrors
                        || PrognoseInstance.HasErrors;
            ExtrasunterstuetztInstance = new Extrasunterstuetzt(_rawData, 13, 2);
            HasErrors = HasErrors
                        || ExtrasunterstuetztInstance.HasErrors;
        }

		#region static access methods
        
        /// <summary>
        /// Static, so the header string is available before any record has been parsed.
        /// </summary>
        public static string GenerateRequestHeaderBytes()
        {
            return "8906";
        }
		#endregion
    
		public AktiveParameter AktiveParameterInstance { get; set; }

		public MoeglicheExtras MoeglicheExtrasInstance { get; set; }

		public MoeglicheSTVWTypen MoeglicheSTVWTypenInstance { get; set; }

		public Prognose PrognoseInstance { get; set; }

		public Extrasunterstuetzt ExtrasunterstuetztInstance { get; set; }

		/// <summary>
		/// Neither constructor sets this, so it stays null until a caller assigns one.
		/// </summary>
		public SettingsWriteObject SettingsWriteObjectInstance { get; set; }

    #region Sub classes
        /// <summary>
        /// Four bytes: version at 0, program ID at 1 and a two-byte extras bit field at 2–3.
        /// </summary>
        public class AktiveParameter : BaseDopObject
        {
            public AktiveParameter(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
            {
                // SubArray(2, 2) passes only the field's own two bytes, so its bit positions count
                // from the start of byte 2.
                Extras_BitFieldInstance = new Extras_BitFieldBitField(_rawData.SubArray(2, 2));
				HasErrors = HasErrors
							|| Extras_BitFieldInstance.HasErrors;
            }

            public AktiveParameter(byte[] databytes): base(databytes, false)
            {
                Extras_BitFieldInstance = new Extras_BitFieldBitField(_rawData.SubArray(2, 2));
				HasErrors = HasErrors
							|| Extras_BitFieldInstance.HasErrors;
            }

			public Extras_BitFieldBitField Extras_BitFieldInstance { get; set; }
        
			public SmartControl_GSD_VersionEnum VersionField => (SmartControl_GSD_VersionEnum)GetU8(0);

			public SmartControl_GSD_ProgrammIdEnum Programm_IDField => (SmartControl_GSD_ProgrammIdEnum)GetU8(1);

			/// <summary>
			/// Sixteen bits: bits 0–6 are single on/off extras and bits 7–15 form one nine-bit
			/// reserve value; 7 + 9 = 16 matches the two bytes it receives.
			/// </summary>
			public class Extras_BitFieldBitField : BaseDopObject
        	{
        		public Extras_BitFieldBitField(byte[] hexString) : base(hexString, false)
        		{
        			// _bits must be filled here before any flag is read, because every GetBits
        			// call below reads positions from it.
        			_bits = TransformToBits(hexString, true);
        		}
				public EinAusEnum ExtraKurz => (EinAusEnum)GetBits(0, 1);

				public EinAusEnum ExtraSparsam => (EinAusEnum)GetBits(1, 1);

				public EinAusEnum ExtraTrocken => (EinAusEnum)GetBits(2, 1);

				public EinAusEnum ExtraUntenIntensiv => (EinAusEnum)GetBits(3, 1);

				public EinAusEnum ExtraEinweichen => (EinAusEnum)GetBits(4, 1);

				public EinAusEnum ExtraVorspuelen => (EinAusEnum)GetBits(5, 1);

				public EinAusEnum ExtraZusatztrocknung => (EinAusEnum)GetBits(6, 1);

				public EinAusEnum Reserve => (EinAusEnum)GetBits(7, 9);

			}
        }
    #endregion

    #region Sub classes
        /// <summary>
        /// Same sixteen-bit extras layout as in AktiveParameter, but here the field starts at byte
        /// 0 of this two-byte part.
        /// </summary>
        public class MoeglicheExtras : BaseDopObject
        {
            public MoeglicheExtras(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
            {
                Extras_BitFieldInstance = new Extras_BitFieldBitField(_rawData.SubArray(0, 2));
				HasErrors = HasErrors
							|| Extras_BitFieldInstance.HasErrors;
            }

            public MoeglicheExtras(byte[] databytes): base(databytes, false)
            {
                Extras_BitFieldInstance = new Extras_BitFieldBitField(_rawData.SubArray(0, 2));
				HasErrors = HasErrors
							|| Extras_BitFieldInstance.HasErrors;
            }

			public Extras_BitFieldBitField Extras_BitFieldInstance { get; set; }
        
			/// <summary>
			/// A separate copy of the AktiveParameter bit field, so a change to one layout is not
			/// carried over to the other.
			/// </summary>
			public class Extras_BitFieldBitField : BaseDopObject
        	{
        		public Extras_BitFieldBitField(byte[] hexString) : base(hexString, false)
        		{
        			_bits = TransformToBits(hexString, true);
        		}
				public EinAusEnum ExtraKurz => (EinAusEnum)GetBits(0, 1);

				public EinAusEnum ExtraSparsam => (EinAusEnum)GetBits(1, 1);

				public EinAusEnum ExtraTrocken => (EinAusEnum)GetBits(2, 1);

				public EinAusEnum ExtraUntenIntensiv => (EinAusEnum)GetBits(3, 1);

				public EinAusEnum ExtraEinweichen => (EinAusEnum)GetBits(4, 1);

				public EinAusEnum ExtraVorspuelen => (EinAusEnum)GetBits(5, 1);

				public EinAusEnum ExtraZusatztrocknung => (EinAusEnum)GetBits(6, 1);

				public EinAusEnum Reserve => (EinAusEnum)GetBits(7, 9);

			}
        }
    #endregion

    #region Sub classes
        /// <summary>
        /// One byte: bits 0–3 are flags and bits 4–7 are reserve; 4 + 4 = 8 fills the byte.
        /// </summary>
        public class MoeglicheSTVWTypen : BaseDopObject
        {
            public MoeglicheSTVWTypen(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
            {
                STVW_BitFieldInstance = new STVW_BitFieldBitField(_rawData.SubArray(0, 1));
				HasErrors = HasErrors
							|| STVW_BitFieldInstance.HasErrors;
            }

            public MoeglicheSTVWTypen(byte[] databytes): base(databytes, false)
            {
                STVW_BitFieldInstance = new STVW_BitFieldBitField(_rawData.SubArray(0, 1));
				HasErrors = HasErrors
							|| STVW_BitFieldInstance.HasErrors;
            }

			public STVW_BitFieldBitField STVW_BitFieldInstance { get; set; }
        
			public class STVW_BitFieldBitField : BaseDopObject
        	{
        		public STVW_BitFieldBitField(byte[] hexString) : base(hexString, false)
        		{
        			_bits = TransformToBits(hexString, true);
        		}
				public EinAusEnum Startum => (EinAusEnum)GetBits(0, 1);

				public EinAusEnum Endeum => (EinAusEnum)GetBits(1, 1);

				public EinAusEnum EcoStart => (EinAusEnum)GetBits(2, 1);

				public EinAusEnum SmartStart => (EinAusEnum)GetBits(3, 1);

				public EinAusEnum Reserve => (EinAusEnum)GetBits(4, 4);

			}
        }
    #endregion

    #region Sub classes
        /// <summary>
        /// This part has no sub-objects, so its HasErrors is whatever the base constructor set.
        /// </summary>
        public class Prognose : BaseDopObject
        {
            public Prognose(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
            {
            }

            public Prognose(byte[] databytes): base(databytes, false)
            {
            }

			/// <summary>
			/// Each value is one unsigned byte, 0–255, widened to short. Remaining time is split
			/// into a minutes byte and an hours byte, so 1 h 25 min reads as 25 here and 1 at byte
			/// 1.
			/// </summary>
			public short RestzeitMinutenField => GetU8(0);

			public short RestzeitStundenField => GetU8(1);

			public short StromverbrauchField => GetU8(2);

			public short WasserverbrauchField => GetU8(3);

			/// <summary>
			/// Maximum run time uses the same split: hours at byte 4 and minutes at byte 5.
			/// </summary>
			public short maxProgrammlaufzeithField => GetU8(4);

			public short maxProgrammlaufzeitminField => GetU8(5);

		}
    #endregion

    #region Sub classes
        /// <summary>
        /// Bits report support (JaNeinEnum) for the same seven extras in the same order as the
        /// on/off fields, bits 0–6, followed by a nine-bit reserve.
        /// </summary>
        public class Extrasunterstuetzt : BaseDopObject
        {
            public Extrasunterstuetzt(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
            {
                Extrasunterstuetzt_BitFieldInstance = new Extrasunterstuetzt_BitFieldBitField(_rawData.SubArray(0, 2));
				HasErrors = HasErrors
							|| Extrasunterstuetzt_BitFieldInstance.HasErrors;
            }

            public Extrasunterstuetzt(byte[] databytes): base(databytes, false)
            {
                Extrasunterstuetzt_BitFieldInstance = new Extrasunterstuetzt_BitFieldBitField(_rawData.SubArray(0, 2));
				HasErrors = HasErrors
							|| Extrasunterstuetzt_BitFieldInstance.HasErrors;
            }

			public Extrasunterstuetzt_BitFieldBitField Extrasunterstuetzt_BitFieldInstance { get; set; }
        
			public class Extrasunterstuetzt_BitFieldBitField : BaseDopObject
        	{
        		public Extrasunterstuetzt_BitFieldBitField(byte[] hexString) : base(hexString, false)
        		{
        			_bits = TransformToBits(hexString, true);
        		}
				public JaNeinEnum ExtraKurzunterstuetzt => (JaNeinEnum)GetBits(0, 1);

				public JaNeinEnum ExtraSparsamunterstuetzt => (JaNeinEnum)GetBits(1, 1);

				public JaNeinEnum ExtraTrockenunterstuetzt => (JaNeinEnum)GetBits(2, 1);

				public JaNeinEnum ExtraUntenIntensivunterstuetzt => (JaNeinEnum)GetBits(3, 1);

				public JaNeinEnum ExtraEinweichenunterstuetzt => (JaNeinEnum)GetBits(4, 1);

				public JaNeinEnum ExtraVorspuelenunterstuetzt => (JaNeinEnum)GetBits(5, 1);

				public JaNeinEnum ExtraZusatztrocknungunterstuetzt => (JaNeinEnum)GetBits(6, 1);

				public JaNeinEnum Reserve => (JaNeinEnum)GetBits(7, 9);

			}
        }
    #endregion

    #region Simplified write accessors
    /// <summary>
    /// Stores version and program ID in its own four-byte buffer, while the extras flags live in
    /// the separate Extras_BitField object.
    /// </summary>
    public class SettingsWriteObject : BaseDopObject
    {
        public SettingsWriteObject() : base(new byte[4], false)
        {
			Extras_BitField = new Extras_BitFieldWriteableBitField();
        }

        /// <summary>
        /// The preset goes through PadRight(4, 0) so that a shorter preset still covers bytes 0–3
        /// used by Version and Programm_ID.
        /// </summary>
        public SettingsWriteObject(byte[] presetRawData) : base(presetRawData.PadRight(4, 0), false)
        {
			Extras_BitField = new Extras_BitFieldWriteableBitField();
        }

		/// <summary>
		/// Returns the internal array itself, not a copy. Extras_BitField changes are not written
		/// into this buffer by this class.
		/// </summary>
		public byte[] GetCurrentData()
		{
				return _rawData;
		}

        public Extras_BitFieldWriteableBitField Extras_BitField { get; set; }

        public SmartControl_GSD_VersionEnum Version
        {
            get => (SmartControl_GSD_VersionEnum)GetU8(0);
            // SetU8 returns the updated buffer, which is stored back. The enum passes through
            // short and is written as one byte.
            set => _rawData = SetU8(0, (short)value);
        }

        public byte[] VersionRaw()
        {
            return GetU8Raw(0);
        }
        public SmartControl_GSD_ProgrammIdEnum Programm_ID
        {
            get => (SmartControl_GSD_ProgrammIdEnum)GetU8(1);
            set => _rawData = SetU8(1, (short)value);
        }

        public byte[] Programm_IDRaw()
        {
            return GetU8Raw(1);
        }

        /// <summary>
        /// Appends version hex, then program ID hex, then the bit field's own hex. If
        /// Extras_BitField is null, ?. yields null, which concatenates as nothing, and the string
        /// ends after the program ID.
        /// </summary>
        public string GenerateRequestBytes()
        {
            var stringBuilder = "";
            stringBuilder += ByteArrayToHexString(VersionRaw());
            stringBuilder += ByteArrayToHexString(Programm_IDRaw());
            stringBuilder += Extras_BitField?.ToString();
            return stringBuilder;
        }
        
        /// <summary>
        /// Starts from two zero bytes, so every flag and the reserve read 0 until set.
        /// </summary>
        public class Extras_BitFieldWriteableBitField : BaseDopObject
        {
            public Extras_BitFieldWriteableBitField() : base(new byte[0].PadLeft(2, 0), false)
            {
                _bits = TransformToBits(new byte[0].PadLeft(2, 0), true);
            }
			public int ExtraKurz
			{
				get => GetBits(0, 1);
				// Each setter writes through SetBits at the same position and width that its
				// getter reads.
				set => _rawData = SetBits(0, 1, value);
			}

			public int ExtraSparsam
			{
				get => GetBits(1, 1);
				set => _rawData = SetBits(1, 1, value);
			}

			public int ExtraTrocken
			{
				get => GetBits(2, 1);
				set => _rawData = SetBits(2, 1, value);
			}

			public int ExtraUntenIntensiv
			{
				get => GetBits(3, 1);
				set => _rawData = SetBits(3, 1, value);
			}

			public int ExtraEinweichen
			{
				get => GetBits(4, 1);
				set => _rawData = SetBits(4, 1, value);
			}

			public int ExtraVorspuelen
			{
				get => GetBits(5, 1);
				set => _rawData = SetBits(5, 1, value);
			}

			public int ExtraZusatztrocknung
			{
				get => GetBits(6, 1);
				set => _rawData = SetBits(6, 1, value);
			}

			/// <summary>
			/// Nine bits wide, so values range from 0 to 511.
			/// </summary>
			public int Reserve
			{
				get => GetBits(7, 9);
				set => _rawData = SetBits(7, 9, value);
			}

			/// <summary>
			/// Renders _bits as hex; this is the text that GenerateRequestBytes appends.
			/// </summary>
			public override string ToString()
            {
                return BitStringToHex(_bits);
            }
        }
    }
    #endregion
    }
}
