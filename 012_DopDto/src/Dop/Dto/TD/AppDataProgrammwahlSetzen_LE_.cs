/*
 * Decodes a 56-byte record through the nested Status and builds outgoing write data through
 * SettingWriteObject. The constructors parse in three steps: the base takes the bytes, Status is
 * built over _rawData from offset 0 with length 56, and its errors are merged into HasErrors.
 * SettingWriteObject is separate and owns its own 19-byte buffer. Callers create it and set its
 * properties, which write into that buffer at fixed offsets. They then call GenerateRequestBytes
 * to turn the fields into a hex string, while GenerateRequestHeaderBytes gives the fixed header
 * that goes with it.
 */
using ByteReader;
using Dop.Base;
namespace Dop.Dto.Dop.Dto.TD
{
  public class AppDataProgrammwahlSetzen_LE_ : BaseDopObject
  {
    public AppDataProgrammwahlSetzen_LE_( byte[] databytes, int offset, int length) : base(databytes, false, offset, length) 
    {
      StatusInstance = new Status(_rawData, 0, 56);
      // The object is flagged when either the base parse or the Status parse reports errors.
      HasErrors = HasErrors || StatusInstance.HasErrors;
    }
    /// <summary>
    /// Same steps as the ranged constructor, with the base given the whole array; Status is still
    /// cut to 56 bytes from offset 0.
    /// </summary>
    public AppDataProgrammwahlSetzen_LE_( byte[] databytes) : base(databytes, false) 
    {
      StatusInstance = new Status(_rawData, 0, 56);
      HasErrors = HasErrors || StatusInstance.HasErrors;
    }
    /// <summary>
    /// Returns a constant and does not depend on any parsed field.
    /// </summary>
    public static string GenerateRequestHeaderBytes()
     { return "8602"; }


    /// <summary>
    /// Holds the decoded view; it is assigned only in the constructors, and replacing it later
    /// leaves HasErrors unchanged.
    /// </summary>
    public Status StatusInstance { get; set; }
    /// <summary>
    /// Neither constructor assigns this, so it stays null until a caller stores a
    /// SettingWriteObject here.
    /// </summary>
    public SettingWriteObject SettingWriteObjectInstance { get; set; }

    /// <summary>
    /// Offsets 0–50 and 54–55 are read as in AppDataProgrammwahlLesen_LE_.Status; this Status also
    /// reads bytes 51–53, so every byte up to 55 is covered, giving length 56.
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
      /// Four bytes at 5–8, narrowed to int before the enum cast.
      /// </summary>
      public Enumerations.AppDataProgrammwahlMultiartikelEnum MultiartikelField { get { return (Enumerations.AppDataProgrammwahlMultiartikelEnum)((int)GetU32(5)); } }
      public Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum RestfeuchteStufeField { get { return (Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum)GetU8(9); } }
      public ushort TrockenzeitField { get { return GetU16(10); } }
      public Enumerations.EinAusEnum ExtraSchonenField { get { return (Enumerations.EinAusEnum)GetU8(12); } }
      public Enumerations.EinAusEnum ExtraKurzField { get { return (Enumerations.EinAusEnum)GetU8(13); } }
      public Enumerations.EinAusEnum ExtraHygieneField { get { return (Enumerations.EinAusEnum)GetU8(14); } }
      public Enumerations.EinAusEnum ExtraAuffrischenField { get { return (Enumerations.EinAusEnum)GetU8(15); } }
      public Enumerations.EinAusEnum ExtraMengenautomatikField { get { return (Enumerations.EinAusEnum)GetU8(16); } }
      public Enumerations.EinAusEnum ExtraEcoField { get { return (Enumerations.EinAusEnum)GetU8(17); } }
      public Enumerations.EinAusEnum ExtraKnitterschutzField { get { return (Enumerations.EinAusEnum)GetU8(18); } }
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
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraSchonenField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(32); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraKurzField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(33); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraHygieneField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(34); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraAuffrischenField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(35); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraMengenautomatikField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(36); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraEcoField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(37); } }
      public Enumerations.AppDataProgrammwahlExtraGruppeEnum GruppeExtraKnitterschutzField { get { return (Enumerations.AppDataProgrammwahlExtraGruppeEnum)GetU8(38); } }
      public short OptionenRestfeuchteStufenAnzahlField { get { return GetU8(39); } }
      /// <summary>
      /// Always handed the seven bytes at 40–46, not limited by the count at offset 39; a new
      /// DopArray is built on every read.
      /// </summary>
      public System.Collections.Generic.List<Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum> OptionenRestfeuchteStufenField { get { return new DopArray<Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum>( _rawData.SubArray(40,7), 1, 7).GetConverted(); } }
      public ushort BeladungMaxWertField { get { return GetU16(47); } }
      public Enumerations.AppDataBeladungEinheitEnum BeladungEinheitField { get { return (Enumerations.AppDataBeladungEinheitEnum)GetU8(49); } }
      public short Eco_FBVerbrauchEnergiePrognoseField { get { return GetU8(50); } }
      /// <summary>
      /// Three one-byte entries at 51–53, sliced again on every read, so a caller reading it in a
      /// loop should keep the result.
      /// </summary>
      public System.Collections.Generic.List<Enumerations.AppDataHinweiseEnum> HinweiseField { get { return new DopArray<Enumerations.AppDataHinweiseEnum>( _rawData.SubArray(51,3), 1, 3).GetConverted(); } }
      public short TrockenzeitMinField { get { return GetU8(54); } }
      public short TrockenzeitMaxField { get { return GetU8(55); } }

    } //AppDataProgrammwahlSetzen_LE_Status




    /// <summary>
    /// Settable buffer covering offsets 0–18 with the same widths as Status bytes 0–18; none of the
    /// fields from offset 19 on appear here.
    /// </summary>
    public class SettingWriteObject : BaseDopObject
    {
      /// <summary>
      /// Starts from an all-zero buffer, so any field not set reads back as zero, both in its
      /// getter and in GenerateRequestBytes.
      /// </summary>
      public SettingWriteObject() : base(new byte[19], false) {  }
      /// <summary>
      /// Starts from caller bytes passed through PadRight(19); the 19 matches the size the default
      /// constructor allocates.
      /// </summary>
      public SettingWriteObject(byte[] presetRawData) : base(presetRawData.PadRight(19), false) {  }

      /// <summary>
      /// Returns the _rawData field itself, not a copy.
      /// </summary>
      public byte[] GetCurrentData()
      { return _rawData; }

      public Enumerations.VersionEnum StrukturVersion
      {
        get { return (Enumerations.VersionEnum)GetU8(0); }
        // SetU8 returns the updated array, and storing it back in _rawData is what makes the
        // change visible to the getters, the Raw methods and GetCurrentData; the enum is narrowed
        // to short first.
        set { _rawData = SetU8(0, (short)value); }
      }

      /// <summary>
      /// Each Raw method returns the bytes of one field from the current buffer;
      /// GenerateRequestBytes concatenates them.
      /// </summary>
      public byte[] StrukturVersionRaw()
      { return GetU8Raw(0); }

      public Enumerations.AppDataProgrammwahlProgrammIdEnum Programm_ID
      {
        get { return (Enumerations.AppDataProgrammwahlProgrammIdEnum)GetU16(1); }
        // The enum is cast to ushort and written as two bytes at 1–2, which is why Typ follows at
        // 3.
        set { _rawData = SetU16(1, (ushort)value); }
      }

      public byte[] Programm_IDRaw()
      { return GetU16Raw(1); }

      public Enumerations.AppDataProgrammwahlProgrammTypEnum Typ
      {
        get { return (Enumerations.AppDataProgrammwahlProgrammTypEnum)GetU8(3); }
        set { _rawData = SetU8(3, (short)value); }
      }

      public byte[] TypRaw()
      { return GetU8Raw(3); }

      public Enumerations.AppDataFavoritenEnum FavoritenNr
      {
        get { return (Enumerations.AppDataFavoritenEnum)GetU8(4); }
        set { _rawData = SetU8(4, (short)value); }
      }

      public byte[] FavoritenNrRaw()
      { return GetU8Raw(4); }

      public Enumerations.AppDataProgrammwahlMultiartikelEnum Multiartikel
      {
        // Unlike Status, this getter casts the GetU32 result straight to the enum without the int
        // step.
        get { return (Enumerations.AppDataProgrammwahlMultiartikelEnum)GetU32(5); }
        // Writes four bytes at 5–8, so RestfeuchteStufe starts at 9.
        set { _rawData = SetU32(5, (uint)value); }
      }

      public byte[] MultiartikelRaw()
      { return GetU32Raw(5); }

      public Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum RestfeuchteStufe
      {
        get { return (Enumerations.AppDataProgrammwahlRestfeuchtestufeEnum)GetU8(9); }
        set { _rawData = SetU8(9, (short)value); }
      }

      public byte[] RestfeuchteStufeRaw()
      { return GetU8Raw(9); }

      public ushort Trockenzeit
      {
        get { return GetU16(10); }
        // Takes the ushort as is and writes two bytes at 10–11, so the Extra flags begin at 12.
        set { _rawData = SetU16(10, value); }
      }

      public byte[] TrockenzeitRaw()
      { return GetU16Raw(10); }

      /// <summary>
      /// The seven Extra properties at 12–18 follow one pattern; 18 is the last offset, hence the
      /// 19-byte buffer.
      /// </summary>
      public Enumerations.EinAusEnum ExtraSchonen
      {
        get { return (Enumerations.EinAusEnum)GetU8(12); }
        set { _rawData = SetU8(12, (short)value); }
      }

      public byte[] ExtraSchonenRaw()
      { return GetU8Raw(12); }

      public Enumerations.EinAusEnum ExtraKurz
      {
        get { return (Enumerations.EinAusEnum)GetU8(13); }
        set { _rawData = SetU8(13, (short)value); }
      }

      public byte[] ExtraKurzRaw()
      { return GetU8Raw(13); }

      public Enumerations.EinAusEnum ExtraHygiene
      {
        get { return (Enumerations.EinAusEnum)GetU8(14); }
        set { _rawData = SetU8(14, (short)value); }
      }

      public byte[] ExtraHygieneRaw()
      { return GetU8Raw(14); }

      public Enumerations.EinAusEnum ExtraAuffrischen
      {
        get { return (Enumerations.EinAusEnum)GetU8(15); }
        set { _rawData = SetU8(15, (short)value); }
      }

      public byte[] ExtraAuffrischenRaw()
      { return GetU8Raw(15); }

      public Enumerations.EinAusEnum ExtraMengenautomatik
      {
        get { return (Enumerations.EinAusEnum)GetU8(16); }
        set { _rawData = SetU8(16, (short)value); }
      }

      public byte[] ExtraMengenautomatikRaw()
      { return GetU8Raw(16); }

      public Enumerations.EinAusEnum ExtraEco
      {
        get { return (Enumerations.EinAusEnum)GetU8(17); }
        set { _rawData = SetU8(17, (short)value); }
      }

      public byte[] ExtraEcoRaw()
      { return GetU8Raw(17); }

      public Enumerations.EinAusEnum ExtraKnitterschutz
      {
        get { return (Enumerations.EinAusEnum)GetU8(18); }
        set { _rawData = SetU8(18, (short)value); }
      }

      public byte[] ExtraKnitterschutzRaw()
      { return GetU8Raw(18); }


      /// <summary>
      /// Builds the outgoing hex string from the current buffer, field by field.
      /// </summary>
      public string GenerateRequestBytes()
      {
        // The Raw calls run in offset order 0, 1–2, 3, 4, 5–8, 9, 10–11 and then 12 through 18,
        // covering every byte once; a new field has to be inserted at its offset position or the
        // output no longer follows the layout.
        return "" + ByteArrayToHexString(StrukturVersionRaw()) + ByteArrayToHexString(Programm_IDRaw()) + ByteArrayToHexString(TypRaw()) + ByteArrayToHexString(FavoritenNrRaw()) + ByteArrayToHexString(MultiartikelRaw()) + ByteArrayToHexString(RestfeuchteStufeRaw()) + ByteArrayToHexString(TrockenzeitRaw()) + ByteArrayToHexString(ExtraSchonenRaw()) + ByteArrayToHexString(ExtraKurzRaw()) + ByteArrayToHexString(ExtraHygieneRaw()) + ByteArrayToHexString(ExtraAuffrischenRaw()) + ByteArrayToHexString(ExtraMengenautomatikRaw()) + ByteArrayToHexString(ExtraEcoRaw()) + ByteArrayToHexString(ExtraKnitterschutzRaw()) ;
      }
      
    } //AppDataProgrammwahlSetzen_LE_Setting
  }
}
