/*
 * Splits a device-state record into typed values, with a layout that runs from byte 0 to byte 37.
 * The outer constructor hands its raw data to eighteen nested reader objects, each given a fixed
 * offset and length, in byte order. Those readers expose single values through getters that turn
 * 8-bit, 16-bit or bit-level reads into enumerations or plain integers. Three readers
 * (Fernbedienung, Meldungen, ZusatzinformationenTrockner) go one level deeper: each cuts a one- or
 * two-byte slice from its own data and hands it to a bit-field reader. Every object folds the
 * error flags of what it builds into its own HasErrors, so checking the outer object covers the
 * whole tree.
 */
using Dop.Base;
using ByteReader;

namespace Dop.Dto
{
     namespace Dop.Dto.TD
     {
          /// <summary>
          /// Root reader for the record. Its constructors fix the whole layout by building one
          /// child per field, each starting where the previous one ends. The layout ends at byte 37
          /// because the last child starts at 25 and spans 13 bytes.
          /// </summary>
          public class DeviceState : BaseDopObject
          {
               /// <summary>
               /// Reader for the first byte of the record; the parent builds it with offset 0 and
               /// length 1.
               /// </summary>
               public class StrukturVersion : BaseDopObject
               {
                    /// <summary>
                    /// The parent uses this form, passing its own raw data plus an offset and
                    /// length, so the slice bounds pick the byte that the getter's index 0 refers
                    /// to.
                    /// </summary>
                    public StrukturVersion (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    /// <summary>
                    /// Whole-array form: the given array itself is the data, so getter index 0 is
                    /// index 0 of this array.
                    /// </summary>
                    public StrukturVersion (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.VersionEnum VersionderStrukturField
                    { 
                         get
                         {
                              // A C# enum cast does not check that the value is a named member, so
                              // a byte with no matching VersionEnum entry comes back as an unnamed
                              // enum value rather than causing an error.
                              return (Enumerations.VersionEnum)GetU8(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record byte 1 (offset 1, length 1); its single getter reads the first
               /// byte of that slice.
               /// </summary>
               public class HauptzustanddesGeraetes_extern_ : BaseDopObject
               {
                    public HauptzustanddesGeraetes_extern_ (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public HauptzustanddesGeraetes_extern_ (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.ConvertedEnum0025 HauptzustanddesGerätes_extern_Field
                    { 
                         get
                         {
                              // The same unchecked cast applies: any of the 256 byte values yields
                              // some ConvertedEnum0025 value.
                              return (Enumerations.ConvertedEnum0025)GetU8(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record byte 2. It has no getter of its own; every value in this byte
               /// is reached through FernbedienungInstance.
               /// </summary>
               public class Fernbedienung : BaseDopObject
               {
                    public Fernbedienung (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                         // SubArray(0, 1) takes the first byte of this object's data, which is
                         // record byte 2, as the bit source. The base constructor runs before this
                         // body, so _rawData is already in place here.
                         FernbedienungInstance = new DeviceState.Fernbedienung.FernbedienungBitField(_rawData.SubArray(0, 1));
                         // Folds the nested reader's flag in, so the parent's OR chain, which
                         // reads only this object's HasErrors, still sees a bit-field error.
                         HasErrors = HasErrors || FernbedienungInstance.HasErrors;
                    }

                    /// <summary>
                    /// Repeats the same two steps for the whole-array form; both constructor bodies
                    /// must stay in step or the two forms will build different trees.
                    /// </summary>
                    public Fernbedienung (byte[] databytes) : base(databytes, true) 
                    {
                         FernbedienungInstance = new DeviceState.Fernbedienung.FernbedienungBitField(_rawData.SubArray(0, 1));
                         HasErrors = HasErrors || FernbedienungInstance.HasErrors;
                    }
                    
                    /// <summary>
                    /// The setter is public, but HasErrors is worked out only in the constructor,
                    /// so assigning a new bit field later leaves the flag as it was.
                    /// </summary>
                    public FernbedienungBitField FernbedienungInstance { get; set; }
                    
                    /// <summary>
                    /// Bit-level view of one byte: a 3-bit field at position 0 and three single-bit
                    /// flags at positions 3, 4 and 5. Bits 6 and 7 have no property.
                    /// </summary>
                    public class FernbedienungBitField: BaseDopObject
                    {
                         public FernbedienungBitField(byte[] hexString) : base(hexString, true)
                         {
                              // TransformToBits turns the bytes into the _bits store that GetBits
                              // reads; without this step the getters below would have no bit data
                              // to read.
                              _bits = TransformToBits(hexString, true);
                         }
                         
                         public Enumerations.GlobaleFernbedienungEnum GlobaleFernbedienung
                         { 
                              get 
                              { 
                                   // Takes three bits starting at position 0, so the raw result is
                                   // one of 0 to 7 before it is cast to GlobaleFernbedienungEnum.
                                   return (Enumerations.GlobaleFernbedienungEnum)GetBits(0, 3);
                              }
                         }
                         public Enumerations.JaNeinEnum Fernbedienungaktiv
                         { 
                              get 
                              { 
                                   // Each one-bit read yields 0 or 1, cast to JaNeinEnum; this
                                   // flag and the two below use positions 3, 4 and 5 in turn.
                                   return (Enumerations.JaNeinEnum)GetBits(3, 1);
                              }
                         }
                         public Enumerations.JaNeinEnum SmartGridaktiv
                         { 
                              get 
                              { 
                                   return (Enumerations.JaNeinEnum)GetBits(4, 1);
                              }
                         }
                         public Enumerations.JaNeinEnum Programmwahlaktiv
                         { 
                              get 
                              { 
                                   return (Enumerations.JaNeinEnum)GetBits(5, 1);
                              }
                         }
                    }

               }

               /// <summary>
               /// Reader for record byte 3 (offset 3, length 1), read as one unsigned byte.
               /// </summary>
               public class HauptzustanddesGeraetes_intern_geraetetypspez_ : BaseDopObject
               {
                    public HauptzustanddesGeraetes_intern_geraetetypspez_ (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public HauptzustanddesGeraetes_intern_geraetetypspez_ (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.ConvertedEnum0029 HauptzustanddesGerätes_intern_gerätetypspezifisch_Field
                    { 
                         get
                         {
                              // Unchecked cast: any byte value becomes a ConvertedEnum0029 value,
                              // named or not.
                              return (Enumerations.ConvertedEnum0029)GetU8(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record byte 4 (offset 4, length 1).
               /// </summary>
               public class Programmtyp : BaseDopObject
               {
                    public Programmtyp (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public Programmtyp (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.ConvertedEnum0030 ProgrammtypField
                    { 
                         get
                         {
                              return (Enumerations.ConvertedEnum0030)GetU8(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record bytes 5 and 6, the first two-byte field in the layout.
               /// </summary>
               public class ProgrammId : BaseDopObject
               {
                    public ProgrammId (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public ProgrammId (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public ushort ProgrammIdField
                    { 
                         get
                         {
                              // Returned as a plain ushort with no enum, so the full range of 0 to
                              // 65535 reaches the caller unchanged.
                              return GetU16(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record bytes 7 and 8; it starts at 7 because ProgrammId occupies 5 and
               /// 6.
               /// </summary>
               public class Programmphase : BaseDopObject
               {
                    public Programmphase (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public Programmphase (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.ConvertedEnum0031 ProgrammphaseField
                    { 
                         get
                         {
                              // Reads 16 unsigned bits and casts them to ConvertedEnum0031; values
                              // without a named member pass through unnamed.
                              return (Enumerations.ConvertedEnum0031)GetU16(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record byte 9; it and the next three readers each take a single byte,
               /// at 9, 10, 11 and 12.
               /// </summary>
               public class StartzeitMinuten : BaseDopObject
               {
                    public StartzeitMinuten (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public StartzeitMinuten (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public short StartzeitMinutenField
                    { 
                         get
                         {
                              // The unsigned byte widens to short with no change of value, so the
                              // result is always 0 to 255 and never negative.
                              return GetU8(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record byte 10, read the same way as StartzeitMinuten.
               /// </summary>
               public class StartzeitStunden : BaseDopObject
               {
                    public StartzeitStunden (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public StartzeitStunden (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public short StartzeitStundenField
                    { 
                         get
                         {
                              // Widened from one unsigned byte: 0 to 255.
                              return GetU8(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record byte 11.
               /// </summary>
               public class RestzeitMinuten : BaseDopObject
               {
                    public RestzeitMinuten (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public RestzeitMinuten (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public short RestzeitMinutenField
                    { 
                         get
                         {
                              // Widened from one unsigned byte: 0 to 255.
                              return GetU8(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record byte 12, the last single-byte field before the two-byte
               /// temperature block.
               /// </summary>
               public class RestzeitStunden : BaseDopObject
               {
                    public RestzeitStunden (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public RestzeitStunden (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public short RestzeitStundenField
                    { 
                         get
                         {
                              // Widened from one unsigned byte: 0 to 255.
                              return GetU8(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record bytes 13 and 14, the first of four two-byte signed fields at
               /// 13, 15, 17 and 19.
               /// </summary>
               public class Soll_Temperatur : BaseDopObject
               {
                    public Soll_Temperatur (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public Soll_Temperatur (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.TemperatureEnum Soll_TemperarturField
                    { 
                         get
                         {
                              // GetS16 reads a signed value, so the raw result spans -32768 to
                              // 32767 before the unchecked cast to TemperatureEnum.
                              return (Enumerations.TemperatureEnum)GetS16(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record bytes 15 and 16.
               /// </summary>
               public class Temperatur1 : BaseDopObject
               {
                    public Temperatur1 (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public Temperatur1 (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.TemperatureEnum Temperartur1Field
                    { 
                         get
                         {
                              // Signed 16-bit read cast to TemperatureEnum, as for
                              // Soll_Temperatur.
                              return (Enumerations.TemperatureEnum)GetS16(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record bytes 17 and 18.
               /// </summary>
               public class Temperatur2 : BaseDopObject
               {
                    public Temperatur2 (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public Temperatur2 (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.TemperatureEnum Temperartur2Field
                    { 
                         get
                         {
                              // Signed 16-bit read cast to TemperatureEnum.
                              return (Enumerations.TemperatureEnum)GetS16(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record bytes 19 and 20; the next field starts at 21.
               /// </summary>
               public class Temperatur3 : BaseDopObject
               {
                    public Temperatur3 (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public Temperatur3 (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.TemperatureEnum Temperartur3Field
                    { 
                         get
                         {
                              // Signed 16-bit read cast to TemperatureEnum.
                              return (Enumerations.TemperatureEnum)GetS16(0);
                         }
                    }
               }

               /// <summary>
               /// Reader for record byte 21. Like Fernbedienung, it exposes its content only
               /// through a nested bit field.
               /// </summary>
               public class Meldungen : BaseDopObject
               {
                    public Meldungen (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                         // SubArray(0, 1) passes this object's only byte (record byte 21) to the
                         // bit reader.
                         MeldungenInstance = new DeviceState.Meldungen.MeldungenBitField(_rawData.SubArray(0, 1));
                         // Carries the bit reader's error flag up so that DeviceState's chain
                         // includes it.
                         HasErrors = HasErrors || MeldungenInstance.HasErrors;
                    }

                    /// <summary>
                    /// Same steps for the whole-array form; keep both bodies identical.
                    /// </summary>
                    public Meldungen (byte[] databytes) : base(databytes, true) 
                    {
                         MeldungenInstance = new DeviceState.Meldungen.MeldungenBitField(_rawData.SubArray(0, 1));
                         HasErrors = HasErrors || MeldungenInstance.HasErrors;
                    }
                    
                    /// <summary>
                    /// Public setter; replacing the instance later does not recompute HasErrors.
                    /// </summary>
                    public MeldungenBitField MeldungenInstance { get; set; }
                    
                    /// <summary>
                    /// Reads three single-bit flags at positions 0, 1 and 2; bits 3 to 7 of the
                    /// byte have no property.
                    /// </summary>
                    public class MeldungenBitField: BaseDopObject
                    {
                         public MeldungenBitField(byte[] hexString) : base(hexString, true)
                         {
                              // Fills _bits, which every getter below depends on.
                              _bits = TransformToBits(hexString, true);
                         }
                         
                         public Enumerations.AktivInaktivEnum Hinweis
                         { 
                              get 
                              { 
                                   // A one-bit read gives 0 or 1, cast to AktivInaktivEnum; the
                                   // next two flags use positions 1 and 2.
                                   return (Enumerations.AktivInaktivEnum)GetBits(0, 1);
                              }
                         }
                         public Enumerations.AktivInaktivEnum Fehler
                         { 
                              get 
                              { 
                                   return (Enumerations.AktivInaktivEnum)GetBits(1, 1);
                              }
                         }
                         public Enumerations.AktivInaktivEnum Tuerauf
                         { 
                              get 
                              { 
                                   return (Enumerations.AktivInaktivEnum)GetBits(2, 1);
                              }
                         }
                    }

               }

               /// <summary>
               /// Reader for record bytes 22 to 24, which mixes a 16-bit and an 8-bit field in one
               /// slice.
               /// </summary>
               public class ZusatzinformationenHeader : BaseDopObject
               {
                    public ZusatzinformationenHeader (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                    }

                    public ZusatzinformationenHeader (byte[] databytes) : base(databytes, true) 
                    {
                    }

                    public Enumerations.ConvertedEnum0035 GerätetypField
                    { 
                         get
                         {
                              // Covers slice bytes 0 and 1, record bytes 22 and 23.
                              return (Enumerations.ConvertedEnum0035)GetU16(0);
                         }
                    }
                    public Enumerations.VersionEnum EXT_VERSIONField
                    { 
                         get
                         {
                              // Slice byte 2 is record byte 24, the last byte of the header; the
                              // next field starts at 25.
                              return (Enumerations.VersionEnum)GetU8(2);
                         }
                    }
               }

               /// <summary>
               /// Reader for record bytes 25 to 37. Relative to its own slice: byte 0 and byte 1
               /// are enum values, bytes 2 and 3 are a bit field, bytes 4 and 5 are a 16-bit value,
               /// and bytes 6 to 12 are seven one-byte switches.
               /// </summary>
               public class ZusatzinformationenTrockner : BaseDopObject
               {
                    public ZusatzinformationenTrockner (byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
                    {
                         // SubArray(2, 2) takes slice bytes 2 and 3, which are record bytes 27 and
                         // 28, as the bit source; the direct getters skip these two bytes.
                         HinweiseInstance = new DeviceState.ZusatzinformationenTrockner.HinweiseBitField(_rawData.SubArray(2, 2));
                         // Adds the bit reader's error flag to this object's own flag before the
                         // parent reads it.
                         HasErrors = HasErrors || HinweiseInstance.HasErrors;
                    }

                    public ZusatzinformationenTrockner (byte[] databytes) : base(databytes, true) 
                    {
                         // Same construction for the whole-array form; the slice bounds must match
                         // those above.
                         HinweiseInstance = new DeviceState.ZusatzinformationenTrockner.HinweiseBitField(_rawData.SubArray(2, 2));
                         HasErrors = HasErrors || HinweiseInstance.HasErrors;
                    }
                    
                    /// <summary>
                    /// Public setter; HasErrors is not recomputed if this is replaced.
                    /// </summary>
                    public HinweiseBitField HinweiseInstance { get; set; }
                    
                    /// <summary>
                    /// Two-byte bit view with flags at positions 0, 2, 5, 6 and 7. Positions 1, 3,
                    /// 4 and 8 to 15 have no property.
                    /// </summary>
                    public class HinweiseBitField: BaseDopObject
                    {
                         public HinweiseBitField(byte[] hexString) : base(hexString, true)
                         {
                              // Converts both bytes into _bits for GetBits.
                              _bits = TransformToBits(hexString, true);
                         }
                         
                         public Enumerations.AktivInaktivEnum Luftwegereinigen
                         { 
                              get 
                              { 
                                   return (Enumerations.AktivInaktivEnum)GetBits(0, 1);
                              }
                         }
                         public Enumerations.AktivInaktivEnum Filtersockelreinigen
                         { 
                              get 
                              { 
                                   // Position 2; position 1 is skipped.
                                   return (Enumerations.AktivInaktivEnum)GetBits(2, 1);
                              }
                         }
                         public Enumerations.AktivInaktivEnum BefeuchtenProgrammgesperrt
                         { 
                              get 
                              { 
                                   // Position 5; positions 3 and 4 are skipped.
                                   return (Enumerations.AktivInaktivEnum)GetBits(5, 1);
                              }
                         }
                         public Enumerations.AktivInaktivEnum Beladungkorrigieren
                         { 
                              get 
                              { 
                                   return (Enumerations.AktivInaktivEnum)GetBits(6, 1);
                              }
                         }
                         public Enumerations.AktivInaktivEnum Behaelterleeren
                         { 
                              get 
                              { 
                                   return (Enumerations.AktivInaktivEnum)GetBits(7, 1);
                              }
                         }
                    }

                    public Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum RestfeuchteStufeField
                    { 
                         get
                         {
                              // Slice byte 0, record byte 25.
                              return (Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum)GetU8(0);
                         }
                    }
                    public Enumerations.AppDataZusatzInfoPerfectDryEnumEnum PerfectDryStatusField
                    { 
                         get
                         {
                              // Slice byte 1, record byte 26.
                              return (Enumerations.AppDataZusatzInfoPerfectDryEnumEnum)GetU8(1);
                         }
                    }
                    public ushort AktiverFehlerField
                    { 
                         get
                         {
                              // Slice bytes 4 and 5 (record 29 and 30), past the two bit-field
                              // bytes. It is returned as a raw ushort with no enum, 0 to 65535.
                              return GetU16(4);
                         }
                    }
                    public Enumerations.EinAusEnum ExtraSchonenField
                    { 
                         get
                         {
                              // The first of seven one-byte switches at slice bytes 6 to 12,
                              // record bytes 31 to 37; each is a whole byte cast to EinAusEnum
                              // without a check.
                              return (Enumerations.EinAusEnum)GetU8(6);
                         }
                    }
                    public Enumerations.EinAusEnum ExtraKurzField
                    { 
                         get
                         {
                              return (Enumerations.EinAusEnum)GetU8(7);
                         }
                    }
                    public Enumerations.EinAusEnum ExtraHygieneField
                    { 
                         get
                         {
                              return (Enumerations.EinAusEnum)GetU8(8);
                         }
                    }
                    public Enumerations.EinAusEnum ExtraAuffrischenField
                    { 
                         get
                         {
                              return (Enumerations.EinAusEnum)GetU8(9);
                         }
                    }
                    public Enumerations.EinAusEnum ExtraMengenautomatikField
                    { 
                         get
                         {
                              return (Enumerations.EinAusEnum)GetU8(10);
                         }
                    }
                    public Enumerations.EinAusEnum ExtraEcoField
                    { 
                         get
                         {
                              return (Enumerations.EinAusEnum)GetU8(11);
                         }
                    }
                    public Enumerations.EinAusEnum ExtraKnitterschutzField
                    { 
                         get
                         {
                              // Slice byte 12 is the thirteenth byte, which matches the length of
                              // 13 the parent passes, and it is record byte 37, the end of the
                              // layout.
                              return (Enumerations.EinAusEnum)GetU8(12);
                         }
                    }
               }

               /// <summary>
               /// Windowed form: the base takes the given array with an offset and length, and each
               /// child below is then cut from _rawData, so child offsets count from the start of
               /// this object's data.
               /// </summary>
               public DeviceState(byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
               {
                    // Children are built in ascending byte order; each offset equals the previous
                    // offset plus the previous length.
                    StrukturVersionInstance = new DeviceState.StrukturVersion(_rawData, 0, 1);
                    // After every child is built, the combined flag is ORed with that child's
                    // flag, so it ends true if this object or any of the eighteen children
                    // reports an error.
                    HasErrors = HasErrors || StrukturVersionInstance.HasErrors;
                    // Worked example of the offset chain: StrukturVersion takes 0 with length 1,
                    // so this starts at 1; single bytes continue to 4, ProgrammId takes 5 and 6,
                    // and Programmphase therefore starts at 7.
                    HauptzustanddesGeraetes_extern_Instance = new DeviceState.HauptzustanddesGeraetes_extern_(_rawData, 1, 1);
                    HasErrors = HasErrors || HauptzustanddesGeraetes_extern_Instance.HasErrors;
                    FernbedienungInstance = new DeviceState.Fernbedienung(_rawData, 2, 1);
                    HasErrors = HasErrors || FernbedienungInstance.HasErrors;
                    HauptzustanddesGeraetes_intern_geraetetypspez_Instance = new DeviceState.HauptzustanddesGeraetes_intern_geraetetypspez_(_rawData, 3, 1);
                    HasErrors = HasErrors || HauptzustanddesGeraetes_intern_geraetetypspez_Instance.HasErrors;
                    ProgrammtypInstance = new DeviceState.Programmtyp(_rawData, 4, 1);
                    HasErrors = HasErrors || ProgrammtypInstance.HasErrors;
                    ProgrammIdInstance = new DeviceState.ProgrammId(_rawData, 5, 2);
                    HasErrors = HasErrors || ProgrammIdInstance.HasErrors;
                    ProgrammphaseInstance = new DeviceState.Programmphase(_rawData, 7, 2);
                    HasErrors = HasErrors || ProgrammphaseInstance.HasErrors;
                    StartzeitMinutenInstance = new DeviceState.StartzeitMinuten(_rawData, 9, 1);
                    HasErrors = HasErrors || StartzeitMinutenInstance.HasErrors;
                    StartzeitStundenInstance = new DeviceState.StartzeitStunden(_rawData, 10, 1);
                    HasErrors = HasErrors || StartzeitStundenInstance.HasErrors;
                    RestzeitMinutenInstance = new DeviceState.RestzeitMinuten(_rawData, 11, 1);
                    HasErrors = HasErrors || RestzeitMinutenInstance.HasErrors;
                    RestzeitStundenInstance = new DeviceState.RestzeitStunden(_rawData, 12, 1);
                    HasErrors = HasErrors || RestzeitStundenInstance.HasErrors;
                    // Four two-byte fields at 13, 15, 17 and 19 end at 20, which places Meldungen
                    // at 21.
                    Soll_TemperaturInstance = new DeviceState.Soll_Temperatur(_rawData, 13, 2);
                    HasErrors = HasErrors || Soll_TemperaturInstance.HasErrors;
                    Temperatur1Instance = new DeviceState.Temperatur1(_rawData, 15, 2);
                    HasErrors = HasErrors || Temperatur1Instance.HasErrors;
                    Temperatur2Instance = new DeviceState.Temperatur2(_rawData, 17, 2);
                    HasErrors = HasErrors || Temperatur2Instance.HasErrors;
                    Temperatur3Instance = new DeviceState.Temperatur3(_rawData, 19, 2);
                    HasErrors = HasErrors || Temperatur3Instance.HasErrors;
                    MeldungenInstance = new DeviceState.Meldungen(_rawData, 21, 1);
                    HasErrors = HasErrors || MeldungenInstance.HasErrors;
                    // The header's 3 bytes run from 22 to 24, so the dryer block starts at 25; 25
                    // plus its length of 13 gives 38, one past the last byte read.
                    ZusatzinformationenHeaderInstance = new DeviceState.ZusatzinformationenHeader(_rawData, 22, 3);
                    HasErrors = HasErrors || ZusatzinformationenHeaderInstance.HasErrors;
                    ZusatzinformationenTrocknerInstance = new DeviceState.ZusatzinformationenTrockner(_rawData, 25, 13);
                    HasErrors = HasErrors || ZusatzinformationenTrocknerInstance.HasErrors;
               }

               /// <summary>
               /// Whole-array form that builds the same eighteen children with the same offsets;
               /// any layout change has to be made in both constructors.
               /// </summary>
               public DeviceState(byte[] databytes) : base(databytes, true) 
               {
                    StrukturVersionInstance = new DeviceState.StrukturVersion(_rawData, 0, 1);
                    HasErrors = HasErrors || StrukturVersionInstance.HasErrors;
                    HauptzustanddesGeraetes_extern_Instance = new DeviceState.HauptzustanddesGeraetes_extern_(_rawData, 1, 1);
                    HasErrors = HasErrors || HauptzustanddesGeraetes_extern_Instance.HasErrors;
                    FernbedienungInstance = new DeviceState.Fernbedienung(_rawData, 2, 1);
                    HasErrors = HasErrors || FernbedienungInstance.HasErrors;
                    HauptzustanddesGeraetes_intern_geraetetypspez_Instance = new DeviceState.HauptzustanddesGeraetes_intern_geraetetypspez_(_rawData, 3, 1);
                    HasErrors = HasErrors || HauptzustanddesGeraetes_intern_geraetetypspez_Instance.HasErrors;
                    ProgrammtypInstance = new DeviceState.Programmtyp(_rawData, 4, 1);
                    HasErrors = HasErrors || ProgrammtypInstance.HasErrors;
                    ProgrammIdInstance = new DeviceState.ProgrammId(_rawData, 5, 2);
                    HasErrors = HasErrors || ProgrammIdInstance.HasErrors;
                    ProgrammphaseInstance = new DeviceState.Programmphase(_rawData, 7, 2);
                    HasErrors = HasErrors || ProgrammphaseInstance.HasErrors;
                    StartzeitMinutenInstance = new DeviceState.StartzeitMinuten(_rawData, 9, 1);
                    HasErrors = HasErrors || StartzeitMinutenInstance.HasErrors;
                    StartzeitStundenInstance = new DeviceState.StartzeitStunden(_rawData, 10, 1);
                    HasErrors = HasErrors || StartzeitStundenInstance.HasErrors;
                    RestzeitMinutenInstance = new DeviceState.RestzeitMinuten(_rawData, 11, 1);
                    HasErrors = HasErrors || RestzeitMinutenInstance.HasErrors;
                    RestzeitStundenInstance = new DeviceState.RestzeitStunden(_rawData, 12, 1);
                    HasErrors = HasErrors || RestzeitStundenInstance.HasErrors;
                    Soll_TemperaturInstance = new DeviceState.Soll_Temperatur(_rawData, 13, 2);
                    HasErrors = HasErrors || Soll_TemperaturInstance.HasErrors;
                    Temperatur1Instance = new DeviceState.Temperatur1(_rawData, 15, 2);
                    HasErrors = HasErrors || Temperatur1Instance.HasErrors;
                    Temperatur2Instance = new DeviceState.Temperatur2(_rawData, 17, 2);
                    HasErrors = HasErrors || Temperatur2Instance.HasErrors;
                    Temperatur3Instance = new DeviceState.Temperatur3(_rawData, 19, 2);
                    HasErrors = HasErrors || Temperatur3Instance.HasErrors;
                    MeldungenInstance = new DeviceState.Meldungen(_rawData, 21, 1);
                    HasErrors = HasErrors || MeldungenInstance.HasErrors;
                    ZusatzinformationenHeaderInstance = new DeviceState.ZusatzinformationenHeader(_rawData, 22, 3);
                    HasErrors = HasErrors || ZusatzinformationenHeaderInstance.HasErrors;
                    ZusatzinformationenTrocknerInstance = new DeviceState.ZusatzinformationenTrockner(_rawData, 25, 13);
                    HasErrors = HasErrors || ZusatzinformationenTrocknerInstance.HasErrors;
               }
               
               /// <summary>
               /// Each child is stored so callers can reach its getters. HasErrors is computed only
               /// during construction, so later assignment through these setters does not update
               /// it.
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
               public ZusatzinformationenTrockner ZusatzinformationenTrocknerInstance { get; set; }
               

               /// <summary>
               /// Static, so it needs no instance and does not depend on any parsed data; each call
               /// returns the same fixed four-character string.
               /// </summary>
               public static string GenerateRequestHeaderBytes()
               {
                    return  "1000" ;

               }
          }
     }

}
