/*
 * Decodes a 46-byte device status record, read with the little-endian flag, into a tree of typed
 * views. The outer constructor hands its stored bytes to one small view class per field, giving
 * each an offset and a length inside the record. It ORs every child's HasErrors into its own, so
 * one flag reports a decode problem anywhere in the tree. Scalar views read one or two bytes and
 * cast them to enumerations or integers. Bitfield views slice out one or two bytes, turn them into
 * bits and expose named single- or multi-bit groups. A static method returns a fixed request
 * header string.
 */
using Dop.Base;
using System;

namespace Dop.Dto.DW {
    using ByteReader;

    /// <summary>
    /// Root view of the record. Every field is decoded in the constructor rather than on access.
    /// After construction each ...Instance property therefore refers to a view built from the
    /// bytes, and HasErrors already includes the state of all children and grandchildren.
    /// </summary>
    public class DeviceState_Redesign_ : BaseDopObject {

        /// <summary>
        /// One-byte view placed at record offset 0. Like every view below, it reads positions
        /// relative to the window it was given, so GetU8(0) means the first byte of that window and
        /// not of the whole record.
        /// </summary>
        public class StrukturVersion : BaseDopObject {
            public StrukturVersion(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public StrukturVersion(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// The byte is cast straight to VersionEnum. In C# a value with no matching member
            /// still casts; it simply has no name, so unknown versions pass through unchanged.
            /// </summary>
            public Enumerations.VersionEnum VersionderStrukturField {
                get {
                    return (Enumerations.VersionEnum)GetU8(0);
                }
            }
        }

        /// <summary>
        /// View of record byte 1. The single byte is cast to ConvertedEnum0025 without any range
        /// check.
        /// </summary>
        public class HauptzustanddesGeraetes_extern_ : BaseDopObject {
            public HauptzustanddesGeraetes_extern_(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public HauptzustanddesGeraetes_extern_(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// Any byte value from 0 to 255 reaches the cast, whether or not ConvertedEnum0025
            /// defines it.
            /// </summary>
            public Enumerations.ConvertedEnum0025 HauptzustanddesGerätes_extern_Field {
                get {
                    return (Enumerations.ConvertedEnum0025)GetU8(0);
                }
            }
        }

        /// <summary>
        /// Record byte 2 holds packed flags. This view does not expose the byte as a value; it
        /// builds a FernbedienungBitField over the first byte of its window.
        /// </summary>
        public class Fernbedienung : BaseDopObject {
            public Fernbedienung(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
                // SubArray(0, 1) takes exactly one byte, which is the whole one-byte window the
                // outer class assigns. Widening this field means changing this length, the outer
                // length and the bit positions below together.
                FernbedienungInstance = new FernbedienungBitField(_rawData.SubArray(0, 1));
                // The nested bitfield's error flag is folded in with OR. A failure inside the
                // bitfield then shows on this object and, through the outer constructor, on the
                // record root.
                HasErrors = HasErrors || FernbedienungInstance.HasErrors;
            }
            /// <summary>
            /// Same body as the overload above. Both must stay in step when the field changes.
            /// </summary>
            public Fernbedienung(Byte[] databytes) : base(databytes, useLittleEndian: true) {
                FernbedienungInstance = new FernbedienungBitField(_rawData.SubArray(0, 1));
                HasErrors = HasErrors || FernbedienungInstance.HasErrors;
            }
            /// <summary>
            /// The setter is public, but HasErrors was computed from the instance built in the
            /// constructor. Assigning a different instance later does not recompute it.
            /// </summary>
            public FernbedienungBitField FernbedienungInstance { get; set; }

            /// <summary>
            /// Splits the remote-control byte into named bit groups. Positions 0 to 5 have
            /// properties; positions 6 and 7 are not read.
            /// </summary>
            public class FernbedienungBitField : BaseDopObject {

                public FernbedienungBitField(byte[] hexString) : base(hexString, true) {
                    // Converts the slice to bits with the same true flag that is passed to the
                    // base constructor. The positions given to GetBits below count within the
                    // eight bits of this one-byte slice.
                    _bits = BaseDopObject.TransformToBits(hexString, true);
                }
                /// <summary>
                /// This is a three-bit group at positions 0 to 2, so the number cast to
                /// GlobaleFernbedienungEnum ranges from 0 to 7.
                /// </summary>
                public Enumerations.GlobaleFernbedienungEnum GlobaleFernbedienung {
                    get {
                        return (Enumerations.GlobaleFernbedienungEnum)GetBits(0, 3);
                    }
                }
                /// <summary>
                /// Single-bit flags follow at positions 3, 4 and 5. Each one yields 0 or 1 before
                /// the cast to JaNeinEnum.
                /// </summary>
                public Enumerations.JaNeinEnum Fernbedienungaktiv {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(3, 1);
                    }
                }
                public Enumerations.JaNeinEnum SmartGridaktiv {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(4, 1);
                    }
                }
                public Enumerations.JaNeinEnum Programmwahlaktiv {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(5, 1);
                    }
                }
            }
        }

        /// <summary>
        /// View of record byte 3, cast to ConvertedEnum0029. That is a different enumeration from
        /// the one used for byte 1.
        /// </summary>
        public class HauptzustanddesGeraetes_intern_geraetetypspez_ : BaseDopObject {
            public HauptzustanddesGeraetes_intern_geraetetypspez_(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public HauptzustanddesGeraetes_intern_geraetetypspez_(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// One raw byte goes through an unchecked enum cast, so values not defined in
            /// ConvertedEnum0029 come back unnamed.
            /// </summary>
            public Enumerations.ConvertedEnum0029 HauptzustanddesGerätes_intern_gerätetypspezifisch_Field {
                get {
                    return (Enumerations.ConvertedEnum0029)GetU8(0);
                }
            }
        }

        /// <summary>
        /// View of record byte 4, a single byte cast to ConvertedEnum0030.
        /// </summary>
        public class Programmtyp : BaseDopObject {
            public Programmtyp(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public Programmtyp(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            public Enumerations.ConvertedEnum0030 ProgrammtypField {
                get {
                    return (Enumerations.ConvertedEnum0030)GetU8(0);
                }
            }
        }

        /// <summary>
        /// Two-byte window at record offsets 5 and 6.
        /// </summary>
        public class ProgrammId : BaseDopObject {
            public ProgrammId(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public ProgrammId(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// Returned as a plain UInt16 rather than an enumeration. With the little-endian flag
            /// set in the constructor, window bytes 0x34 0x12 read as 0x1234 = 4660.
            /// </summary>
            public UInt16 ProgrammIdField {
                get {
                    return GetU16(0);
                }
            }
        }

        /// <summary>
        /// Two-byte window at record offsets 7 and 8.
        /// </summary>
        public class Programmphase : BaseDopObject {
            public Programmphase(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public Programmphase(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// Unlike the one-byte enum views, this one reads 16 bits before the cast. Numbers
            /// above 255 therefore reach ConvertedEnum0031.
            /// </summary>
            public Enumerations.ConvertedEnum0031 ProgrammphaseField {
                get {
                    return (Enumerations.ConvertedEnum0031)GetU16(0);
                }
            }
        }

        /// <summary>
        /// View of record byte 9. Bytes 9 to 12 are four separate one-byte views, each decoded the
        /// same way.
        /// </summary>
        public class StartzeitMinuten : BaseDopObject {
            public StartzeitMinuten(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public StartzeitMinuten(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// The one-byte reading is widened implicitly to Int16, with no scaling or offset
            /// applied, so a raw byte of 30 reads as 30.
            /// </summary>
            public Int16 StartzeitMinutenField {
                get {
                    return GetU8(0);
                }
            }
        }

        /// <summary>
        /// View of record byte 10, decoded exactly like byte 9.
        /// </summary>
        public class StartzeitStunden : BaseDopObject {
            public StartzeitStunden(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public StartzeitStunden(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            public Int16 StartzeitStundenField {
                get {
                    return GetU8(0);
                }
            }
        }

        /// <summary>
        /// View of record byte 11, decoded the same way as bytes 9 and 10.
        /// </summary>
        public class RestzeitMinuten : BaseDopObject {
            public RestzeitMinuten(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public RestzeitMinuten(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            public Int16 RestzeitMinutenField {
                get {
                    return GetU8(0);
                }
            }
        }

        /// <summary>
        /// View of record byte 12, the last of the four one-byte integer views.
        /// </summary>
        public class RestzeitStunden : BaseDopObject {
            public RestzeitStunden(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public RestzeitStunden(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            public Int16 RestzeitStundenField {
                get {
                    return GetU8(0);
                }
            }
        }

        /// <summary>
        /// Two-byte window at record offsets 13 and 14, read as a signed 16-bit number.
        /// </summary>
        public class Soll_Temperatur : BaseDopObject {
            public Soll_Temperatur(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public Soll_Temperatur(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// GetS16 keeps the sign. With little-endian order, bytes 0xF6 0xFF give 0xFFF6 = -10,
            /// and that number is cast to TemperatureEnum as it is, without scaling.
            /// </summary>
            public Enumerations.TemperatureEnum Soll_TemperarturField {
                get {
                    return (Enumerations.TemperatureEnum)GetS16(0);
                }
            }
        }

        /// <summary>
        /// Temperatur1, Temperatur2 and Temperatur3 use the same signed 16-bit decoding. They
        /// differ only in position: record offsets 15–16, 17–18 and 19–20.
        /// </summary>
        public class Temperatur1 : BaseDopObject {
            public Temperatur1(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public Temperatur1(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// Same GetS16 reading and unchecked cast as Soll_Temperatur, taken from this view's
            /// own two bytes.
            /// </summary>
            public Enumerations.TemperatureEnum Temperartur1Field {
                get {
                    return (Enumerations.TemperatureEnum)GetS16(0);
                }
            }
        }

        public class Temperatur2 : BaseDopObject {
            public Temperatur2(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public Temperatur2(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            public Enumerations.TemperatureEnum Temperartur2Field {
                get {
                    return (Enumerations.TemperatureEnum)GetS16(0);
                }
            }
        }

        /// <summary>
        /// The last of the two-byte signed views. It ends at record offset 20, just before the flag
        /// byte at 21.
        /// </summary>
        public class Temperatur3 : BaseDopObject {
            public Temperatur3(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public Temperatur3(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            public Enumerations.TemperatureEnum Temperartur3Field {
                get {
                    return (Enumerations.TemperatureEnum)GetS16(0);
                }
            }
        }

        /// <summary>
        /// Record byte 21 as a one-byte bitfield, built the same way as Fernbedienung.
        /// </summary>
        public class Meldungen : BaseDopObject {
            public Meldungen(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
                // One-byte slice of this view's window. Its nested error flag is ORed into
                // HasErrors on the next line.
                MeldungenInstance = new MeldungenBitField(_rawData.SubArray(0, 1));
                HasErrors = HasErrors || MeldungenInstance.HasErrors;
            }
            public Meldungen(Byte[] databytes) : base(databytes, useLittleEndian: true) {
                MeldungenInstance = new MeldungenBitField(_rawData.SubArray(0, 1));
                HasErrors = HasErrors || MeldungenInstance.HasErrors;
            }
            public MeldungenBitField MeldungenInstance { get; set; }

            /// <summary>
            /// Three single-bit flags at positions 0, 1 and 2, each cast to AktivInaktivEnum.
            /// Positions 3 to 7 of the byte are not read.
            /// </summary>
            public class MeldungenBitField : BaseDopObject {

                public MeldungenBitField(byte[] hexString) : base(hexString, true) {
                    _bits = BaseDopObject.TransformToBits(hexString, true);
                }
                /// <summary>
                /// A set bit gives 1 and a clear bit gives 0 before the cast.
                /// </summary>
                public Enumerations.AktivInaktivEnum Hinweis {
                    get {
                        return (Enumerations.AktivInaktivEnum)GetBits(0, 1);
                    }
                }
                public Enumerations.AktivInaktivEnum Fehler {
                    get {
                        return (Enumerations.AktivInaktivEnum)GetBits(1, 1);
                    }
                }
                public Enumerations.AktivInaktivEnum Tuerauf {
                    get {
                        return (Enumerations.AktivInaktivEnum)GetBits(2, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Three-byte window at record offsets 22 to 24, directly before the 21-byte data block.
        /// </summary>
        public class ZusatzinformationenHeader : BaseDopObject {
            public ZusatzinformationenHeader(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            }
            public ZusatzinformationenHeader(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            }
            /// <summary>
            /// Window bytes 0 and 1 are read as one 16-bit number and cast to ConvertedEnum0035.
            /// </summary>
            public Enumerations.ConvertedEnum0035 GerätetypField {
                get {
                    return (Enumerations.ConvertedEnum0035)GetU16(0);
                }
            }
            /// <summary>
            /// Byte 2, the last byte of this window, is cast to VersionEnum in the same way as the
            /// version byte at record offset 0.
            /// </summary>
            public Enumerations.VersionEnum EXT_VERSIONField {
                get {
                    return (Enumerations.VersionEnum)GetU8(2);
                }
            }
        }

        /// <summary>
        /// 21-byte window at record offsets 25 to 45. Offsets here are relative to the window.
        /// Bytes 0 and 1 are one-byte values; 2 to 11 are five two-byte bitfields; 12 to 15 are two
        /// 16-bit values; 16 is a one-byte bitfield; 17 and 18 are a 16-bit value.
        /// </summary>
        public class ZusatzinformationenData : BaseDopObject {
            public ZusatzinformationenData(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
                // Each bitfield gets its own slice at a fixed offset and width, and no two slices
                // overlap. The order of these assignments does not change the result, because
                // HasErrors is only ever ORed.
                Fehlerbitfeld01Instance = new Fehlerbitfeld01BitField(_rawData.SubArray(2, 2));
                HasErrors = HasErrors || Fehlerbitfeld01Instance.HasErrors;
                Fehlerbitfeld02Instance = new Fehlerbitfeld02BitField(_rawData.SubArray(4, 2));
                HasErrors = HasErrors || Fehlerbitfeld02Instance.HasErrors;
                Fehlerbitfeld03Instance = new Fehlerbitfeld03BitField(_rawData.SubArray(6, 2));
                HasErrors = HasErrors || Fehlerbitfeld03Instance.HasErrors;
                // The two Hinweis slices at 8–9 and 10–11 follow directly after the three Fehler
                // slices at 2–7.
                Hinweisbitfeld01Instance = new Hinweisbitfeld01BitField(_rawData.SubArray(8, 2));
                HasErrors = HasErrors || Hinweisbitfeld01Instance.HasErrors;
                Hinweisbitfeld02Instance = new Hinweisbitfeld02BitField(_rawData.SubArray(10, 2));
                HasErrors = HasErrors || Hinweisbitfeld02Instance.HasErrors;
                // Offset 16 is a single byte. That is why the counter read below starts at the odd
                // offset 17.
                STVW_BitFieldInstance = new STVW_BitFieldBitField(_rawData.SubArray(16, 1));
                HasErrors = HasErrors || STVW_BitFieldInstance.HasErrors;
            }
            /// <summary>
            /// Identical to the overload above. Any layout change has to be made in both
            /// constructors.
            /// </summary>
            public ZusatzinformationenData(Byte[] databytes) : base(databytes, useLittleEndian: true) {
                Fehlerbitfeld01Instance = new Fehlerbitfeld01BitField(_rawData.SubArray(2, 2));
                HasErrors = HasErrors || Fehlerbitfeld01Instance.HasErrors;
                Fehlerbitfeld02Instance = new Fehlerbitfeld02BitField(_rawData.SubArray(4, 2));
                HasErrors = HasErrors || Fehlerbitfeld02Instance.HasErrors;
                Fehlerbitfeld03Instance = new Fehlerbitfeld03BitField(_rawData.SubArray(6, 2));
                HasErrors = HasErrors || Fehlerbitfeld03Instance.HasErrors;
                Hinweisbitfeld01Instance = new Hinweisbitfeld01BitField(_rawData.SubArray(8, 2));
                HasErrors = HasErrors || Hinweisbitfeld01Instance.HasErrors;
                Hinweisbitfeld02Instance = new Hinweisbitfeld02BitField(_rawData.SubArray(10, 2));
                HasErrors = HasErrors || Hinweisbitfeld02Instance.HasErrors;
                STVW_BitFieldInstance = new STVW_BitFieldBitField(_rawData.SubArray(16, 1));
                HasErrors = HasErrors || STVW_BitFieldInstance.HasErrors;
            }
            /// <summary>
            /// All six are assigned in the constructor. Reassigning one afterward does not update
            /// HasErrors.
            /// </summary>
            public Fehlerbitfeld01BitField Fehlerbitfeld01Instance { get; set; }
            public Fehlerbitfeld02BitField Fehlerbitfeld02Instance { get; set; }
            public Fehlerbitfeld03BitField Fehlerbitfeld03Instance { get; set; }
            public Hinweisbitfeld01BitField Hinweisbitfeld01Instance { get; set; }
            public Hinweisbitfeld02BitField Hinweisbitfeld02Instance { get; set; }
            public STVW_BitFieldBitField STVW_BitFieldInstance { get; set; }

            /// <summary>
            /// Offsets 0 and 1 are two separate one-byte values, each widened to Int16. This class
            /// does not combine them into a single figure.
            /// </summary>
            public Int16 maxProgrammlaufzeithField {
                get {
                    return GetU8(0);
                }
            }
            public Int16 maxProgrammlaufzeitminField {
                get {
                    return GetU8(1);
                }
            }
            /// <summary>
            /// Offsets 12–13 and, in the next property, 14–15 are raw UInt16 readings with no unit
            /// conversion applied.
            /// </summary>
            public UInt16 EnergieverbrauchField {
                get {
                    return GetU16(12);
                }
            }
            public UInt16 WasserverbrauchField {
                get {
                    return GetU16(14);
                }
            }
            /// <summary>
            /// Reads offsets 17 and 18, the two bytes right after the one-byte STVW slice at 16.
            /// </summary>
            public UInt16 Programmzaehler_GSDField {
                get {
                    return GetU16(17);
                }
            }

            /// <summary>
            /// Sixteen single-bit flags fill positions 0 to 15 of the two-byte slice at window
            /// offsets 2 and 3. The property names do not run in sequence; each flag's position
            /// comes from its GetBits call, not from its name.
            /// </summary>
            public class Fehlerbitfeld01BitField : BaseDopObject {

                public Fehlerbitfeld01BitField(byte[] hexString) : base(hexString, true) {
                    _bits = BaseDopObject.TransformToBits(hexString, true);
                }
                public Enumerations.JaNeinEnum F01 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }
                public Enumerations.JaNeinEnum F02 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(1, 1);
                    }
                }
                public Enumerations.JaNeinEnum F11 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(2, 1);
                    }
                }
                public Enumerations.JaNeinEnum F12 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(3, 1);
                    }
                }
                public Enumerations.JaNeinEnum F13 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(4, 1);
                    }
                }
                public Enumerations.JaNeinEnum F14 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(5, 1);
                    }
                }
                public Enumerations.JaNeinEnum F18 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(6, 1);
                    }
                }
                public Enumerations.JaNeinEnum F19 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(7, 1);
                    }
                }
                /// <summary>
                /// Positions 8 to 15 extend past the first eight bits into the second byte of the
                /// slice.
                /// </summary>
                public Enumerations.JaNeinEnum F24 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(8, 1);
                    }
                }
                public Enumerations.JaNeinEnum F25 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(9, 1);
                    }
                }
                public Enumerations.JaNeinEnum F26 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(10, 1);
                    }
                }
                public Enumerations.JaNeinEnum F32 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(11, 1);
                    }
                }
                public Enumerations.JaNeinEnum F33 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(12, 1);
                    }
                }
                public Enumerations.JaNeinEnum F36 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(13, 1);
                    }
                }
                public Enumerations.JaNeinEnum F40 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(14, 1);
                    }
                }
                public Enumerations.JaNeinEnum F42 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(15, 1);
                    }
                }
            }
            /// <summary>
            /// Second two-byte error slice, at window offsets 4 and 5. It again covers positions 0
            /// to 15 with one flag each.
            /// </summary>
            public class Fehlerbitfeld02BitField : BaseDopObject {

                public Fehlerbitfeld02BitField(byte[] hexString) : base(hexString, true) {
                    _bits = BaseDopObject.TransformToBits(hexString, true);
                }
                public Enumerations.JaNeinEnum F47 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }
                public Enumerations.JaNeinEnum F51 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(1, 1);
                    }
                }
                /// <summary>
                /// Position 2 is named Reserve but is read and cast exactly like the flags around
                /// it.
                /// </summary>
                public Enumerations.JaNeinEnum Reserve {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(2, 1);
                    }
                }
                public Enumerations.JaNeinEnum F52 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(3, 1);
                    }
                }
                public Enumerations.JaNeinEnum F53 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(4, 1);
                    }
                }
                public Enumerations.JaNeinEnum F60 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(5, 1);
                    }
                }
                public Enumerations.JaNeinEnum F63 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(6, 1);
                    }
                }
                public Enumerations.JaNeinEnum F68 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(7, 1);
                    }
                }
                public Enumerations.JaNeinEnum F69 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(8, 1);
                    }
                }
                public Enumerations.JaNeinEnum F70 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(9, 1);
                    }
                }
                public Enumerations.JaNeinEnum F78 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(10, 1);
                    }
                }
                public Enumerations.JaNeinEnum F79 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(11, 1);
                    }
                }
                public Enumerations.JaNeinEnum F84 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(12, 1);
                    }
                }
                public Enumerations.JaNeinEnum F85 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(13, 1);
                    }
                }
                public Enumerations.JaNeinEnum F86 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(14, 1);
                    }
                }
                public Enumerations.JaNeinEnum F87 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(15, 1);
                    }
                }
            }
            /// <summary>
            /// Third error slice, at window offsets 6 and 7. It has three named flags at positions
            /// 0 to 2, then one 13-bit group.
            /// </summary>
            public class Fehlerbitfeld03BitField : BaseDopObject {

                public Fehlerbitfeld03BitField(byte[] hexString) : base(hexString, true) {
                    _bits = BaseDopObject.TransformToBits(hexString, true);
                }
                public Enumerations.JaNeinEnum F88 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }
                public Enumerations.JaNeinEnum F91 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(1, 1);
                    }
                }
                public Enumerations.JaNeinEnum F179 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(2, 1);
                    }
                }
                /// <summary>
                /// GetBits(3, 13) reads positions 3 to 15 as one number of up to 8191 and casts it
                /// to JaNeinEnum. Unlike the flags above, this value is not limited to 0 or 1.
                /// </summary>
                public Enumerations.JaNeinEnum Reserve {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(3, 13);
                    }
                }
            }
            /// <summary>
            /// Two-byte slice at window offsets 8 and 9. It has nine single-bit flags at positions
            /// 0 to 8 and one seven-bit group at 9 to 15.
            /// </summary>
            public class Hinweisbitfeld01BitField : BaseDopObject {

                public Hinweisbitfeld01BitField(byte[] hexString) : base(hexString, true) {
                    _bits = BaseDopObject.TransformToBits(hexString, true);
                }
                public Enumerations.JaNeinEnum Klarspuelermangel {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(0, 1);
                    }
                }
                public Enumerations.JaNeinEnum Salzmangel {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(1, 1);
                    }
                }
                public Enumerations.JaNeinEnum Wasserzulauf {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(2, 1);
                    }
                }
                public Enumerations.JaNeinEnum Warmwasserzulauf {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(3, 1);
                    }
                }
                public Enumerations.JaNeinEnum Wasserweiche {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(4, 1);
                    }
                }
                public Enumerations.JaNeinEnum Verbrauch {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(5, 1);
                    }
                }
                public Enumerations.JaNeinEnum Siebkontrolle {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(6, 1);
                    }
                }
                public Enumerations.JaNeinEnum Geschirr_Nachlegenmoeglich {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(7, 1);
                    }
                }
                public Enumerations.JaNeinEnum BediensperreUL749 {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(8, 1);
                    }
                }
                /// <summary>
                /// Seven bits, positions 9 to 15, so the number cast to JaNeinEnum ranges from 0 to
                /// 127.
                /// </summary>
                public Enumerations.JaNeinEnum Reserve {
                    get {
                        return (Enumerations.JaNeinEnum)GetBits(9, 7);
                    }
                }
            }
            /// <summary>
            /// Window offsets 10 and 11. All 16 bits come back as one Int32, with no named flags.
            /// </summary>
            public class Hinweisbitfeld02BitField : BaseDopObject {

                public Hinweisbitfeld02BitField(byte[] hexString) : base(hexString, true) {
                    _bits = BaseDopObject.TransformToBits(hexString, true);
                }
                /// <summary>
                /// GetBits(0, 16) spans the whole two-byte slice, giving 0 to 65535 and no enum
                /// cast.
                /// </summary>
                public Int32 Reserve {
                    get {
                        return GetBits(0, 16);
                    }
                }
            }
            /// <summary>
            /// One-byte slice at window offset 16. It has four single-bit flags at positions 0 to
            /// 3, cast to EinAusEnum, and a four-bit group at 4 to 7.
            /// </summary>
            public class STVW_BitFieldBitField : BaseDopObject {

                public STVW_BitFieldBitField(byte[] hexString) : base(hexString, true) {
                    _bits = BaseDopObject.TransformToBits(hexString, true);
                }
                public Enumerations.EinAusEnum Startum {
                    get {
                        return (Enumerations.EinAusEnum)GetBits(0, 1);
                    }
                }
                public Enumerations.EinAusEnum Endeum {
                    get {
                        return (Enumerations.EinAusEnum)GetBits(1, 1);
                    }
                }
                public Enumerations.EinAusEnum EcoStart {
                    get {
                        return (Enumerations.EinAusEnum)GetBits(2, 1);
                    }
                }
                public Enumerations.EinAusEnum SmartStart {
                    get {
                        return (Enumerations.EinAusEnum)GetBits(3, 1);
                    }
                }
                /// <summary>
                /// Four bits give 0 to 15 before the cast, so this group can hold values beyond the
                /// two that the single-bit flags produce.
                /// </summary>
                public Enumerations.EinAusEnum Reserve {
                    get {
                        return (Enumerations.EinAusEnum)GetBits(4, 4);
                    }
                }
            }

        }

        /// <summary>
        /// Builds every field view from _rawData in ascending offset order. The windows tile
        /// offsets 0 to 45 with no gap or overlap: each offset is the previous offset plus its
        /// length, so ProgrammId at 5 with length 2 leads to Programmphase at 7. HasErrors starts
        /// from the base constructor's value, and the ORs can only move it from false to true.
        /// </summary>
        public DeviceState_Redesign_(Byte[] databytes, int offset, int length) : base(databytes, useLittleEndian: true, offset: offset, length: length) {
            // Children receive _rawData plus an offset, not the caller's array. The offsets here
            // are positions within the bytes the base constructor stored.
            StrukturVersionInstance = new StrukturVersion(_rawData, 0, 1);
            HasErrors = HasErrors || StrukturVersionInstance.HasErrors;
            HauptzustanddesGeraetes_extern_Instance = new HauptzustanddesGeraetes_extern_(_rawData, 1, 1);
            HasErrors = HasErrors || HauptzustanddesGeraetes_extern_Instance.HasErrors;
            // Fernbedienung adds a second level. Its own constructor builds a nested bitfield, and
            // that error flag reaches this object through Fernbedienung.HasErrors.
            FernbedienungInstance = new Fernbedienung(_rawData, 2, 1);
            HasErrors = HasErrors || FernbedienungInstance.HasErrors;
            HauptzustanddesGeraetes_intern_geraetetypspez_Instance = new HauptzustanddesGeraetes_intern_geraetetypspez_(_rawData, 3, 1);
            HasErrors = HasErrors || HauptzustanddesGeraetes_intern_geraetetypspez_Instance.HasErrors;
            ProgrammtypInstance = new Programmtyp(_rawData, 4, 1);
            HasErrors = HasErrors || ProgrammtypInstance.HasErrors;
            // First two-byte field. From here on, every two-byte field moves the next offset
            // forward by two.
            ProgrammIdInstance = new ProgrammId(_rawData, 5, 2);
            HasErrors = HasErrors || ProgrammIdInstance.HasErrors;
            ProgrammphaseInstance = new Programmphase(_rawData, 7, 2);
            HasErrors = HasErrors || ProgrammphaseInstance.HasErrors;
            StartzeitMinutenInstance = new StartzeitMinuten(_rawData, 9, 1);
            HasErrors = HasErrors || StartzeitMinutenInstance.HasErrors;
            StartzeitStundenInstance = new StartzeitStunden(_rawData, 10, 1);
            HasErrors = HasErrors || StartzeitStundenInstance.HasErrors;
            RestzeitMinutenInstance = new RestzeitMinuten(_rawData, 11, 1);
            HasErrors = HasErrors || RestzeitMinutenInstance.HasErrors;
            RestzeitStundenInstance = new RestzeitStunden(_rawData, 12, 1);
            HasErrors = HasErrors || RestzeitStundenInstance.HasErrors;
            // Four two-byte signed views follow at 13, 15, 17 and 19, all decoded with GetS16.
            Soll_TemperaturInstance = new Soll_Temperatur(_rawData, 13, 2);
            HasErrors = HasErrors || Soll_TemperaturInstance.HasErrors;
            Temperatur1Instance = new Temperatur1(_rawData, 15, 2);
            HasErrors = HasErrors || Temperatur1Instance.HasErrors;
            Temperatur2Instance = new Temperatur2(_rawData, 17, 2);
            HasErrors = HasErrors || Temperatur2Instance.HasErrors;
            Temperatur3Instance = new Temperatur3(_rawData, 19, 2);
            HasErrors = HasErrors || Temperatur3Instance.HasErrors;
            // Flag byte at 21. Like Fernbedienung, it carries a nested bitfield whose errors
            // arrive through MeldungenInstance.HasErrors.
            MeldungenInstance = new Meldungen(_rawData, 21, 1);
            HasErrors = HasErrors || MeldungenInstance.HasErrors;
            // The header takes offsets 22 to 24, and the data block starts right after at 25.
            ZusatzinformationenHeaderInstance = new ZusatzinformationenHeader(_rawData, 22, 3);
            HasErrors = HasErrors || ZusatzinformationenHeaderInstance.HasErrors;
            // Largest child, ending at offset 45, so the record needs 25 + 21 = 46 bytes. Its
            // constructor creates six nested bitfields, and their errors arrive here through its
            // HasErrors.
            ZusatzinformationenDataInstance = new ZusatzinformationenData(_rawData, 25, 21);
            HasErrors = HasErrors || ZusatzinformationenDataInstance.HasErrors;
        }

        /// <summary>
        /// Same decoding as the offset/length overload; only the base constructor call differs.
        /// Both bodies must list the same fields, offsets and lengths in the same way.
        /// </summary>
        public DeviceState_Redesign_(Byte[] databytes) : base(databytes, useLittleEndian: true) {
            StrukturVersionInstance = new StrukturVersion(_rawData, 0, 1);
            HasErrors = HasErrors || StrukturVersionInstance.HasErrors;
            HauptzustanddesGeraetes_extern_Instance = new HauptzustanddesGeraetes_extern_(_rawData, 1, 1);
            HasErrors = HasErrors || HauptzustanddesGeraetes_extern_Instance.HasErrors;
            FernbedienungInstance = new Fernbedienung(_rawData, 2, 1);
            HasErrors = HasErrors || FernbedienungInstance.HasErrors;
            HauptzustanddesGeraetes_intern_geraetetypspez_Instance = new HauptzustanddesGeraetes_intern_geraetetypspez_(_rawData, 3, 1);
            HasErrors = HasErrors || HauptzustanddesGeraetes_intern_geraetetypspez_Instance.HasErrors;
            ProgrammtypInstance = new Programmtyp(_rawData, 4, 1);
            HasErrors = HasErrors || ProgrammtypInstance.HasErrors;
            ProgrammIdInstance = new ProgrammId(_rawData, 5, 2);
            HasErrors = HasErrors || ProgrammIdInstance.HasErrors;
            ProgrammphaseInstance = new Programmphase(_rawData, 7, 2);
            HasErrors = HasErrors || ProgrammphaseInstance.HasErrors;
            StartzeitMinutenInstance = new StartzeitMinuten(_rawData, 9, 1);
            HasErrors = HasErrors || StartzeitMinutenInstance.HasErrors;
            StartzeitStundenInstance = new StartzeitStunden(_rawData, 10, 1);
            HasErrors = HasErrors || StartzeitStundenInstance.HasErrors;
            RestzeitMinutenInstance = new RestzeitMinuten(_rawData, 11, 1);
            HasErrors = HasErrors || RestzeitMinutenInstance.HasErrors;
            RestzeitStundenInstance = new RestzeitStunden(_rawData, 12, 1);
            HasErrors = HasErrors || RestzeitStundenInstance.HasErrors;
            Soll_TemperaturInstance = new Soll_Temperatur(_rawData, 13, 2);
            HasErrors = HasErrors || Soll_TemperaturInstance.HasErrors;
            Temperatur1Instance = new Temperatur1(_rawData, 15, 2);
            HasErrors = HasErrors || Temperatur1Instance.HasErrors;
            Temperatur2Instance = new Temperatur2(_rawData, 17, 2);
            HasErrors = HasErrors || Temperatur2Instance.HasErrors;
            Temperatur3Instance = new Temperatur3(_rawData, 19, 2);
            HasErrors = HasErrors || Temperatur3Instance.HasErrors;
            MeldungenInstance = new Meldungen(_rawData, 21, 1);
            HasErrors = HasErrors || MeldungenInstance.HasErrors;
            ZusatzinformationenHeaderInstance = new ZusatzinformationenHeader(_rawData, 22, 3);
            HasErrors = HasErrors || ZusatzinformationenHeaderInstance.HasErrors;
            ZusatzinformationenDataInstance = new ZusatzinformationenData(_rawData, 25, 21);
            HasErrors = HasErrors || ZusatzinformationenDataInstance.HasErrors;
        }

        /// <summary>
        /// Returns the same fixed string on every call. It uses no instance data, so it can be
        /// called before any response bytes exist.
        /// </summary>
        public static String GenerateRequestHeaderBytes() {
            return "10000100";
        }

        /// <summary>
        /// Each property holds the view created in the constructor. Replacing one through its
        /// public setter leaves HasErrors as it was.
        /// </summary>
        public StrukturVersion StrukturVersionInstance { get; set; }
        public HauptzustanddesGeraetes_extern_ HauptzustanddesGeraetes_extern_Instance { get; set; }
        public Fernbedienung FernbedienungInstance { get; set; }
        public HauptzustanddesGeraetes_intern_geraetetypspez_ HauptzustanddesGeraetes_intern_geraetetypspez_Instance { get; set; }
        public Programmtyp ProgrammtypInstance { get; set; }
        public ProgrammId ProgrammIdInstance { get; set; }
        public Programmphase ProgrammphaseInstance { get; set; }
        public StartzeitMinuten StartzeitMinutenInstance { get; set; }
        public StartzeitStunden StartzeitStundenInstance { get; set; }
        public RestzeitMinuten RestzeitMinutenInstance { get; set; }
        public RestzeitStunden RestzeitStundenInstance { get; set; }
        public Soll_Temperatur Soll_TemperaturInstance { get; set; }
        public Temperatur1 Temperatur1Instance { get; set; }
        public Temperatur2 Temperatur2Instance { get; set; }
        public Temperatur3 Temperatur3Instance { get; set; }
        public Meldungen MeldungenInstance { get; set; }
        public ZusatzinformationenHeader ZusatzinformationenHeaderInstance { get; set; }
        public ZusatzinformationenData ZusatzinformationenDataInstance { get; set; }
    }
}
