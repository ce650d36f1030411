/*
 * Parses a device status record laid out over bytes 0 to 88 into typed sub-objects. Each
 * constructor splits _rawData into eighteen consecutive segments. It builds one nested
 * BaseDopObject subclass per segment at a fixed offset and ORs each segment's HasErrors into its
 * own. Plain segments expose read-only properties that call GetU8, GetU16, GetS16 or GetU32 at a
 * fixed position on every read, casting to an enum where one is declared. Segments that hold flags
 * build bitfield objects from SubArray ranges in their constructors, and those objects' properties
 * read groups of bits through GetBits.
 */
using ByteReader;
using Dop.Base;
using System;

namespace Dop.Dto.Dop.Dto.WM
{
    /// <summary>
    /// Derives from BaseDopObject, as every segment and bitfield class below does. The whole record
    /// and each of its parts therefore share the same _rawData and HasErrors model, and a segment
    /// can be handled with the same base-class calls as the record.
    /// </summary>
    public class DeviceState : BaseDopObject
    {
        /// <summary>
        /// Builds the record from a region of databytes described by offset and length. The base
        /// constructor runs first, so _rawData and HasErrors already exist when the segments below
        /// are created. Every segment offset in this body is a position counted from the start of
        /// _rawData as the base constructor set it up.
        /// </summary>
        public DeviceState(byte[] databytes, int offset, int length)
            : base(databytes, true, offset, length)
        {
            // Segments are created in byte order, and each one starts where the previous one ends
            // (offset plus length). For example, ProgrammId at 5 with length 2 is followed by
            // Programmphase at 7. Changing one length means shifting every later offset, both here
            // and in the second constructor.
            this.StrukturVersionInstance = new DeviceState.StrukturVersion(this._rawData, 0, 1);
            // HasErrors only ever goes from false to true in this chain. Once the base constructor
            // or any segment reports an error, each later OR keeps it set. The final value
            // therefore says whether some part failed, but not which one; check each segment's own
            // HasErrors for that.
            this.HasErrors = this.HasErrors || (this.StrukturVersionInstance.HasErrors);
            this.HauptzustanddesGeraetes_extern_Instance = new DeviceState.HauptzustanddesGeraetes_extern_(this._rawData, 1, 1);
            this.HasErrors = this.HasErrors || (this.HauptzustanddesGeraetes_extern_Instance.HasErrors);
            // Fernbedienung is a single flag byte at offset 2. Its own constructor builds a nested
            // bitfield and folds that bitfield's errors in before this line reads them.
            this.FernbedienungInstance = new DeviceState.Fernbedienung(this._rawData, 2, 1);
            this.HasErrors = this.HasErrors || (this.FernbedienungInstance.HasErrors);
            this.HauptzustanddesGeraetes_intern_geraetetypspez_Instance = new DeviceState.HauptzustanddesGeraetes_intern_geraetetypspez_(this._rawData, 3, 1);
            this.HasErrors = this.HasErrors || (this.HauptzustanddesGeraetes_intern_geraetetypspez_Instance.HasErrors);
            this.ProgrammtypInstance = new DeviceState.Programmtyp(this._rawData, 4, 1);
            this.HasErrors = this.HasErrors || (this.ProgrammtypInstance.HasErrors);
            // ProgrammId and Programmphase take two bytes each. These lengths match the GetU16(0)
            // reads inside their classes, so the four bytes 5 to 8 belong to these two segments.
            this.ProgrammIdInstance = new DeviceState.ProgrammId(this._rawData, 5, 2);
            this.HasErrors = this.HasErrors || (this.ProgrammIdInstance.HasErrors);
            this.ProgrammphaseInstance = new DeviceState.Programmphase(this._rawData, 7, 2);
            this.HasErrors = this.HasErrors || (this.ProgrammphaseInstance.HasErrors);
            // The four time segments at 9, 10, 11 and 12 are one byte each. Their classes read
            // them separately, and no property of this class combines the Stunden and Minuten
            // values.
            this.StartzeitMinutenInstance = new DeviceState.StartzeitMinuten(this._rawData, 9, 1);
            this.HasErrors = this.HasErrors || (this.StartzeitMinutenInstance.HasErrors);
            this.StartzeitStundenInstance = new DeviceState.StartzeitStunden(this._rawData, 10, 1);
            this.HasErrors = this.HasErrors || (this.StartzeitStundenInstance.HasErrors);
            this.RestzeitMinutenInstance = new DeviceState.RestzeitMinuten(this._rawData, 11, 1);
            this.HasErrors = this.HasErrors || (this.RestzeitMinutenInstance.HasErrors);
            this.RestzeitStundenInstance = new DeviceState.RestzeitStunden(this._rawData, 12, 1);
            this.HasErrors = this.HasErrors || (this.RestzeitStundenInstance.HasErrors);
            // The four temperature segments are two bytes each, at 13, 15, 17 and 19. All four
            // classes read them with GetS16, so these are the only signed values in the record.
            this.Soll_TemperaturInstance = new DeviceState.Soll_Temperatur(this._rawData, 13, 2);
            this.HasErrors = this.HasErrors || (this.Soll_TemperaturInstance.HasErrors);
            this.Ist_Temperatur1Instance = new DeviceState.Ist_Temperatur1(this._rawData, 15, 2);
            this.HasErrors = this.HasErrors || (this.Ist_Temperatur1Instance.HasErrors);
            this.Ist_Temperatur2Instance = new DeviceState.Ist_Temperatur2(this._rawData, 17, 2);
            this.HasErrors = this.HasErrors || (this.Ist_Temperatur2Instance.HasErrors);
            this.Ist_Temperatur3Instance = new DeviceState.Ist_Temperatur3(this._rawData, 19, 2);
            this.HasErrors = this.HasErrors || (this.Ist_Temperatur3Instance.HasErrors);
            // Meldungen is a single flag byte at 21. Like Fernbedienung, it wraps its byte in a
            // bitfield object during construction.
            this.MeldungenInstance = new DeviceState.Meldungen(this._rawData, 21, 1);
            this.HasErrors = this.HasErrors || (this.MeldungenInstance.HasErrors);
            // The header segment spans bytes 22 to 24: a 16-bit value at its start followed by one
            // byte.
            this.ZusatzinformationenHeaderInstance = new DeviceState.ZusatzinformationenHeader(this._rawData, 22, 3);
            this.HasErrors = this.HasErrors || (this.ZusatzinformationenHeaderInstance.HasErrors);
            // This is the last and largest segment: 64 bytes from 25, ending at byte 88. The
            // layout therefore covers 89 bytes of _rawData in total.
            this.ZusatzinformationenDataInstance = new DeviceState.ZusatzinformationenData(this._rawData, 25, 64);
            // This is the final OR. After it, HasErrors reflects every segment. Nothing in this
            // class updates it again, even if a caller later replaces a segment through its public
            // setter.
            this.HasErrors = this.HasErrors || (this.ZusatzinformationenDataInstance.HasErrors);
        }

        /// <summary>
        /// Builds the same layout, but the base constructor receives the whole array with no offset
        /// or length. The eighteen segment constructions below repeat those of the other
        /// constructor one for one and must be edited together with them.
        /// </summary>
        public DeviceState(byte[] databytes)
            : base(databytes, true)
        {
            this.StrukturVersionInstance = new DeviceState.StrukturVersion(this._rawData, 0, 1);
            this.HasErrors = this.HasErrors || (this.StrukturVersionInstance.HasErrors);
            this.HauptzustanddesGeraetes_extern_Instance = new DeviceState.HauptzustanddesGeraetes_extern_(this._rawData, 1, 1);
            this.HasErrors = this.HasErrors || (this.HauptzustanddesGeraetes_extern_Instance.HasErrors);
            this.FernbedienungInstance = new DeviceState.Fernbedienung(this._rawData, 2, 1);
            this.HasErrors = this.HasErrors || (this.FernbedienungInstance.HasErrors);
            this.HauptzustanddesGeraetes_intern_geraetetypspez_Instance = new DeviceState.HauptzustanddesGeraetes_intern_geraetetypspez_(this._rawData, 3, 1);
            this.HasErrors = this.HasErrors || (this.HauptzustanddesGeraetes_intern_geraetetypspez_Instance.HasErrors);
            this.ProgrammtypInstance = new DeviceState.Programmtyp(this._rawData, 4, 1);
            this.HasErrors = this.HasErrors || (this.ProgrammtypInstance.HasErrors);
            this.ProgrammIdInstance = new DeviceState.ProgrammId(this._rawData, 5, 2);
            this.HasErrors = this.HasErrors || (this.ProgrammIdInstance.HasErrors);
            this.ProgrammphaseInstance = new DeviceState.Programmphase(this._rawData, 7, 2);
            this.HasErrors = this.HasErrors || (this.ProgrammphaseInstance.HasErrors);
            this.StartzeitMinutenInstance = new DeviceState.StartzeitMinuten(this._rawData, 9, 1);
            this.HasErrors = this.HasErrors || (this.StartzeitMinutenInstance.HasErrors);
            this.StartzeitStundenInstance = new DeviceState.StartzeitStunden(this._rawData, 10, 1);
            this.HasErrors = this.HasErrors || (this.StartzeitStundenInstance.HasErrors);
            this.RestzeitMinutenInstance = new DeviceState.RestzeitMinuten(this._rawData, 11, 1);
            this.HasErrors = this.HasErrors || (this.RestzeitMinutenInstance.HasErrors);
            this.RestzeitStundenInstance = new DeviceState.RestzeitStunden(this._rawData, 12, 1);
            this.HasErrors = this.HasErrors || (this.RestzeitStundenInstance.HasErrors);
            this.Soll_TemperaturInstance = new DeviceState.Soll_Temperatur(this._rawData, 13, 2);
            this.HasErrors = this.HasErrors || (this.Soll_TemperaturInstance.HasErrors);
            this.Ist_Temperatur1Instance = new DeviceState.Ist_Temperatur1(this._rawData, 15, 2);
            this.HasErrors = this.HasErrors || (this.Ist_Temperatur1Instance.HasErrors);
            this.Ist_Temperatur2Instance = new DeviceState.Ist_Temperatur2(this._rawData, 17, 2);
            this.HasErrors = this.HasErrors || (this.Ist_Temperatur2Instance.HasErrors);
            this.Ist_Temperatur3Instance = new DeviceState.Ist_Temperatur3(this._rawData, 19, 2);
            this.HasErrors = this.HasErrors || (this.Ist_Temperatur3Instance.HasErrors);
            this.MeldungenInstance = new DeviceState.Meldungen(this._rawData, 21, 1);
            this.HasErrors = this.HasErrors || (this.MeldungenInstance.HasErrors);
            this.ZusatzinformationenHeaderInstance = new DeviceState.ZusatzinformationenHeader(this._rawData, 22, 3);
            this.HasErrors = this.HasErrors || (this.ZusatzinformationenHeaderInstance.HasErrors);
            this.ZusatzinformationenDataInstance = new DeviceState.ZusatzinformationenData(this._rawData, 25, 64);
            this.HasErrors = this.HasErrors || (this.ZusatzinformationenDataInstance.HasErrors);
        }

        /// <summary>
        /// Static, so it can be called before any record exists. It returns the same fixed string
        /// on every call and reads nothing from any instance.
        /// </summary>
        public static string GenerateRequestHeaderBytes()
        {
            return "1000";
        }

        #region Class DeviceState
        /// <summary>
        /// Each segment is held in a public read-write property. Both constructors assign all
        /// eighteen with new, so after construction none is null unless a caller sets it so.
        /// </summary>
        public DeviceState.StrukturVersion StrukturVersionInstance { get; set; }
        /// <summary>
        /// The plain segment classes follow one pattern: two constructors that only forward to the
        /// base, plus getters whose positions start at 0. Those positions count from the segment's
        /// own first byte as passed in, not from the start of the record.
        /// </summary>
        public class StrukturVersion : BaseDopObject
        {
            /// <summary>
            /// DeviceState uses this constructor with a position inside its _rawData. The
            /// single-argument constructor below takes an array that holds only this segment.
            /// </summary>
            public StrukturVersion(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public StrukturVersion(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field VersionderStruktur
            public Enumerations.VersionEnum VersionderStrukturField
            {
                get
                {
                    // The byte is cast straight to VersionEnum. C# does not check enum casts, so a
                    // byte with no named member comes back as its plain numeric value rather than
                    // failing.
                    return (Enumerations.VersionEnum)this.GetU8(0);
                }
            }
            #endregion
        }

        public DeviceState.HauptzustanddesGeraetes_extern_ HauptzustanddesGeraetes_extern_Instance { get; set; }
        public class HauptzustanddesGeraetes_extern_ : BaseDopObject
        {
            public HauptzustanddesGeraetes_extern_(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public HauptzustanddesGeraetes_extern_(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field HauptzustandGerät_extern
            public Enumerations.ConvertedEnum0025 HauptzustanddesGerätes_extern_Field
            {
                get
                {
                    // Nothing is cached in this class: the getter calls GetU8 again on every
                    // access and casts the result to ConvertedEnum0025 without a range check.
                    return (Enumerations.ConvertedEnum0025)this.GetU8(0);
                }
            }
            #endregion
        }

        public DeviceState.Fernbedienung FernbedienungInstance { get; set; }
        /// <summary>
        /// Unlike the plain segments, this one builds a bitfield object during construction and
        /// adds that object's HasErrors to its own.
        /// </summary>
        public class Fernbedienung : BaseDopObject
        {
            public Fernbedienung(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
                // SubArray(0, 1) takes the segment's only byte. The bitfield is built inside this
                // constructor, so its error state is already known when DeviceState reads this
                // segment's HasErrors.
                this.FernbedienungInstance = new DeviceState.Fernbedienung.FernbedienungBitField(this._rawData.SubArray(0, 1));
                this.HasErrors = this.HasErrors || (this.FernbedienungInstance.HasErrors);
            }
            public Fernbedienung(byte[] databytes)
                : base(databytes, true)
            {
                // Repeats the bitfield construction for the single-argument constructor; keep both
                // constructors' ranges the same.
                this.FernbedienungInstance = new DeviceState.Fernbedienung.FernbedienungBitField(this._rawData.SubArray(0, 1));
                this.HasErrors = this.HasErrors || (this.FernbedienungInstance.HasErrors);
            }

            #region Bitfield FernbedienungBitField
            /// <summary>
            /// The nested bitfield reuses the property name FernbedienungInstance, which
            /// DeviceState also uses for this segment. A full access path therefore reads
            /// FernbedienungInstance.FernbedienungInstance.
            /// </summary>
            public DeviceState.Fernbedienung.FernbedienungBitField FernbedienungInstance { get; set; }
            public class FernbedienungBitField : BaseDopObject
            {
                /// <summary>
                /// The hexString parameter is a byte array. The same array goes both to the base
                /// constructor and to TransformToBits.
                /// </summary>
                public FernbedienungBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    // _bits is filled from the same bytes before any property can be read. Each
                    // getter below passes a start bit and a bit count to GetBits.
                    this._bits = BaseDopObject.TransformToBits(hexString, true);
                }

                #region Bits 0 to 3 GlobaleFernbedienung
                /// <summary>
                /// The region label says Bits 0 to 3 while the call is GetBits(0, 3). The second
                /// argument is a width, so this takes bits 0, 1 and 2 and can yield 0 to 7 before
                /// the enum cast.
                /// </summary>
                public Enumerations.GlobaleFernbedienungEnum GlobaleFernbedienung { get { return (Enumerations.GlobaleFernbedienungEnum)this.GetBits(0, 3); } }
                #endregion
                #region Bits 3 to 4 Fernbedienung_aktiv
                /// <summary>
                /// Single-bit flags at positions 3, 4 and 5 follow the three-bit field. Bits 6 and
                /// 7 of the byte are not exposed by any property.
                /// </summary>
                public Enumerations.JaNeinEnum Fernbedienungaktiv { get { return (Enumerations.JaNeinEnum)this.GetBits(3, 1); } }
                #endregion
                #region Bits 4 to 5 SmartGrid_aktiv
                public Enumerations.JaNeinEnum SmartGridaktiv { get { return (Enumerations.JaNeinEnum)this.GetBits(4, 1); } }
                #endregion
                #region Bits 5 to 6 Programmwahl_aktiv
                /// <summary>
                /// Bit 5 is the last bit this bitfield reads. Any meaning in bits 6 and 7 is
                /// dropped here.
                /// </summary>
                public Enumerations.JaNeinEnum Programmwahlaktiv { get { return (Enumerations.JaNeinEnum)this.GetBits(5, 1); } }
                #endregion
            }

            #endregion
        }

        public DeviceState.HauptzustanddesGeraetes_intern_geraetetypspez_ HauptzustanddesGeraetes_intern_geraetetypspez_Instance { get; set; }
        /// <summary>
        /// Has the same one-byte shape as HauptzustanddesGeraetes_extern_, but sits at record
        /// offset 3 and its getter casts to ConvertedEnum0029.
        /// </summary>
        public class HauptzustanddesGeraetes_intern_geraetetypspez_ : BaseDopObject
        {
            public HauptzustanddesGeraetes_intern_geraetetypspez_(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public HauptzustanddesGeraetes_intern_geraetetypspez_(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field HauptzustandGerät_intern_gerätetypspezifisch
            public Enumerations.ConvertedEnum0029 HauptzustanddesGerätes_intern_gerätetypspezifisch_Field
            {
                get
                {
                    return (Enumerations.ConvertedEnum0029)this.GetU8(0);
                }
            }
            #endregion
        }

        public DeviceState.Programmtyp ProgrammtypInstance { get; set; }
        public class Programmtyp : BaseDopObject
        {
            public Programmtyp(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public Programmtyp(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Programmtyp
            public Enumerations.ConvertedEnum0030 ProgrammtypField
            {
                get
                {
                    // Record byte 4, cast to ConvertedEnum0030 without a range check.
                    return (Enumerations.ConvertedEnum0030)this.GetU8(0);
                }
            }
            #endregion
        }

        public DeviceState.ProgrammId ProgrammIdInstance { get; set; }
        public class ProgrammId : BaseDopObject
        {
            public ProgrammId(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public ProgrammId(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field ProgrammId
            public Enumerations.WA_ProgrammIdExternEnum ProgrammIdField
            {
                get
                {
                    // GetU16(0) consumes both bytes of this segment, record bytes 5 and 6. The
                    // byte order used to combine them is decided inside GetU16, not here.
                    return (Enumerations.WA_ProgrammIdExternEnum)this.GetU16(0);
                }
            }
            #endregion
        }

        public DeviceState.Programmphase ProgrammphaseInstance { get; set; }
        public class Programmphase : BaseDopObject
        {
            public Programmphase(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public Programmphase(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Programmphase
            public Enumerations.ConvertedEnum0031 ProgrammphaseField
            {
                get
                {
                    // Also a 16-bit read, covering record bytes 7 and 8. It is cast to
                    // ConvertedEnum0031, so values outside that enum pass through as plain
                    // numbers.
                    return (Enumerations.ConvertedEnum0031)this.GetU16(0);
                }
            }
            #endregion
        }

        public DeviceState.StartzeitMinuten StartzeitMinutenInstance { get; set; }
        public class StartzeitMinuten : BaseDopObject
        {
            public StartzeitMinuten(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public StartzeitMinuten(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Startzeit_Minuten
            public System.Int16 StartzeitMinutenField
            {
                get
                {
                    // The property type is Int16, wider than the single-byte GetU8 read that
                    // supplies it. Only one byte of information reaches the caller.
                    return this.GetU8(0);
                }
            }
            #endregion
        }

        public DeviceState.StartzeitStunden StartzeitStundenInstance { get; set; }
        public class StartzeitStunden : BaseDopObject
        {
            public StartzeitStunden(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public StartzeitStunden(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Startzeit_Stunden
            public System.Int16 StartzeitStundenField
            {
                get
                {
                    // Record byte 10. This is read independently of byte 9, so the two time parts
                    // are not checked against each other.
                    return this.GetU8(0);
                }
            }
            #endregion
        }

        public DeviceState.RestzeitMinuten RestzeitMinutenInstance { get; set; }
        public class RestzeitMinuten : BaseDopObject
        {
            public RestzeitMinuten(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public RestzeitMinuten(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Restzeit_Minuten
            public System.Int16 RestzeitMinutenField
            {
                get
                {
                    // Record byte 11; same one-byte read as the Startzeit segments.
                    return this.GetU8(0);
                }
            }
            #endregion
        }

        public DeviceState.RestzeitStunden RestzeitStundenInstance { get; set; }
        public class RestzeitStunden : BaseDopObject
        {
            public RestzeitStunden(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public RestzeitStunden(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Restzeit_Stunden
            public System.Int16 RestzeitStundenField
            {
                get
                {
                    // Record byte 12, the last of the four one-byte time segments, right before
                    // the first two-byte temperature at 13.
                    return this.GetU8(0);
                }
            }
            #endregion
        }

        public DeviceState.Soll_Temperatur Soll_TemperaturInstance { get; set; }
        public class Soll_Temperatur : BaseDopObject
        {
            public Soll_Temperatur(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public Soll_Temperatur(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Soll_Temperatur
            public System.Int16 Soll_TemperaturField
            {
                get
                {
                    // Unlike the GetU16 reads elsewhere, GetS16 treats the two bytes as signed, so
                    // values below zero can be returned. The raw number comes back without any
                    // scaling or offset.
                    return this.GetS16(0);
                }
            }
            #endregion
        }

        public DeviceState.Ist_Temperatur1 Ist_Temperatur1Instance { get; set; }
        public class Ist_Temperatur1 : BaseDopObject
        {
            public Ist_Temperatur1(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public Ist_Temperatur1(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Ist_Temperatur1
            public System.Int16 Ist_Temperatur1Field
            {
                get
                {
                    // Record bytes 15 and 16, read with the same signed call as Soll_Temperatur.
                    return this.GetS16(0);
                }
            }
            #endregion
        }

        public DeviceState.Ist_Temperatur2 Ist_Temperatur2Instance { get; set; }
        public class Ist_Temperatur2 : BaseDopObject
        {
            public Ist_Temperatur2(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public Ist_Temperatur2(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Ist_Temperatur2
            public System.Int16 Ist_Temperatur2Field
            {
                get
                {
                    // Record bytes 17 and 18, signed like the other temperatures.
                    return this.GetS16(0);
                }
            }
            #endregion
        }

        public DeviceState.Ist_Temperatur3 Ist_Temperatur3Instance { get; set; }
        public class Ist_Temperatur3 : BaseDopObject
        {
            public Ist_Temperatur3(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public Ist_Temperatur3(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Ist_Temperatur3
            public System.Int16 Ist_Temperatur3Field
            {
                get
                {
                    // Record bytes 19 and 20, the last two-byte temperature segment. Meldungen
                    // follows at 21.
                    return this.GetS16(0);
                }
            }
            #endregion
        }

        public DeviceState.Meldungen MeldungenInstance { get; set; }
        /// <summary>
        /// This flag byte at record offset 21 is handled like Fernbedienung: a bitfield object over
        /// SubArray(0, 1) whose errors are folded into this segment.
        /// </summary>
        public class Meldungen : BaseDopObject
        {
            public Meldungen(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
                this.MeldungenInstance = new DeviceState.Meldungen.MeldungenBitField(this._rawData.SubArray(0, 1));
                this.HasErrors = this.HasErrors || (this.MeldungenInstance.HasErrors);
            }
            public Meldungen(byte[] databytes)
                : base(databytes, true)
            {
                this.MeldungenInstance = new DeviceState.Meldungen.MeldungenBitField(this._rawData.SubArray(0, 1));
                this.HasErrors = this.HasErrors || (this.MeldungenInstance.HasErrors);
            }

            #region Bitfield MeldungenBitField
            /// <summary>
            /// The same naming pattern as in Fernbedienung applies here, so the full access path is
            /// MeldungenInstance.MeldungenInstance.
            /// </summary>
            public DeviceState.Meldungen.MeldungenBitField MeldungenInstance { get; set; }
            public class MeldungenBitField : BaseDopObject
            {
                public MeldungenBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    // Fills _bits from the segment's one byte before Hinweis, Fehler or Tuerauf
                    // can be read.
                    this._bits = BaseDopObject.TransformToBits(hexString, true);
                }

                #region Bits 0 to 1 Hinweis
                /// <summary>
                /// Three single-bit flags at 0, 1 and 2, each cast to AktivInaktivEnum. Bits 3 to 7
                /// have no property.
                /// </summary>
                public Enumerations.AktivInaktivEnum Hinweis { get { return (Enumerations.AktivInaktivEnum)this.GetBits(0, 1); } }
                #endregion
                #region Bits 1 to 2 Fehler
                public Enumerations.AktivInaktivEnum Fehler { get { return (Enumerations.AktivInaktivEnum)this.GetBits(1, 1); } }
                #endregion
                #region Bits 2 to 3 Tuer_auf
                public Enumerations.AktivInaktivEnum Tuerauf { get { return (Enumerations.AktivInaktivEnum)this.GetBits(2, 1); } }
                #endregion
            }

            #endregion
        }

        public DeviceState.ZusatzinformationenHeader ZusatzinformationenHeaderInstance { get; set; }
        /// <summary>
        /// A three-byte segment whose two getters together cover bytes 0, 1 and 2 with no gap.
        /// </summary>
        public class ZusatzinformationenHeader : BaseDopObject
        {
            public ZusatzinformationenHeader(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
            }

            public ZusatzinformationenHeader(byte[] databytes)
                : base(databytes, true)
            {
            }

            #region Field Gerätetyp
            public Enumerations.ConvertedEnum0035 GerätetypField
            {
                get
                {
                    // GetU16(0) covers header bytes 0 and 1, which are record bytes 22 and 23.
                    return (Enumerations.ConvertedEnum0035)this.GetU16(0);
                }
            }
            #endregion
            #region Field EXT_VERSION
            public Enumerations.VersionEnum EXT_VERSIONField
            {
                get
                {
                    // GetU8(2) reads the third and last header byte, record byte 24.
                    return (Enumerations.VersionEnum)this.GetU8(2);
                }
            }
            #endregion
        }

        public DeviceState.ZusatzinformationenData ZusatzinformationenDataInstance { get; set; }
        /// <summary>
        /// Holds 64 bytes in which plain fields and bitfields are interleaved. The plain properties
        /// read on each access, while five bitfield objects are built once in the constructors from
        /// fixed SubArray ranges.
        /// </summary>
        public class ZusatzinformationenData : BaseDopObject
        {
            /// <summary>
            /// The SubArray offsets here are positions inside this segment; adding 25 gives the
            /// record position. For example, 26 here is record byte 51, and 62 is record byte 87.
            /// </summary>
            public ZusatzinformationenData(byte[] databytes, int offset, int length)
                : base(databytes, true, offset, length)
            {
                // ExtrasBitset1 and ExtrasBitset2 take back-to-back four-byte ranges, 26 to 29 and
                // 30 to 33. They sit between Kapseldosierung at 25 and Mastercare_ProgrammManager
                // at 34, so no plain getter reads these bytes.
                this.ExtrasBitset1Instance = new DeviceState.ZusatzinformationenData.ExtrasBitset1BitField(this._rawData.SubArray(26, 4));
                this.HasErrors = this.HasErrors || (this.ExtrasBitset1Instance.HasErrors);
                this.ExtrasBitset2Instance = new DeviceState.ZusatzinformationenData.ExtrasBitset2BitField(this._rawData.SubArray(30, 4));
                this.HasErrors = this.HasErrors || (this.ExtrasBitset2Instance.HasErrors);
                // Hinweise spans 43 to 46. It sits right after the four-byte
                // ErkannteBeladungsmenge at 39 to 42 and before AktuellerVerbrauchEnergie at 47.
                this.HinweiseInstance = new DeviceState.ZusatzinformationenData.HinweiseBitField(this._rawData.SubArray(43, 4));
                this.HasErrors = this.HasErrors || (this.HinweiseInstance.HasErrors);
                // The single-byte bitfields at 59 and 62 sit between the plain bytes 58, 60, 61
                // and 63. If the layout moves, these ranges and the neighbouring getter positions
                // must be moved together.
                this.WT_BetriebsmodusInstance = new DeviceState.ZusatzinformationenData.WT_BetriebsmodusBitField(this._rawData.SubArray(59, 1));
                this.HasErrors = this.HasErrors || (this.WT_BetriebsmodusInstance.HasErrors);
                this.Temperatur_InfoInstance = new DeviceState.ZusatzinformationenData.Temperatur_InfoBitField(this._rawData.SubArray(62, 1));
                // The errors of all five bitfields are ORed in turn. Any one of them marks this
                // segment and, through DeviceState, the whole record.
                this.HasErrors = this.HasErrors || (this.Temperatur_InfoInstance.HasErrors);
            }
            /// <summary>
            /// Repeats the five bitfield constructions with identical ranges. Both constructors
            /// must change together, or the two ways of building this segment will read different
            /// bytes.
            /// </summary>
            public ZusatzinformationenData(byte[] databytes)
                : base(databytes, true)
            {
                this.ExtrasBitset1Instance = new DeviceState.ZusatzinformationenData.ExtrasBitset1BitField(this._rawData.SubArray(26, 4));
                this.HasErrors = this.HasErrors || (this.ExtrasBitset1Instance.HasErrors);
                this.ExtrasBitset2Instance = new DeviceState.ZusatzinformationenData.ExtrasBitset2BitField(this._rawData.SubArray(30, 4));
                this.HasErrors = this.HasErrors || (this.ExtrasBitset2Instance.HasErrors);
                this.HinweiseInstance = new DeviceState.ZusatzinformationenData.HinweiseBitField(this._rawData.SubArray(43, 4));
                this.HasErrors = this.HasErrors || (this.HinweiseInstance.HasErrors);
                this.WT_BetriebsmodusInstance = new DeviceState.ZusatzinformationenData.WT_BetriebsmodusBitField(this._rawData.SubArray(59, 1));
                this.HasErrors = this.HasErrors || (this.WT_BetriebsmodusInstance.HasErrors);
                this.Temperatur_InfoInstance = new DeviceState.ZusatzinformationenData.Temperatur_InfoBitField(this._rawData.SubArray(62, 1));
                this.HasErrors = this.HasErrors || (this.Temperatur_InfoInstance.HasErrors);
            }

            #region Field Beladungsstufe
            /// <summary>
            /// The plain properties follow the segment's byte order, from 0 to 63, skipping the
            /// ranges that the bitfields occupy.
            /// </summary>
            public Enumerations.WA_BeladungsanzeigeEnum BeladungsstufeField
            {
                get
                {
                    return (Enumerations.WA_BeladungsanzeigeEnum)this.GetU8(0);
                }
            }
            #endregion
            #region Field Unwuchtmasse
            public System.Int16 UnwuchtmasseField
            {
                get
                {
                    // Bytes 1 and 2 are plain one-byte values returned as Int16, with no enum
                    // cast.
                    return this.GetU8(1);
                }
            }
            #endregion
            #region Field Schleuderdrehzahlbegrenzung
            public System.Int16 SchleuderdrehzahlbegrenzungField
            {
                get
                {
                    return this.GetU8(2);
                }
            }
            #endregion
            #region Field Drehzahl
            public System.UInt16 DrehzahlField
            {
                get
                {
                    // Drehzahl is returned as UInt16 directly from GetU16(3), which covers bytes 3
                    // and 4; the next field starts at 5.
                    return this.GetU16(3);
                }
            }
            #endregion
            #region Field AutoDos_Waschmittelart1_Einstellung
            public Enumerations.WA_WaschmittelArtenEnum AutoDosWaschmittelart1_Einstellung_Field
            {
                get
                {
                    // The two AutoDos Einstellung fields at 5 and 6 use the same enum type, one
                    // byte each.
                    return (Enumerations.WA_WaschmittelArtenEnum)this.GetU8(5);
                }
            }
            #endregion
            #region Field AutoDos_Waschmittelart2_Einstellung
            public Enumerations.WA_WaschmittelArtenEnum AutoDosWaschmittelart2_Einstellung_Field
            {
                get
                {
                    return (Enumerations.WA_WaschmittelArtenEnum)this.GetU8(6);
                }
            }
            #endregion
            #region Field Behälter1_Info
            public Enumerations.WA_TwindosBehaelterGestecktEnum Behälter1InfoField
            {
                get
                {
                    // Bytes 7 and 8 are both cast to WA_TwindosBehaelterGestecktEnum, so the
                    // Behälter1 and Behälter2 values share one set of names.
                    return (Enumerations.WA_TwindosBehaelterGestecktEnum)this.GetU8(7);
                }
            }
            #endregion
            #region Field Behälter2_Info
            public Enumerations.WA_TwindosBehaelterGestecktEnum Behälter2InfoField
            {
                get
                {
                    return (Enumerations.WA_TwindosBehaelterGestecktEnum)this.GetU8(8);
                }
            }
            #endregion
            #region Field Restmenge_Behälter1
            public System.Int16 RestmengeBehälter1Field
            {
                get
                {
                    // Bytes 9 and 10 are one-byte reads placed in Int16 properties.
                    return this.GetU8(9);
                }
            }
            #endregion
            #region Field Restmenge_Behälter2
            public System.Int16 RestmengeBehälter2Field
            {
                get
                {
                    return this.GetU8(10);
                }
            }
            #endregion
            #region Field Twin_DosBehälterVolumen
            public System.UInt16 Twin_DosBehälterVolumenField
            {
                get
                {
                    // From here to byte 24 the fields are UInt16 reads at odd offsets 11, 13, 15,
                    // 17, 19, 21 and 23. Each covers its offset and the next byte, so none of them
                    // overlap.
                    return this.GetU16(11);
                }
            }
            #endregion
            #region Field DefaultGrunddosiermenge_Behälter1
            public System.UInt16 DefaultGrunddosiermengeBehälter1Field
            {
                get
                {
                    return this.GetU16(13);
                }
            }
            #endregion
            #region Field DefaultGrunddosiermenge_Behälter2
            public System.UInt16 DefaultGrunddosiermengeBehälter2Field
            {
                get
                {
                    return this.GetU16(15);
                }
            }
            #endregion
            #region Field AktuelleDosiermenge_Behälter1
            public System.UInt16 AktuelleDosiermengeBehälter1Field
            {
                get
                {
                    return this.GetU16(17);
                }
            }
            #endregion
            #region Field AktuelleDosiermenge_Behälter2
            public System.UInt16 AktuelleDosiermengeBehälter2Field
            {
                get
                {
                    return this.GetU16(19);
                }
            }
            #endregion
            #region Field Waschmittelverbrauch_Behälter1
            public System.UInt16 WaschmittelverbrauchBehälter1Field
            {
                get
                {
                    return this.GetU16(21);
                }
            }
            #endregion
            #region Field Waschmittelverbrauch_Behälter2
            public System.UInt16 WaschmittelverbrauchBehälter2Field
            {
                get
                {
                    return this.GetU16(23);
                }
            }
            #endregion
            #region Field Kapseldosierung
            public Enumerations.WA_KapseldosierungEnum KapseldosierungField
            {
                get
                {
                    // Byte 25 is the last plain field before ExtrasBitset1 takes bytes 26 to 29.
                    return (Enumerations.WA_KapseldosierungEnum)this.GetU8(25);
                }
            }
            #endregion
            #region Field Mastercare_ProgrammManager
            public Enumerations.WA_MastercareEnum Mastercare_ProgrammManager_Field
            {
                get
                {
                    // The read position jumps from 25 to 34 because bytes 26 to 33 belong to the
                    // two Extras bitfields built in the constructor.
                    return (Enumerations.WA_MastercareEnum)this.GetU8(34);
                }
            }
            #endregion
            #region Field WaschassistentTextilfaser
            public System.Int16 WaschassistentTextilfaserField
            {
                get
                {
                    // Bytes 35, 36 and 37 are plain one-byte values with no enum cast, unlike the
                    // enum-typed fields around them.
                    return this.GetU8(35);
                }
            }
            #endregion
            #region Field WaschassistentWäschefarbe
            public System.Int16 WaschassistentWäschefarbeField
            {
                get
                {
                    return this.GetU8(36);
                }
            }
            #endregion
            #region Field WaschassistentVerschmutzungsgrad
            public System.Int16 WaschassistentVerschmutzungsgradField
            {
                get
                {
                    return this.GetU8(37);
                }
            }
            #endregion
            #region Field FavoritenNummer
            public System.Int16 FavoritenNummerField
            {
                get
                {
                    // Byte 38 is the last one-byte field before the four-byte read at 39.
                    return this.GetU8(38);
                }
            }
            #endregion
            #region Field ErkannteBeladungsmenge
            public System.UInt32 ErkannteBeladungsmengeField
            {
                get
                {
                    // GetU32(39) covers bytes 39 to 42. The Hinweise bitfield follows at 43, so
                    // the next plain getter resumes at 47.
                    return this.GetU32(39);
                }
            }
            #endregion
            #region Field AktuellerVerbrauch_Energie
            public System.UInt16 AktuellerVerbrauchEnergieField
            {
                get
                {
                    // Bytes 47 to 48 and 49 to 50 are two consecutive UInt16 reads.
                    return this.GetU16(47);
                }
            }
            #endregion
            #region Field AktuellerVerbrauch_Wasser
            public System.UInt16 AktuellerVerbrauchWasserField
            {
                get
                {
                    return this.GetU16(49);
                }
            }
            #endregion
            #region Field Gesamtbetriebsstunden
            public System.UInt32 GesamtbetriebsstundenField
            {
                get
                {
                    // Another 32-bit read, covering bytes 51 to 54. It is followed by the single
                    // bytes 55 to 58.
                    return this.GetU32(51);
                }
            }
            #endregion
            #region Field ErkannteUnwuchten
            public System.Int16 ErkannteUnwuchtenField
            {
                get
                {
                    return this.GetU8(55);
                }
            }
            #endregion
            #region Field TwinDosAuswahlBehälter1_aktuell
            public Enumerations.WA_TwinDosAuswahlEnum TwinDosAuswahlBehälter1_aktuell_Field
            {
                get
                {
                    // Bytes 56 and 57 are both cast to WA_TwinDosAuswahlEnum.
                    return (Enumerations.WA_TwinDosAuswahlEnum)this.GetU8(56);
                }
            }
            #endregion
            #region Field TwinDosAuswahlBehälter2_aktuell
            public Enumerations.WA_TwinDosAuswahlEnum TwinDosAuswahlBehälter2_aktuell_Field
            {
                get
                {
                    return (Enumerations.WA_TwinDosAuswahlEnum)this.GetU8(57);
                }
            }
            #endregion
            #region Field Solltrockenstufe
            public Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum SolltrockenstufeField
            {
                get
                {
                    // Byte 58 is the last plain field before the WT_Betriebsmodus bitfield at 59.
                    return (Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum)this.GetU8(58);
                }
            }
            #endregion
            #region Bitfield ExtrasBitset1BitField
            /// <summary>
            /// This set holds 32 one-bit flags. With a four-byte input, positions 0 to 31 cover
            /// every bit, and no property here spans more than one bit.
            /// </summary>
            public DeviceState.ZusatzinformationenData.ExtrasBitset1BitField ExtrasBitset1Instance { get; set; }
            public class ExtrasBitset1BitField : BaseDopObject
            {
                public ExtrasBitset1BitField(byte[] hexString)
                    : base(hexString, true)
                {
                    // Fills _bits from the four bytes passed in, which are segment bytes 26 to 29.
                    this._bits = BaseDopObject.TransformToBits(hexString, true);
                }

                #region Bits 0 to 1 Extra_Einweichen
                /// <summary>
                /// Each flag is a width-1 read cast to EinAusEnum, so the cast only ever sees the
                /// value of a single bit.
                /// </summary>
                public Enumerations.EinAusEnum ExtraEinweichen { get { return (Enumerations.EinAusEnum)this.GetBits(0, 1); } }
                #endregion
                #region Bits 1 to 2 Extra_Vorwäsche
                public Enumerations.EinAusEnum ExtraVorwaesche { get { return (Enumerations.EinAusEnum)this.GetBits(1, 1); } }
                #endregion
                #region Bits 2 to 3 Extra_Kurz
                public Enumerations.EinAusEnum ExtraKurz { get { return (Enumerations.EinAusEnum)this.GetBits(2, 1); } }
                #endregion
                #region Bits 3 to 4 Extra_Wasser_plus
                public Enumerations.EinAusEnum ExtraWasserplus { get { return (Enumerations.EinAusEnum)this.GetBits(3, 1); } }
                #endregion
                #region Bits 4 to 5 Extra_Spuelstop
                public Enumerations.EinAusEnum ExtraSpuelstop { get { return (Enumerations.EinAusEnum)this.GetBits(4, 1); } }
                #endregion
                #region Bits 5 to 6 Extra_Intensiv
                public Enumerations.EinAusEnum ExtraIntensiv { get { return (Enumerations.EinAusEnum)this.GetBits(5, 1); } }
                #endregion
                #region Bits 6 to 7 Extra_Spülen_plus
                public Enumerations.EinAusEnum ExtraSpuelenplus { get { return (Enumerations.EinAusEnum)this.GetBits(6, 1); } }
                #endregion
                #region Bits 7 to 8 Extra_Staerke_Stop
                public Enumerations.EinAusEnum ExtraStaerkeStop { get { return (Enumerations.EinAusEnum)this.GetBits(7, 1); } }
                #endregion
                #region Bits 8 to 9 Extra_Keine_Seife
                public Enumerations.EinAusEnum ExtraKeineSeife { get { return (Enumerations.EinAusEnum)this.GetBits(8, 1); } }
                #endregion
                #region Bits 9 to 10 Extra_Extraleise
                public Enumerations.EinAusEnum ExtraExtraleise { get { return (Enumerations.EinAusEnum)this.GetBits(9, 1); } }
                #endregion
                #region Bits 10 to 11 Extra_Schonen
                public Enumerations.EinAusEnum ExtraSchonen { get { return (Enumerations.EinAusEnum)this.GetBits(10, 1); } }
                #endregion
                #region Bits 11 to 12 Extra_3in1
                public Enumerations.EinAusEnum ExtraDampfglaetten { get { return (Enumerations.EinAusEnum)this.GetBits(11, 1); } }
                #endregion
                #region Bits 12 to 13 Extra_ECO
                public Enumerations.EinAusEnum ExtraECO { get { return (Enumerations.EinAusEnum)this.GetBits(12, 1); } }
                #endregion
                #region Bits 13 to 14 Extra_13
                public Enumerations.EinAusEnum Extra13 { get { return (Enumerations.EinAusEnum)this.GetBits(13, 1); } }
                #endregion
                #region Bits 14 to 15 Extra_Flecken_Blut
                public Enumerations.EinAusEnum ExtraFleckenBlut { get { return (Enumerations.EinAusEnum)this.GetBits(14, 1); } }
                #endregion
                #region Bits 15 to 16 Extra_Flecken_Cola
                public Enumerations.EinAusEnum ExtraFleckenCola { get { return (Enumerations.EinAusEnum)this.GetBits(15, 1); } }
                #endregion
                #region Bits 16 to 17 Extra_Flecken_Ei
                public Enumerations.EinAusEnum ExtraFleckenEi { get { return (Enumerations.EinAusEnum)this.GetBits(16, 1); } }
                #endregion
                #region Bits 17 to 18 Extra_Flecken_Fett
                public Enumerations.EinAusEnum ExtraFleckenFett { get { return (Enumerations.EinAusEnum)this.GetBits(17, 1); } }
                #endregion
                #region Bits 18 to 19 Extra_Flecken_Universal
                public Enumerations.EinAusEnum ExtraFleckenUniversal { get { return (Enumerations.EinAusEnum)this.GetBits(18, 1); } }
                #endregion
                #region Bits 19 to 20 Extra_Flecken_Frucht_Gemüse
                public Enumerations.EinAusEnum ExtraFleckenFrucht_Gemuese { get { return (Enumerations.EinAusEnum)this.GetBits(19, 1); } }
                #endregion
                #region Bits 20 to 21 Extra_Flecken_Gemüse
                public Enumerations.EinAusEnum ExtraFleckenGemuese { get { return (Enumerations.EinAusEnum)this.GetBits(20, 1); } }
                #endregion
                #region Bits 21 to 22 Extra_Flecken_Gras
                public Enumerations.EinAusEnum ExtraFleckenGras { get { return (Enumerations.EinAusEnum)this.GetBits(21, 1); } }
                #endregion
                #region Bits 22 to 23 Extra_Flecken_Kaffee
                public Enumerations.EinAusEnum ExtraFleckenKaffee { get { return (Enumerations.EinAusEnum)this.GetBits(22, 1); } }
                #endregion
                #region Bits 23 to 24 Extra_Flecken_Kakao
                public Enumerations.EinAusEnum ExtraFleckenKakao { get { return (Enumerations.EinAusEnum)this.GetBits(23, 1); } }
                #endregion
                #region Bits 24 to 25 Extra_Flecken_Ketchup
                public Enumerations.EinAusEnum ExtraFleckenKetchup { get { return (Enumerations.EinAusEnum)this.GetBits(24, 1); } }
                #endregion
                #region Bits 25 to 26 Extra_Flecken_Kragenschmutz
                public Enumerations.EinAusEnum ExtraFleckenKragenschmutz { get { return (Enumerations.EinAusEnum)this.GetBits(25, 1); } }
                #endregion
                #region Bits 26 to 27 Extra_Flecken_Lippenstift
                public Enumerations.EinAusEnum ExtraFleckenLippenstift { get { return (Enumerations.EinAusEnum)this.GetBits(26, 1); } }
                #endregion
                #region Bits 27 to 28 Extra_Flecken_Makeup
                public Enumerations.EinAusEnum ExtraFleckenMakeup { get { return (Enumerations.EinAusEnum)this.GetBits(27, 1); } }
                #endregion
                #region Bits 28 to 29 Extra_Flecken_Mayonnaise
                public Enumerations.EinAusEnum ExtraFleckenMayonnaise { get { return (Enumerations.EinAusEnum)this.GetBits(28, 1); } }
                #endregion
                #region Bits 29 to 30 Extra_Flecken_Obst
                public Enumerations.EinAusEnum ExtraFleckenObst { get { return (Enumerations.EinAusEnum)this.GetBits(29, 1); } }
                #endregion
                #region Bits 30 to 31 Extra_Flecken_Oele
                public Enumerations.EinAusEnum ExtraFleckenOele { get { return (Enumerations.EinAusEnum)this.GetBits(30, 1); } }
                #endregion
                #region Bits 31 to 32 Extra_Flecken_Rotwein
                /// <summary>
                /// Bit 31 is the last bit of the four bytes. The following bitfield holds further
                /// Extra flags starting again at bit 0.
                /// </summary>
                public Enumerations.EinAusEnum ExtraFleckenRotwein { get { return (Enumerations.EinAusEnum)this.GetBits(31, 1); } }
                #endregion
            }
            #endregion
            #region Bitfield ExtrasBitset2BitField
            /// <summary>
            /// The second four-byte flag set, built from segment bytes 30 to 33. Bits 0 to 9 are
            /// single flags and bits 10 to 31 form one wide field.
            /// </summary>
            public DeviceState.ZusatzinformationenData.ExtrasBitset2BitField ExtrasBitset2Instance { get; set; }
            public class ExtrasBitset2BitField : BaseDopObject
            {
                public ExtrasBitset2BitField(byte[] hexString)
                    : base(hexString, true)
                {
                    this._bits = BaseDopObject.TransformToBits(hexString, true);
                }

                #region Bits 0 to 1 Extra_Flecken_Sand_und_Erde
                public Enumerations.EinAusEnum ExtraFleckenSandundErde { get { return (Enumerations.EinAusEnum)this.GetBits(0, 1); } }
                #endregion
                #region Bits 1 to 2 Extra_Flecken_Schokolade
                public Enumerations.EinAusEnum ExtraFleckenSchokolade { get { return (Enumerations.EinAusEnum)this.GetBits(1, 1); } }
                #endregion
                #region Bits 2 to 3 Extra_Flecken_Schweiss
                public Enumerations.EinAusEnum ExtraFleckenSchweiss { get { return (Enumerations.EinAusEnum)this.GetBits(2, 1); } }
                #endregion
                #region Bits 3 to 4 Extra_Flecken_Tee
                public Enumerations.EinAusEnum ExtraFleckenTee { get { return (Enumerations.EinAusEnum)this.GetBits(3, 1); } }
                #endregion
                #region Bits 4 to 5 Extra_Flecken_Urin
                public Enumerations.EinAusEnum ExtraFleckenUrin { get { return (Enumerations.EinAusEnum)this.GetBits(4, 1); } }
                #endregion
                #region Bits 5 to 6 Extra_5
                public Enumerations.EinAusEnum Extra5 { get { return (Enumerations.EinAusEnum)this.GetBits(5, 1); } }
                #endregion
                #region Bits 6 to 7 Extra_6
                public Enumerations.EinAusEnum Extra6 { get { return (Enumerations.EinAusEnum)this.GetBits(6, 1); } }
                #endregion
                #region Bits 7 to 8 Extra_Startvorwahl
                /// <summary>
                /// Bit 7 sits inside the single-flag range that ends at bit 9.
                /// </summary>
                public Enumerations.EinAusEnum ExtraStartvorwahl { get { return (Enumerations.EinAusEnum)this.GetBits(7, 1); } }
                #endregion
                #region Bits 8 to 9 Extra_ModusWaschen
                public Enumerations.EinAusEnum ExtraModusWaschen { get { return (Enumerations.EinAusEnum)this.GetBits(8, 1); } }
                #endregion
                #region Bits 9 to 10 Extra_ModusTrocknen
                public Enumerations.EinAusEnum ExtraModusTrocknen { get { return (Enumerations.EinAusEnum)this.GetBits(9, 1); } }
                #endregion
                #region Bits 10 to 32 Reserve
                /// <summary>
                /// GetBits(10, 22) spans the remaining 22 bits, since 10 + 22 = 32. The whole
                /// number is cast to EinAusEnum, so any set bit in this range gives a value other
                /// than 0.
                /// </summary>
                public Enumerations.EinAusEnum Reserve1 { get { return (Enumerations.EinAusEnum)this.GetBits(10, 22); } }
                #endregion
            }
            #endregion
            #region Bitfield HinweiseBitField
            /// <summary>
            /// A four-byte notice set built from segment bytes 43 to 46. Bits 1 to 4 have no
            /// property, so after BitteTuerschliessen at 0 the next flag is at 5.
            /// </summary>
            public DeviceState.ZusatzinformationenData.HinweiseBitField HinweiseInstance { get; set; }
            public class HinweiseBitField : BaseDopObject
            {
                public HinweiseBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    this._bits = BaseDopObject.TransformToBits(hexString, true);
                }

                #region Bits 0 to 1 Bitte_Tuer_schliessen
                /// <summary>
                /// A width-1 read at bit 0, cast to AktivInaktivEnum like every property in this
                /// set.
                /// </summary>
                public Enumerations.AktivInaktivEnum BitteTuerschliessen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(0, 1); } }
                #endregion
                #region Bits 5 to 6 AutoDos_nur_noch_wenige_Waschgänge_möglich
                public Enumerations.AktivInaktivEnum AutoDosnurnochwenigeWaschgaengemoeglich { get { return (Enumerations.AktivInaktivEnum)this.GetBits(5, 1); } }
                #endregion
                #region Bits 6 to 7 AutoDos_Behälter1_füllen___Waschergebnis_kontrollieren
                public Enumerations.AktivInaktivEnum AutoDosBehaelter1fuellenWaschergebnisKontrollieren { get { return (Enumerations.AktivInaktivEnum)this.GetBits(6, 1); } }
                #endregion
                #region Bits 7 to 8 AutoDos_Behälter1_füllen
                public Enumerations.AktivInaktivEnum AutoDosBehaelter1fuellen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(7, 1); } }
                #endregion
                #region Bits 8 to 9 AutoDos_Behaelter2_fuellen___Waschergebnis_kontrollieren
                public Enumerations.AktivInaktivEnum AutoDosBehaelter2fuellenWaschergebnisKontrollieren { get { return (Enumerations.AktivInaktivEnum)this.GetBits(8, 1); } }
                #endregion
                #region Bits 9 to 10 AutoDos_Behaelter2_fuellen
                public Enumerations.AktivInaktivEnum AutoDosBehaelter2fuellen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(9, 1); } }
                #endregion
                #region Bits 10 to 11 AutoDos_Waschmittelart_und_Dosiermenge_ändern
                public Enumerations.AktivInaktivEnum AutoDosWaschmittelartDosiermengeaendern { get { return (Enumerations.AktivInaktivEnum)this.GetBits(10, 1); } }
                #endregion
                #region Bits 11 to 12 Transportsicherung
                public Enumerations.AktivInaktivEnum Transportsicherung { get { return (Enumerations.AktivInaktivEnum)this.GetBits(11, 1); } }
                #endregion
                #region Bits 12 to 13 Hygiene-Info
                public Enumerations.AktivInaktivEnum HygieneInfo { get { return (Enumerations.AktivInaktivEnum)this.GetBits(12, 1); } }
                #endregion
                #region Bits 13 to 14 Warmwasserzulauf_pruefen
                public Enumerations.AktivInaktivEnum Warmwasserzulaufpruefen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(13, 1); } }
                #endregion
                #region Bits 14 to 15 Dosierung_pruefen
                public Enumerations.AktivInaktivEnum Dosierungpruefen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(14, 1); } }
                #endregion
                #region Bits 15 to 16 Wasserhahn_geschlossen
                public Enumerations.AktivInaktivEnum Wasserhahngeschlossen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(15, 1); } }
                #endregion
                #region Bits 16 to 17 Gerät_undicht
                public Enumerations.AktivInaktivEnum Geraetundicht { get { return (Enumerations.AktivInaktivEnum)this.GetBits(16, 1); } }
                #endregion
                #region Bits 17 to 18 Tür_öffnen_nicht_möglich
                public Enumerations.AktivInaktivEnum Tueroeffnennichtmoeglich { get { return (Enumerations.AktivInaktivEnum)this.GetBits(17, 1); } }
                #endregion
                #region Bits 18 to 19 Tür_schliessen_und_Start_drücken
                public Enumerations.AktivInaktivEnum TuerschliessenundStartdruecken { get { return (Enumerations.AktivInaktivEnum)this.GetBits(18, 1); } }
                #endregion
                #region Bits 19 to 20 AutoDos_nur_noch_wenige_Waschgänge_möglich_Behälter_1
                public Enumerations.AktivInaktivEnum AutoDosnurnochwenigeWaschgaengemoeglichBehaelter1 { get { return (Enumerations.AktivInaktivEnum)this.GetBits(19, 1); } }
                #endregion
                #region Bits 20 to 21 AutoDos_nur_noch_wenige_Waschgänge_möglich_Behälter_2
                public Enumerations.AktivInaktivEnum AutoDosnurnochwenigeWaschgaengemoeglichBehaelter2 { get { return (Enumerations.AktivInaktivEnum)this.GetBits(20, 1); } }
                #endregion
                #region Bits 21 to 22 F20_Heizungsfehler
                public Enumerations.AktivInaktivEnum F20Heizungsfehler { get { return (Enumerations.AktivInaktivEnum)this.GetBits(21, 1); } }
                #endregion
                #region Bits 22 to 23 F37_Waschautomat_ausrichten
                public Enumerations.AktivInaktivEnum F37Waschautomatausrichten { get { return (Enumerations.AktivInaktivEnum)this.GetBits(22, 1); } }
                #endregion
                #region Bits 23 to 24 F69_Umflutung_Pumpe_reinigen
                public Enumerations.AktivInaktivEnum F69UmflutungPumpereinigen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(23, 1); } }
                #endregion
                #region Bits 24 to 25 AutoDos_unterdosiert_Waschergebnis_kontrollieren
                public Enumerations.AktivInaktivEnum AutoDosunterdosiertWaschergebnisKontrollieren { get { return (Enumerations.AktivInaktivEnum)this.GetBits(24, 1); } }
                #endregion
                #region Bits 25 to 26 Kapsel_entnehmen
                public Enumerations.AktivInaktivEnum KapselEntnehmen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(25, 1); } }
                #endregion
                #region Bits 26 to 27 Beladung_pruefen
                public Enumerations.AktivInaktivEnum Beladungpruefen { get { return (Enumerations.AktivInaktivEnum)this.GetBits(26, 1); } }
                #endregion
                #region Bits 27 to 32 reserviert
                /// <summary>
                /// reserviert reads bits 27 to 31 as one five-bit value, since 27 + 5 = 32. Its
                /// range is 0 to 31 before the cast.
                /// </summary>
                public Enumerations.AktivInaktivEnum reserviert { get { return (Enumerations.AktivInaktivEnum)this.GetBits(27, 5); } }
                #endregion
            }
            #endregion
            #region Bitfield WT_BetriebsmodusBitField
            /// <summary>
            /// A one-byte set built from segment byte 59, exposing bits 0 and 1 only.
            /// </summary>
            public DeviceState.ZusatzinformationenData.WT_BetriebsmodusBitField WT_BetriebsmodusInstance { get; set; }
            public class WT_BetriebsmodusBitField : BaseDopObject
            {
                public WT_BetriebsmodusBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    this._bits = BaseDopObject.TransformToBits(hexString, true);
                }

                #region Bits 0 to 1 WT_Trocknen
                public Enumerations.EinAusEnum Trocknen { get { return (Enumerations.EinAusEnum)this.GetBits(0, 1); } }
                #endregion
                #region Bits 1 to 2 WT_Waschen
                public Enumerations.EinAusEnum Waschen { get { return (Enumerations.EinAusEnum)this.GetBits(1, 1); } }
                #endregion
            }
            #endregion
            #region Field WT_Lüftenzeit_Stunden
            public System.Int16 WT_LüftenzeitStundenField
            {
                get
                {
                    // Bytes 60 and 61 are read one byte each, between the single-byte bitfields at
                    // 59 and 62.
                    return this.GetU8(60);
                }
            }
            #endregion
            #region Field WT_Lüftenzeit_Minuten
            public System.Int16 WT_LüftenzeitMinutenField
            {
                get
                {
                    return this.GetU8(61);
                }
            }
            #endregion
            #region Bitfield Temperatur_InfoBitField
            /// <summary>
            /// A one-byte set built from segment byte 62. Only bit 0 is exposed.
            /// </summary>
            public DeviceState.ZusatzinformationenData.Temperatur_InfoBitField Temperatur_InfoInstance { get; set; }
            public class Temperatur_InfoBitField : BaseDopObject
            {
                public Temperatur_InfoBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    this._bits = BaseDopObject.TransformToBits(hexString, true);
                }

                #region Bits 0 to 1 ECO_Temperatur
                public Enumerations.EinAusEnum ECO_Temperatur { get { return (Enumerations.EinAusEnum)this.GetBits(0, 1); } }
                #endregion
            }
            #endregion
            #region Field Verschmutzungsgrad
            public Enumerations.WA_VerschmutzungsgradEnum VerschmutzungsgradField
            {
                get
                {
                    // Byte 63 is the last byte of this 64-byte segment and of the whole record, at
                    // record position 88.
                    return (Enumerations.WA_VerschmutzungsgradEnum)this.GetU8(63);
                }
            }
            #endregion
        }
        #endregion
    }
}
