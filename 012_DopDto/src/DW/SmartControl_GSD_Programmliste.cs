/*
 * Decodes a fixed 51-byte response into one version byte followed by 25 program slots, each slot
 * being one program-ID byte and then one options byte. The outer class passes the first 51 bytes
 * of its raw data to the nested Read parser and merges Read's error flag into its own. Read builds
 * one options decoder per slot from a one-byte slice and reads the version and ID bytes on demand
 * through GetU8. Each options decoder splits its byte into a 4-bit value and two 2-bit values with
 * the inherited bit helpers. Error flags only flow upward by OR, so a failure in any part marks
 * every enclosing object as failed.
 */
using Dop.Base;
using static Dop.Dto.DW.Enumerations;
using System;

namespace Dop.Dto.DW
{
	/// <summary>
	/// Holds no decoded values of its own; every field of the response is reached through
	/// ReadInstance.
	/// </summary>
	public class SmartControl_GSD_Programmliste : BaseDopObject
	{
		/// <summary>
		/// Builds from a region of a larger buffer, with offset and length handed to the base
		/// constructor, and then parses the first 51 bytes of _rawData as Read. If the base already
		/// set HasErrors, the OR keeps it set; otherwise Read's outcome decides it.
		/// </summary>
		public SmartControl_GSD_Programmliste(Byte[] databytes, int offset, int length)
			: base(databytes, false, offset, length)
		{
			// Offset 0 and length 51 match the layout Read expects: index 0 for the version and
			// indexes 1 to 50 for 25 two-byte slots (1 + 25 × 2 = 51). Changing the number of
			// slots means changing this length as well.
			ReadInstance = new Read(_rawData, 0, 51);
			// OR instead of plain assignment, so an error found by the base constructor is not
			// cleared by a Read that parsed without errors.
			HasErrors = HasErrors || ReadInstance.HasErrors;
		}

		/// <summary>
		/// Same as the offset constructor, but the whole array goes to the base. The same 51-byte
		/// Read is built from the start of _rawData, so any bytes after index 50 are not decoded by
		/// this class.
		/// </summary>
		public SmartControl_GSD_Programmliste(Byte[] databytes)
			: base(databytes, false)
		{
			// Kept identical to the other constructor so both entry points yield the same layout;
			// a change here must be made there too.
			ReadInstance = new Read(_rawData, 0, 51);
			HasErrors = HasErrors || ReadInstance.HasErrors;
		}

		#region Properties

		/// <summary>
		/// Public setter: assigning another Read after construction does not recompute HasErrors,
		/// which still reflects the Read built in the constructor.
		/// </summary>
		public Read ReadInstance { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Takes no input and touches no instance state, so every call returns the same fixed hex
		/// text, used as the header of the request for this response.
		/// </summary>
		public static String GenerateRequestHeaderBytes()
		{
			// Returned as an eight-character hex string, not as a byte array.
			return "89050100";
		}

		#endregion Methods

		#region Nested Types

		/// <summary>
		/// Parses the 51-byte body. Byte 0 is the version, and slot N (1 to 25) keeps its program
		/// ID at byte 2N − 1 and its options at byte 2N. Example: slot 10 has its ID at index 19
		/// and its options at index 20.
		/// </summary>
		public class Read : BaseDopObject
		{
			/// <summary>
			/// Each options byte is cut out with SubArray(_rawData, 2N, 1) and handed to its own
			/// decoder class. After each construction that decoder's HasErrors is ORed in, so one
			/// bad slot leaves the whole Read flagged even if every later slot parses.
			/// </summary>
			public Read(Byte[] databytes, int offset, int length)
				: base(databytes, false, offset, length)
			{
				// Slot 1's options sit at index 2, right after the version at 0 and slot 1's ID at
				// 1.
				Programm01OptionenInstance = new Programm01OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 2, 1));
				// The flag can only be read once the decoder exists; swapping this line with the
				// one above would read HasErrors through a null property and throw.
				HasErrors = HasErrors || Programm01OptionenInstance.HasErrors;
				Programm02OptionenInstance = new Programm02OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 4, 1));
				HasErrors = HasErrors || Programm02OptionenInstance.HasErrors;
				// Each slot moves the index on by 2: slot 3 → 2 × 3 = 6.
				Programm03OptionenInstance = new Programm03OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 6, 1));
				HasErrors = HasErrors || Programm03OptionenInstance.HasErrors;
				Programm04OptionenInstance = new Programm04OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 8, 1));
				HasErrors = HasErrors || Programm04OptionenInstance.HasErrors;
				Programm05OptionenInstance = new Programm05OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 10, 1));
				HasErrors = HasErrors || Programm05OptionenInstance.HasErrors;
				Programm06OptionenInstance = new Programm06OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 12, 1));
				HasErrors = HasErrors || Programm06OptionenInstance.HasErrors;
				Programm07OptionenInstance = new Programm07OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 14, 1));
				HasErrors = HasErrors || Programm07OptionenInstance.HasErrors;
				// Slot 8 → 2 × 8 = 16; the ID of this slot sits one byte earlier, at 15.
				Programm08OptionenInstance = new Programm08OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 16, 1));
				HasErrors = HasErrors || Programm08OptionenInstance.HasErrors;
				Programm09OptionenInstance = new Programm09OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 18, 1));
				HasErrors = HasErrors || Programm09OptionenInstance.HasErrors;
				Programm10OptionenInstance = new Programm10OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 20, 1));
				HasErrors = HasErrors || Programm10OptionenInstance.HasErrors;
				Programm11OptionenInstance = new Programm11OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 22, 1));
				HasErrors = HasErrors || Programm11OptionenInstance.HasErrors;
				Programm12OptionenInstance = new Programm12OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 24, 1));
				HasErrors = HasErrors || Programm12OptionenInstance.HasErrors;
				// If a slot were inserted in the middle, every later offset here, in the other
				// constructor and in the ID getters would shift by 2.
				Programm13OptionenInstance = new Programm13OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 26, 1));
				HasErrors = HasErrors || Programm13OptionenInstance.HasErrors;
				Programm14OptionenInstance = new Programm14OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 28, 1));
				HasErrors = HasErrors || Programm14OptionenInstance.HasErrors;
				Programm15OptionenInstance = new Programm15OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 30, 1));
				HasErrors = HasErrors || Programm15OptionenInstance.HasErrors;
				Programm16OptionenInstance = new Programm16OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 32, 1));
				HasErrors = HasErrors || Programm16OptionenInstance.HasErrors;
				Programm17OptionenInstance = new Programm17OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 34, 1));
				HasErrors = HasErrors || Programm17OptionenInstance.HasErrors;
				// Slot 18 → 2 × 18 = 36.
				Programm18OptionenInstance = new Programm18OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 36, 1));
				HasErrors = HasErrors || Programm18OptionenInstance.HasErrors;
				Programm19OptionenInstance = new Programm19OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 38, 1));
				HasErrors = HasErrors || Programm19OptionenInstance.HasErrors;
				Programm20OptionenInstance = new Programm20OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 40, 1));
				HasErrors = HasErrors || Programm20OptionenInstance.HasErrors;
				Programm21OptionenInstance = new Programm21OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 42, 1));
				HasErrors = HasErrors || Programm21OptionenInstance.HasErrors;
				Programm22OptionenInstance = new Programm22OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 44, 1));
				HasErrors = HasErrors || Programm22OptionenInstance.HasErrors;
				Programm23OptionenInstance = new Programm23OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 46, 1));
				HasErrors = HasErrors || Programm23OptionenInstance.HasErrors;
				Programm24OptionenInstance = new Programm24OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 48, 1));
				HasErrors = HasErrors || Programm24OptionenInstance.HasErrors;
				// Slot 25 reads index 50, the highest index used anywhere in Read and the last
				// byte of the 51-byte window set by the outer class.
				Programm25OptionenInstance = new Programm25OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 50, 1));
				HasErrors = HasErrors || Programm25OptionenInstance.HasErrors;
			}

			/// <summary>
			/// Whole-array variant: the same offsets as the other constructor, applied from the
			/// start of _rawData.
			/// </summary>
			public Read(Byte[] databytes)
				: base(databytes, false)
			{
				// Mirrors the offset constructor line by line; any change to a slot offset must be
				// made in both bodies.
				Programm01OptionenInstance = new Programm01OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 2, 1));
				HasErrors = HasErrors || Programm01OptionenInstance.HasErrors;
				Programm02OptionenInstance = new Programm02OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 4, 1));
				HasErrors = HasErrors || Programm02OptionenInstance.HasErrors;
				Programm03OptionenInstance = new Programm03OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 6, 1));
				HasErrors = HasErrors || Programm03OptionenInstance.HasErrors;
				Programm04OptionenInstance = new Programm04OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 8, 1));
				HasErrors = HasErrors || Programm04OptionenInstance.HasErrors;
				Programm05OptionenInstance = new Programm05OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 10, 1));
				HasErrors = HasErrors || Programm05OptionenInstance.HasErrors;
				Programm06OptionenInstance = new Programm06OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 12, 1));
				HasErrors = HasErrors || Programm06OptionenInstance.HasErrors;
				Programm07OptionenInstance = new Programm07OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 14, 1));
				HasErrors = HasErrors || Programm07OptionenInstance.HasErrors;
				Programm08OptionenInstance = new Programm08OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 16, 1));
				HasErrors = HasErrors || Programm08OptionenInstance.HasErrors;
				Programm09OptionenInstance = new Programm09OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 18, 1));
				HasErrors = HasErrors || Programm09OptionenInstance.HasErrors;
				Programm10OptionenInstance = new Programm10OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 20, 1));
				HasErrors = HasErrors || Programm10OptionenInstance.HasErrors;
				Programm11OptionenInstance = new Programm11OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 22, 1));
				HasErrors = HasErrors || Programm11OptionenInstance.HasErrors;
				Programm12OptionenInstance = new Programm12OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 24, 1));
				HasErrors = HasErrors || Programm12OptionenInstance.HasErrors;
				Programm13OptionenInstance = new Programm13OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 26, 1));
				HasErrors = HasErrors || Programm13OptionenInstance.HasErrors;
				Programm14OptionenInstance = new Programm14OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 28, 1));
				HasErrors = HasErrors || Programm14OptionenInstance.HasErrors;
				Programm15OptionenInstance = new Programm15OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 30, 1));
				HasErrors = HasErrors || Programm15OptionenInstance.HasErrors;
				Programm16OptionenInstance = new Programm16OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 32, 1));
				HasErrors = HasErrors || Programm16OptionenInstance.HasErrors;
				Programm17OptionenInstance = new Programm17OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 34, 1));
				HasErrors = HasErrors || Programm17OptionenInstance.HasErrors;
				Programm18OptionenInstance = new Programm18OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 36, 1));
				HasErrors = HasErrors || Programm18OptionenInstance.HasErrors;
				Programm19OptionenInstance = new Programm19OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 38, 1));
				HasErrors = HasErrors || Programm19OptionenInstance.HasErrors;
				Programm20OptionenInstance = new Programm20OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 40, 1));
				HasErrors = HasErrors || Programm20OptionenInstance.HasErrors;
				Programm21OptionenInstance = new Programm21OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 42, 1));
				HasErrors = HasErrors || Programm21OptionenInstance.HasErrors;
				Programm22OptionenInstance = new Programm22OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 44, 1));
				HasErrors = HasErrors || Programm22OptionenInstance.HasErrors;
				Programm23OptionenInstance = new Programm23OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 46, 1));
				HasErrors = HasErrors || Programm23OptionenInstance.HasErrors;
				Programm24OptionenInstance = new Programm24OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 48, 1));
				HasErrors = HasErrors || Programm24OptionenInstance.HasErrors;
				// Index 50 again marks the end of the expected layout.
				Programm25OptionenInstance = new Programm25OptionenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 50, 1));
				HasErrors = HasErrors || Programm25OptionenInstance.HasErrors;
			}

			#region Properties

			/// <summary>
			/// Read from byte 0 on each access. Casting a byte to an enum does not check that the
			/// value is a defined member, so an unknown version comes through as its raw number.
			/// </summary>
			public SmartControl_GSD_VersionEnum VersionField { get { return (SmartControl_GSD_VersionEnum)GetU8(0); } }
			/// <summary>
			/// Slot IDs sit at odd indexes (2N − 1): slot 1 → 1. Like the version, each ID getter
			/// reads the buffer at call time, while the options objects are fixed once the
			/// constructor has run.
			/// </summary>
			public SmartControl_GSD_ProgrammIdEnum Programm01Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(1); } }
			/// <summary>
			/// Public setter: assigning another decoder later leaves Read's HasErrors unchanged.
			/// </summary>
			public Programm01OptionenBitField Programm01OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm02Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(3); } }
			public Programm02OptionenBitField Programm02OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm03Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(5); } }
			public Programm03OptionenBitField Programm03OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm04Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(7); } }
			public Programm04OptionenBitField Programm04OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm05Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(9); } }
			public Programm05OptionenBitField Programm05OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm06Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(11); } }
			public Programm06OptionenBitField Programm06OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm07Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(13); } }
			public Programm07OptionenBitField Programm07OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm08Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(15); } }
			public Programm08OptionenBitField Programm08OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm09Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(17); } }
			public Programm09OptionenBitField Programm09OptionenInstance { get; set; }
			/// <summary>
			/// Slot 10 → 2 × 10 − 1 = 19.
			/// </summary>
			public SmartControl_GSD_ProgrammIdEnum Programm10Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(19); } }
			public Programm10OptionenBitField Programm10OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm11Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(21); } }
			public Programm11OptionenBitField Programm11OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm12Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(23); } }
			public Programm12OptionenBitField Programm12OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm13Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(25); } }
			public Programm13OptionenBitField Programm13OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm14Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(27); } }
			public Programm14OptionenBitField Programm14OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm15Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(29); } }
			public Programm15OptionenBitField Programm15OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm16Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(31); } }
			public Programm16OptionenBitField Programm16OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm17Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(33); } }
			public Programm17OptionenBitField Programm17OptionenInstance { get; set; }
			/// <summary>
			/// Slot 18 → 2 × 18 − 1 = 35.
			/// </summary>
			public SmartControl_GSD_ProgrammIdEnum Programm18Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(35); } }
			public Programm18OptionenBitField Programm18OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm19Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(37); } }
			public Programm19OptionenBitField Programm19OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm20Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(39); } }
			public Programm20OptionenBitField Programm20OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm21Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(41); } }
			public Programm21OptionenBitField Programm21OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm22Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(43); } }
			public Programm22OptionenBitField Programm22OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm23Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(45); } }
			public Programm23OptionenBitField Programm23OptionenInstance { get; set; }
			public SmartControl_GSD_ProgrammIdEnum Programm24Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(47); } }
			public Programm24OptionenBitField Programm24OptionenInstance { get; set; }
			/// <summary>
			/// Slot 25 → 2 × 25 − 1 = 49, with its options at 50.
			/// </summary>
			public SmartControl_GSD_ProgrammIdEnum Programm25Field { get { return (SmartControl_GSD_ProgrammIdEnum)GetU8(49); } }
			public Programm25OptionenBitField Programm25OptionenInstance { get; set; }

			#endregion Properties

			#region Nested Types

			/// <summary>
			/// Decodes the options byte of slot 1 (index 2 in Read). All 25 option classes share
			/// one layout: GetBits positions 0–3, 4–5 and 6–7, so the three properties together
			/// cover all 8 bits of the single byte.
			/// </summary>
			public class Programm01OptionenBitField : BaseDopObject
			{
				/// <summary>
				/// Receives the one-byte array cut out by Read; the base sees the same array, so
				/// its error check runs on this byte alone.
				/// </summary>
				public Programm01OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					// The getters read _bits through GetBits, so this assignment has to run in the
					// constructor, before any property is used.
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				/// <summary>
				/// A 4-bit field, so 0 to 15 before the cast; values without an enum member keep
				/// their number.
				/// </summary>
				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				/// <summary>
				/// A 2-bit field starting at position 4, so 0 to 3 before the cast.
				/// </summary>
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				/// <summary>
				/// The last 2 bits (positions 6 and 7), cast to the same enum type as Glassymbol.
				/// </summary>
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 2 options, taken from index 4 of Read; the same 4 + 2 + 2 bit split as slot 1.
			/// </summary>
			public class Programm02OptionenBitField : BaseDopObject
			{
				public Programm02OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					// Same step as every option class: _bits must be filled before the getters
					// run.
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 3 options, taken from index 6 of Read.
			/// </summary>
			public class Programm03OptionenBitField : BaseDopObject
			{
				public Programm03OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 4 options, taken from index 8 of Read.
			/// </summary>
			public class Programm04OptionenBitField : BaseDopObject
			{
				public Programm04OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				/// <summary>
				/// Example: a nibble of 5 in positions 0–3 yields the enum value 5, whether or not
				/// a member with that number is defined.
				/// </summary>
				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 5 options, taken from index 10 of Read.
			/// </summary>
			public class Programm05OptionenBitField : BaseDopObject
			{
				public Programm05OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 6 options, taken from index 12 of Read.
			/// </summary>
			public class Programm06OptionenBitField : BaseDopObject
			{
				public Programm06OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 7 options, taken from index 14 of Read.
			/// </summary>
			public class Programm07OptionenBitField : BaseDopObject
			{
				public Programm07OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 8 options, taken from index 16 of Read.
			/// </summary>
			public class Programm08OptionenBitField : BaseDopObject
			{
				public Programm08OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 9 options, taken from index 18 of Read.
			/// </summary>
			public class Programm09OptionenBitField : BaseDopObject
			{
				public Programm09OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 10 options, taken from index 20 of Read.
			/// </summary>
			public class Programm10OptionenBitField : BaseDopObject
			{
				public Programm10OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				/// <summary>
				/// Positions 4–5 give four possible values, 0 to 3.
				/// </summary>
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 11 options, taken from index 22 of Read.
			/// </summary>
			public class Programm11OptionenBitField : BaseDopObject
			{
				public Programm11OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 12 options, taken from index 24 of Read.
			/// </summary>
			public class Programm12OptionenBitField : BaseDopObject
			{
				public Programm12OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 13 options, taken from index 26 of Read.
			/// </summary>
			public class Programm13OptionenBitField : BaseDopObject
			{
				public Programm13OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 14 options, taken from index 28 of Read.
			/// </summary>
			public class Programm14OptionenBitField : BaseDopObject
			{
				public Programm14OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 15 options, taken from index 30 of Read.
			/// </summary>
			public class Programm15OptionenBitField : BaseDopObject
			{
				public Programm15OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 16 options, taken from index 32 of Read.
			/// </summary>
			public class Programm16OptionenBitField : BaseDopObject
			{
				public Programm16OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 17 options, taken from index 34 of Read.
			/// </summary>
			public class Programm17OptionenBitField : BaseDopObject
			{
				public Programm17OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 18 options, taken from index 36 of Read.
			/// </summary>
			public class Programm18OptionenBitField : BaseDopObject
			{
				public Programm18OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 19 options, taken from index 38 of Read.
			/// </summary>
			public class Programm19OptionenBitField : BaseDopObject
			{
				public Programm19OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 20 options, taken from index 40 of Read.
			/// </summary>
			public class Programm20OptionenBitField : BaseDopObject
			{
				public Programm20OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 21 options, taken from index 42 of Read.
			/// </summary>
			public class Programm21OptionenBitField : BaseDopObject
			{
				public Programm21OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 22 options, taken from index 44 of Read.
			/// </summary>
			public class Programm22OptionenBitField : BaseDopObject
			{
				public Programm22OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 23 options, taken from index 46 of Read.
			/// </summary>
			public class Programm23OptionenBitField : BaseDopObject
			{
				public Programm23OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 24 options, taken from index 48 of Read.
			/// </summary>
			public class Programm24OptionenBitField : BaseDopObject
			{
				public Programm24OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			/// <summary>
			/// Slot 25 options, taken from index 50, the last byte of Read's 51-byte window.
			/// </summary>
			public class Programm25OptionenBitField : BaseDopObject
			{
				public Programm25OptionenBitField(Byte[] hexString)
					: base(hexString, false)
				{
					// As in every option class, only this one byte feeds _bits, so the three
					// getters below can never see a neighbouring slot's data.
					_bits = TransformToBits(hexString, true);
				}

				#region Properties

				public SmartControl_GSD_TemperaturEnum Temperatur { get { return (SmartControl_GSD_TemperaturEnum)GetBits(0, 4); } }
				public SmartControl_GSD_SymbolEnum Glassymbol { get { return (SmartControl_GSD_SymbolEnum)GetBits(4, 2); } }
				/// <summary>
				/// Positions 6 and 7 end the byte; together with the 4-bit and 2-bit fields above,
				/// all 8 bits are accounted for.
				/// </summary>
				public SmartControl_GSD_SymbolEnum reserviert { get { return (SmartControl_GSD_SymbolEnum)GetBits(6, 2); } }

				#endregion Properties
			}

			#endregion Nested Types
		}

		#endregion Nested Types
	}
}
