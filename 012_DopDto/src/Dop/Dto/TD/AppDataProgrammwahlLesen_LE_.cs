/*
 * Decodes a 56-byte record into typed properties. Both constructors hand the bytes to
 * BaseDopObject, then build the nested Status over _rawData from offset 0 with length 56 and merge
 * its HasErrors into the outer flag. Status is read-only: each property decodes its value on
 * demand from a fixed offset with GetU8, GetU16 or GetU32 and casts it to an enum or a number.
 * Nothing is cached, so every read reflects the bytes as they are at that moment.
 * GenerateRequestHeaderBytes returns the constant header string used to ask for this record.
 */
using ByteReader;
using Dop.Base;
namespace Dop.Dto.Dop.Dto.TD
{
  public class AppDataProgrammwahlLesen_LE_ : BaseDopObject
  {
    public AppDataProgrammwahlLesen_LE_( byte[] databytes, int offset, int length) : base(databytes, false, offset, length) 
    {
      StatusInstance = new Status(_rawData, 0, 56);
      // The object is flagged as having errors if either the base parse or the Status parse
      // reports them.
      HasErrors = HasErrors || StatusInstance.HasErrors;
    }
    /// <summary>
    /// Same steps as the ranged constructor, but the base receives the whole array; Status is still
    /// built with length 56 from offset 0.
    /// </summary>
    public AppDataProgrammwahlLesen_LE_( byte[] databytes) : base(databytes, false) 
    {
      StatusInstance = new Status(_rawData, 0, 56);
      HasErrors = HasErrors || StatusInstance.HasErrors;
    }
    public static string GenerateRequestHeaderBytes()
     { return "8601"; }


    /// <summary>
    /// Set by both constructors; assigning a different Status later does not recompute HasErrors.
    /// </summary>
    public Status StatusInstance { get; set; }

    /// <summary>
    /// Layout by offset and width: 0 one byte, 1–2 two bytes, 3 and 4 one byte each, 5–8 four
    /// bytes, 9 one byte, 10–11 two bytes, 12–18 seven one-byte flags, 19–31 thirteen one-byte
    /// values, 32–38 seven one-byte values, 39 a count byte, 40–46 a seven-entry list, 47–48 two
    /// bytes, 49 and 50 one byte each, then 54 and 55; the last byte at 55 is why the length is 56.
    /// </summary>
    public class Status : BaseDopObject
    {
      public Status( byte[] databytes, int offset, int length) : base(databytes, false, offset, length) {  }
      public Status( byte[] databytes) : base(databytes, false) {  }
      public Enumerations.VersionEnum VersionderStrukturField { get { return (Enumerations.VersionEnum)GetU8(0); } }
      public Enumerations.AppDataProgrammwahlProgrammIdEnum Programm_IDField { get { return (Enumerations.AppDataProgrammwahlProgrammIdEnum)GetU16(1); } }
      public Enumerations.AppDataProgrammwahlProgrammTypEnum TypField { get { return (Enumerations.AppDataProgrammwahlProgrammTypEnum)GetU8(3); } }
      public Enumerations.AppDataFavoritenEnum FavoritenNrField { get { return (Enumerations.AppDataFavoritenEnum)GetU8(4); } }
      /// <summary>
      /// Reads four bytes at 5–8, which is why RestfeuchteStufe starts at 9; the value is narrowed
      /// to int before the enum cast.
      /// </summary>
      public Enumerations.AppDataProgrammwahlMultiartikelEnum MultiartikelField { get { return (Enumerations.AppDataProgrammwahlMultiartikelEnum)((int)GetU32(5)); } }
      public Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum RestfeuchteStufeField { get { return (Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum)GetU8(9); } }
      /// <summary>
      /// Two bytes at 10–11, returned as a plain number with no enum conversion; the Extra flags
      /// therefore begin at 12.
      /// </summary>
      public ushort TrockenzeitField { get { return GetU16(10); } }
      public Enumerations.EinAusEnum ExtraSchonenField { get { return (Enumerations.EinAusEnum)GetU8(12); } }
      public Enumerations.EinAusEnum ExtraKurzField { get { return (Enumerations.EinAusEnum)GetU8(13); } }
      public Enumerations.EinAusEnum ExtraHygieneField { get { return (Enumerations.EinAusEnum)GetU8(14); } }
      public Enumerations.EinAusEnum ExtraAuffrischenField { get { return (Enumerations.EinAusEnum)GetU8(15); } }
      public Enumerations.EinAusEnum ExtraMengenautomatikField { get { return (Enumerations.EinAusEnum)GetU8(16); } }
      public Enumerations.EinAusEnum ExtraEcoField { get { return (Enumerations.EinAusEnum)GetU8(17); } }
      public Enumerations.EinAusEnum ExtraKnitterschutzField { get { return (Enumerations.EinAusEnum)GetU8(18); } }
      /// <summary>
      /// Offsets 19–31 pair one byte with each value property from Programm_ID through
      /// ExtraKnitterschutz, in the same order, and all are cast to the same enum.
      /// </summary>
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztProgrammIdField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(19); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztTypField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(20); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztFavoritenNrField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(21); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztMultiartikelField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(22); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztRestfeuchteStufeField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(23); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztTrockenzeitField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(24); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztExtraSchonenField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(25); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztExtraKurzField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(26); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztExtraHygieneField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(27); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztExtraAuffrischenField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(28); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztExtraMengenautomatikField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(29); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztExtraEcoField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(30); } }
      public Enumerations.AppDataProgrammwahlUnterstuetztEnum UnterstuetztExtraKnitterschutzField { get { return (Enumerations.AppDataProgrammwahlUnterstuetztEnum)GetU8(31); } }
      /// <summary>
      /// Offsets 32–38 follow the seven Extra flags at 12–18 in the same order, so ExtraSchonen at
      /// 12 pairs with GruppeExtraSchonen at 32, an offset difference of 20.
      /// </summary>
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraSchonenField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(32); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraKurzField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(33); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraHygieneField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(34); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraAuffrischenField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(35); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraMengenautomatikField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(36); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraEcoField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(37); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraKnitterschutzField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(38); } }
      /// <summary>
      /// A single byte widened to short; the list property below does not use it.
      /// </summary>
      public short OptionenRestfeuchteStufenAnzahlField { get { return GetU8(39); } }
      /// <summary>
      /// The list is always built from the fixed seven bytes at 40–46, whatever the count at offset
      /// 39 holds, and a new DopArray is made on every read.
      /// </summary>
      public System.Collections.Generic.List<Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum> OptionenRestfeuchteStufenField { get { return new DopArray<Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum>( _rawData.SubArray(40,7), 1, 7).GetConverted(); } }
      public ushort BeladungMaxWertField { get { return GetU16(47); } }
      public Enumerations.AppDataBeladungEinheitEnum BeladungEinheitField { get { return (Enumerations.AppDataBeladungEinheitEnum)GetU8(49); } }
      public short Eco_FBVerbrauchEnergiePrognoseField { get { return GetU8(50); } }
      /// <summary>
      /// Bytes 51 to 53 have no property in this class, so the two one-byte values are read at 54
      /// and 55.
      /// </summary>
      public short TrockenzeitMinField { get { return GetU8(54); } }
      public short TrockenzeitMaxField { get { return GetU8(55); } }

    } //AppDataProgrammwahlLesen_LE_Status



  }
}
