/*
 * Decodes the 24-byte block of further information that ends the status record. The constructors
 * cut seven bit-field views out of _rawData at fixed positions; each is a nested class that turns
 * its bytes into bits, and their HasErrors values are ORed into this block's flag. Plain numeric
 * fields are not parsed up front; getters read them at their own positions on each access.
 * Positions 0 and 1 hold the maximum run time, 2 to 11 hold five two-byte error and hint bit
 * fields, and 12 to 15 hold two 16-bit consumption counters. Position 16 is a one-byte bit field,
 * 17 to 19 hold a counter and fill levels, 21 is a feature bit field, and 22 and 23 hold a 16-bit
 * amount.
 */
namespace Dop.Dto.DW
{
    using ByteReader;
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class ZusatzinformationenData : BaseDopObject
        {
            /// <summary>
            /// The SubArray positions index this block's _rawData, and each length sets the size of
            /// the view: 2 bytes give 16 bits for the error and hint fields, and 1 byte gives 8
            /// bits for the STVW and feature fields. Both constructors repeat these calls, so any
            /// change has to be made twice.
            /// </summary>
            public ZusatzinformationenData(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            Fehlerbitfeld01Instance = new Fehlerbitfeld01BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 2, 2));
            // Errors accumulate: once any view reports them, the flag stays true, and the
            // remaining views are still built.
            HasErrors = HasErrors || Fehlerbitfeld01Instance.HasErrors;
            Fehlerbitfeld02Instance = new Fehlerbitfeld02BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 4, 2));
            HasErrors = HasErrors || Fehlerbitfeld02Instance.HasErrors;
            Fehlerbitfeld03Instance = new Fehlerbitfeld03BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 6, 2));
            HasErrors = HasErrors || Fehlerbitfeld03Instance.HasErrors;
            Hinweisbitfeld01Instance = new Hinweisbitfeld01BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 8, 2));
            HasErrors = HasErrors || Hinweisbitfeld01Instance.HasErrors;
            Hinweisbitfeld02Instance = new Hinweisbitfeld02BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 10, 2));
            HasErrors = HasErrors || Hinweisbitfeld02Instance.HasErrors;
            // The bit-field views skip positions 12 to 15, which the consumption getters read as
            // whole 16-bit numbers, and resume with a one-byte view at 16.
            STVW_BitFieldInstance = new STVW_BitFieldBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 16, 1));
            HasErrors = HasErrors || STVW_BitFieldInstance.HasErrors;
            // This one-byte view at 21 sits past the counter and fill-level bytes at 17 to 19 and
            // just before the 16-bit amount at 22.
            Features_aktiv_GSDInstance = new Features_aktiv_GSDBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 21, 1));
            HasErrors = HasErrors || Features_aktiv_GSDInstance.HasErrors;
            }

            /// <summary>
            /// Applies the same layout as the windowed constructor to databytes as a whole.
            /// </summary>
            public ZusatzinformationenData(byte[] databytes): base(databytes, true) {
            Fehlerbitfeld01Instance = new Fehlerbitfeld01BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 2, 2));
            HasErrors = HasErrors || Fehlerbitfeld01Instance.HasErrors;
            Fehlerbitfeld02Instance = new Fehlerbitfeld02BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 4, 2));
            HasErrors = HasErrors || Fehlerbitfeld02Instance.HasErrors;
            Fehlerbitfeld03Instance = new Fehlerbitfeld03BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 6, 2));
            HasErrors = HasErrors || Fehlerbitfeld03Instance.HasErrors;
            Hinweisbitfeld01Instance = new Hinweisbitfeld01BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 8, 2));
            HasErrors = HasErrors || Hinweisbitfeld01Instance.HasErrors;
            Hinweisbitfeld02Instance = new Hinweisbitfeld02BitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 10, 2));
            HasErrors = HasErrors || Hinweisbitfeld02Instance.HasErrors;
            STVW_BitFieldInstance = new STVW_BitFieldBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 16, 1));
            HasErrors = HasErrors || STVW_BitFieldInstance.HasErrors;
            Features_aktiv_GSDInstance = new Features_aktiv_GSDBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 21, 1));
            HasErrors = HasErrors || Features_aktiv_GSDInstance.HasErrors;
            }

            #region Properties

            /// <summary>
            /// The constructor sets these views once. The public setters allow a view to be
            /// replaced later, but nothing here recomputes HasErrors when that happens.
            /// </summary>
            public Fehlerbitfeld01BitField Fehlerbitfeld01Instance { get; set; }

            public Fehlerbitfeld02BitField Fehlerbitfeld02Instance { get; set; }

            public Fehlerbitfeld03BitField Fehlerbitfeld03Instance { get; set; }

            public Hinweisbitfeld01BitField Hinweisbitfeld01Instance { get; set; }

            public Hinweisbitfeld02BitField Hinweisbitfeld02Instance { get; set; }

            public STVW_BitFieldBitField STVW_BitFieldInstance { get; set; }

            public Features_aktiv_GSDBitField Features_aktiv_GSDInstance { get; set; }

            /// <summary>
            /// The hours and minutes of the maximum run time sit in separate bytes at 0 and 1 and
            /// come back as separate values. Each getter reads _rawData on every access instead of
            /// keeping a value from construction.
            /// </summary>
            public short maxProgrammlaufzeithField
            {
                  get {
                        return GetU8(0);
                  }
            }

            public short maxProgrammlaufzeitminField
            {
                  get {
                        // The minutes byte directly follows the hours byte, and nothing here
                        // carries any value from one into the other.
                        return GetU8(1);
                  }
            }

            /// <summary>
            /// Reads an unsigned 16-bit value across positions 12 and 13. GetU16 decides the byte
            /// order, not this getter.
            /// </summary>
            public ushort EnergieverbrauchField
            {
                  get {
                        return GetU16(12);
                  }
            }

            /// <summary>
            /// Reads positions 14 and 15, directly after the energy value and just before the STVW
            /// byte at 16.
            /// </summary>
            public ushort WasserverbrauchField
            {
                  get {
                        return GetU16(14);
                  }
            }

            /// <summary>
            /// Returns ushort although only one byte backs the value, unlike the neighbouring
            /// one-byte getters, which return short.
            /// </summary>
            public ushort Programmzaehler_GSDField
            {
                  get {
                        // Program counter, a single unsigned byte at relative 17.
                        return (ushort)GetU8(17);
                  }
            }

            /// <summary>
            /// The two fill levels are one byte each, at positions 18 and 19, both returned as
            /// short.
            /// </summary>
            public short Fuellstand_Salz_GSDField
            {
                  get {
                        return GetU8(18);
                  }
            }

            public short Fuellstand_Klarspeuler_GSDField
            {
                  get {
                        return GetU8(19);
                  }
            }

            /// <summary>
            /// This is the last field of the block, at positions 22 and 23, so this read needs all
            /// 24 bytes of the block to be present.
            /// </summary>
            public ushort VerbrauchteMengeextDosierungField
            {
                  get {
                        return GetU16(22);
                  }
            }

            #endregion

            public partial class Fehlerbitfeld01BitField : BaseDopObject
            {
                /// <summary>
                /// Every bit-field class here follows one pattern. The base constructor takes the
                /// bytes, then TransformToBits fills _bits, and every getter reads from _bits with
                /// GetBits(start, count).
                /// </summary>
                public Fehlerbitfeld01BitField(byte[] hexString)
                    : base(hexString, true)
                {
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public Enumerations.JaNeinEnum F01
                {
                    get
                    {
                        // Sixteen one-bit flags fill positions 0 to 15 of this two-byte view in
                        // order, one per property.
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }

                public Enumerations.JaNeinEnum F02
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(1, 1);
                    }
                }

                public Enumerations.JaNeinEnum F11
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(2, 1);
                    }
                }

                public Enumerations.JaNeinEnum F12
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(3, 1);
                    }
                }

                public Enumerations.JaNeinEnum F13
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(4, 1);
                    }
                }

                public Enumerations.JaNeinEnum F14
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(5, 1);
                    }
                }

                public Enumerations.JaNeinEnum F18
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(6, 1);
                    }
                }

                public Enumerations.JaNeinEnum F19
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(7, 1);
                    }
                }

                public Enumerations.JaNeinEnum F24
                {
                    get
                    {
                        // Positions 8 to 15 need the second byte of the view, which is why the
                        // constructors cut two bytes for this field.
                        return (Enumerations.JaNeinEnum)GetBits(8, 1);
                    }
                }

                public Enumerations.JaNeinEnum F25
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(9, 1);
                    }
                }

                public Enumerations.JaNeinEnum F26
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(10, 1);
                    }
                }

                public Enumerations.JaNeinEnum F32
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(11, 1);
                    }
                }

                public Enumerations.JaNeinEnum F33
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(12, 1);
                    }
                }

                public Enumerations.JaNeinEnum F36
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(13, 1);
                    }
                }

                public Enumerations.JaNeinEnum F40
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(14, 1);
                    }
                }

                public Enumerations.JaNeinEnum F42
                {
                    get
                    {
                        // Position 15 is the last bit of the two-byte view; one more flag would
                        // need a longer SubArray in both constructors.
                        return (Enumerations.JaNeinEnum)GetBits(15, 1);
                    }
                }

                #endregion

            }

            public partial class Fehlerbitfeld02BitField : BaseDopObject
            {
                public Fehlerbitfeld02BitField(byte[] hexString)
                    : base(hexString, true)
                {
                    // Builds _bits from block bytes 4 and 5.
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public Enumerations.JaNeinEnum F47
                {
                    get
                    {
                        // Another full set of sixteen one-bit flags at positions 0 to 15, with a
                        // placeholder at position 2 between F51 and F52.
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }

                public Enumerations.JaNeinEnum F51
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(1, 1);
                    }
                }

                public Enumerations.JaNeinEnum Reserve
                {
                    get
                    {
                        // Reserve reads one bit like its neighbours and keeps F52 and every later
                        // flag at their positions.
                        return (Enumerations.JaNeinEnum)GetBits(2, 1);
                    }
                }

                public Enumerations.JaNeinEnum F52
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(3, 1);
                    }
                }

                public Enumerations.JaNeinEnum F53
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(4, 1);
                    }
                }

                public Enumerations.JaNeinEnum F60
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(5, 1);
                    }
                }

                public Enumerations.JaNeinEnum F63
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(6, 1);
                    }
                }

                public Enumerations.JaNeinEnum F68
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(7, 1);
                    }
                }

                public Enumerations.JaNeinEnum F69
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(8, 1);
                    }
                }

                public Enumerations.JaNeinEnum F70
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(9, 1);
                    }
                }

                public Enumerations.JaNeinEnum F78
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(10, 1);
                    }
                }

                public Enumerations.JaNeinEnum F79
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(11, 1);
                    }
                }

                public Enumerations.JaNeinEnum F84
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(12, 1);
                    }
                }

                public Enumerations.JaNeinEnum F85
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(13, 1);
                    }
                }

                public Enumerations.JaNeinEnum F86
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(14, 1);
                    }
                }

                public Enumerations.JaNeinEnum F87
                {
                    get
                    {
                        // This flag at position 15 closes the sixteen bits of the view.
                        return (Enumerations.JaNeinEnum)GetBits(15, 1);
                    }
                }

                #endregion

            }

            public partial class Fehlerbitfeld03BitField : BaseDopObject
            {
                public Fehlerbitfeld03BitField(byte[] hexString)
                    : base(hexString, true)
                {
                    // Uses the same conversion as the other views; in this one only the first
                    // three positions are named flags.
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public Enumerations.JaNeinEnum F88
                {
                    get
                    {
                        // Three flags take positions 0 to 2, and Reserve reads the rest of the 16
                        // bits as one block.
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }

                public Enumerations.JaNeinEnum F91
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(1, 1);
                    }
                }

                public Enumerations.JaNeinEnum F179
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(2, 1);
                    }
                }

                public Enumerations.JaNeinEnum Reserve
                {
                    get
                    {
                        // Reads thirteen bits, positions 3 to 15, as one number and casts it to
                        // the yes/no enum. A C# enum cast accepts any value, so the result can be
                        // any number up to 8191 with no named member.
                        return (Enumerations.JaNeinEnum)GetBits(3, 13);
                    }
                }

                #endregion

            }

            public partial class Hinweisbitfeld01BitField : BaseDopObject
            {
                public Hinweisbitfeld01BitField(byte[] hexString)
                    : base(hexString, true)
                {
                    // Builds _bits from the two hint bytes at block positions 8 and 9, giving a
                    // 16-bit view like the error fields.
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public Enumerations.JaNeinEnum Klarspuelermangel
                {
                    get
                    {
                        // Ten one-bit hint flags take positions 0 to 9, one per property.
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }

                public Enumerations.JaNeinEnum Salzmangel
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(1, 1);
                    }
                }

                public Enumerations.JaNeinEnum Wasserzulauf
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(2, 1);
                    }
                }

                public Enumerations.JaNeinEnum Warmwasserzulauf
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(3, 1);
                    }
                }

                public Enumerations.JaNeinEnum Wasserweiche
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(4, 1);
                    }
                }

                public Enumerations.JaNeinEnum Verbrauch
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(5, 1);
                    }
                }

                public Enumerations.JaNeinEnum Siebkontrolle
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(6, 1);
                    }
                }

                public Enumerations.JaNeinEnum Geschirr_Nachlegenmoeglich
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(7, 1);
                    }
                }

                public Enumerations.JaNeinEnum BediensperreUL749
                {
                    get
                    {
                        // Positions 8 and 9 hold the last two named hint flags, and Reserve starts
                        // right after them at 10.
                        return (Enumerations.JaNeinEnum)GetBits(8, 1);
                    }
                }

                public Enumerations.JaNeinEnum ExtDosierungReinigermangel
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(9, 1);
                    }
                }

                public Enumerations.JaNeinEnum Reserve
                {
                    get
                    {
                        // Reads the final six bits, positions 10 to 15, together and casts them
                        // without a check, so any value from 0 to 63 can appear.
                        return (Enumerations.JaNeinEnum)GetBits(10, 6);
                    }
                }

                #endregion

            }

            public partial class Hinweisbitfeld02BitField : BaseDopObject
            {
                public Hinweisbitfeld02BitField(byte[] hexString)
                    : base(hexString, true)
                {
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public int Reserve
                {
                    get
                    {
                        // Returns all sixteen bits of the two-byte view as one plain int, with no
                        // enum cast.
                        return GetBits(0, 16);
                    }
                }

                #endregion

            }

            public partial class STVW_BitFieldBitField : BaseDopObject
            {
                public STVW_BitFieldBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    // Builds _bits from the single STVW byte at block position 16, giving eight
                    // positions.
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public Enumerations.EinAusEnum Startum
                {
                    get
                    {
                        // Four one-bit on/off settings take positions 0 to 3 of the one-byte view.
                        return (Enumerations.EinAusEnum)GetBits(0, 1);
                    }
                }

                public Enumerations.EinAusEnum Endeum
                {
                    get
                    {
                        return (Enumerations.EinAusEnum)GetBits(1, 1);
                    }
                }

                public Enumerations.EinAusEnum EcoStart
                {
                    get
                    {
                        return (Enumerations.EinAusEnum)GetBits(2, 1);
                    }
                }

                public Enumerations.EinAusEnum SmartStart
                {
                    get
                    {
                        return (Enumerations.EinAusEnum)GetBits(3, 1);
                    }
                }

                public Enumerations.EinAusEnum Reserve
                {
                    get
                    {
                        // Reads the upper four positions, 4 to 7, as one number from 0 to 15 and
                        // casts it to the on/off enum without a check.
                        return (Enumerations.EinAusEnum)GetBits(4, 4);
                    }
                }

                #endregion

            }

            public partial class Features_aktiv_GSDBitField : BaseDopObject
            {
                public Features_aktiv_GSDBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    // Builds _bits from the one byte at block position 21.
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public Enumerations.JaNeinEnum extDosierungaktiviert
                {
                    get
                    {
                        // Only position 0 carries a named flag; Reserve reads positions 1 to 7
                        // together.
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }

                public Enumerations.JaNeinEnum Reserve
                {
                    get
                    {
                        // Reads seven bits, positions 1 to 7, giving values 0 to 127, and casts
                        // them to the yes/no enum as they are.
                        return (Enumerations.JaNeinEnum)GetBits(1, 7);
                    }
                }

                #endregion

            }
        }
    }
}
