/*
 * Holds the value sets that TD transfer objects cast their raw fields into. ProcessAction shares
 * this namespace, so it types its StrukturVersion with VersionEnum and its Action with
 * ConvertedEnum0038; the DW files bind to a different Enumerations under Dop.Dto.DW. The class
 * derives from BaseDopObject and forwards its bytes to the base as the record classes do, but its
 * other members are nested enums. C# enums accept undefined integers in a cast, so a raw value
 * outside a set still converts and simply has no member name.
 */
using Dop.Base;

namespace Dop.Dto.Dop.Dto.TD
{
public class Enumerations : BaseDopObject
{
  /// <summary>
  /// Each LE member equals its BE counterpart plus 0x80, so Version3_LE_ is 0x80 + 3 = 131;
  /// Version69_BE_ has no LE twin.
  /// </summary>
  public enum VersionEnum
  {
      Version1_BE_ = 1, //0x01 BE
      Version2_BE_ = 2, //0x02 BE
      Version3_BE_ = 3, //0x03 BE
      Version4_BE_ = 4, //0x04 BE
      Version69_BE_ = 69, //0x45 BE
      Version1_LE_ = 129, //0x81 LE
      Version2_LE_ = 130, //0x82 LE
      Version3_LE_ = 131, //0x83 LE
      Version4_LE_ = 132, //0x84 LE
      /// <summary>
      /// Aktuell shares the value 1 with Version1_BE_, so ToString or Enum.GetName on 1 may give
      /// either name; compare values, not names.
      /// </summary>
      Aktuell = 1, // the version the app writes, as the start-time write sends 1
  }
  public enum AktivInaktivEnum
  {
      inaktiv = 0, 
      aktiv = 1, 
  }
  public enum EinAusEnum
  {
      /// <summary>
      /// AUS and Aus are the same value 0, and EIN and Ein the same value 1; Enum.Parse accepts
      /// either spelling, while formatting may print either one.
      /// </summary>
      AUS = 0, 
      EIN = 1, 
      Aus = 0, 
      Ein = 1, 
  }
  public enum JaNeinEnum
  {
      NEIN = 0, 
      JA = 1, 
  }
  public enum TemperatureEnum
  {
      /// <summary>
      /// These are 0x8000 and 0x8001 read as signed 16-bit; a raw word read as unsigned (32768)
      /// matches no member until it is taken as a short.
      /// </summary>
      NO_USE = -32768, //0x8000, 
      NOT_ACTIVE = -32767, //0x8001, 
  }
  public enum GlobaleFernbedienungEnum
  {
      AUS = 0, 
      /// <summary>
      /// EIN is 7, not 1, so an input of 1 is not EIN here.
      /// </summary>
      EIN = 7, 
  }
  public enum ConvertedEnum0025
  {
      /// <summary>
      /// Members 0 through 15 are contiguous and the next named value is 144, so 16 to 143 convert
      /// but carry no name.
      /// </summary>
      ungueltigerHauptzustand = 0, 
      OFF = 1, 
      STANDBY = 2, 
      PROGRAMMED = 3, 
      PROGRAMMED_WAITING_TO_START = 4, 
      RUNNING = 5, 
      PAUSE = 6, 
      END_PROGRAMMED = 7, 
      FAILURE = 8, 
      PROGRAMMEINTERRUPTED = 9, 
      IDLE = 10, 
      RINSE_HOLD = 11, 
      SERVICE = 12, 
      SUPERFREEZING = 13, 
      SUPERCOOLING = 14, 
      SUPERHEATING = 15, 
      DEFAULT = 144, //0x90, 
      LOCKED = 145, //0x91, 
      SUPERCOOLING_SUPERFREEZING = 146, //0x92, 
  }
  public enum ConvertedEnum0029
  {
      /// <summary>
      /// Only 0 is named; every other value casts to an unnamed member.
      /// </summary>
      ungueltigerHauptzustand = 0, 
  }
  public enum ConvertedEnum0030
  {
      normaleBetriebsart = 0, 
      EigenesProgramm = 1, 
      Automatikprogramm = 2, 
      Pflege__Reinigungsprogramm = 3, 
      Kundendienstprogramm = 4, 
      Hilfsprogramm = 5, 
  }
  /// <summary>
  /// Apart from the 0 member, each value is a group byte times 256 plus a phase byte; TR_TROCKNEN
  /// is 2 * 256 + 2 = 514. Value / 256 gives the group (1 WA, 2 TR, 7 GSA, 12 BO, 13 BM, 15 DG, 17
  /// CVA, 31 DGC) and value % 256 gives the phase, so the field needs 16 bits.
  /// </summary>
  public enum ConvertedEnum0031
  {
      PROGRAMMPHASE_NO_USE = 0, 
      WA_KEIN_PROGRAMMABLAUF = 256, //0x0100, 
      WA_VORWASCHEN = 257, //0x0101, 
      WA_EINWEICHEN = 258, //0x0102, 
      WA_VORSPUELEN = 259, //0x0103, 
      WA_WASCHEN = 260, //0x0104, 
      WA_SPUELEN = 261, //0x0105, 
      WA_SPUELSTOP = 262, //0x0106, 
      WA_REINIGEN = 263, //0x0107, 
      WA_ABKUEHLEN = 264, //0x0108, 
      WA_PUMPEN = 265, //0x0109, 
      WA_SCHLEUDERN = 266, //0x010a, 
      WA_KNITTERSCHUTZ_ENDE = 267, //0x010b, 
      WA_ENDE = 268, //0x010c, 
      WA_ENTLUEFTEN = 269, //0x010d, 
      TR_KEIN_PROGRAMMABLAUF = 512, //0x0200, 
      TR_PROGRAMMSTART = 513, //0x0201, 
      TR_TROCKNEN = 514, //0x0202, 
      TR_TROCKNEN_MANGELFEUCHT = 515, //0x0203, 
      TR_TROCKNEN_BUEGELFEUCHT2 = 516, //0x0204, 
      TR_TROCKNEN_SCHRANKTROCKEN = 517, //0x0205, 
      TR_TROCKNEN_SCHRANKTROCKEN_PLUS = 518, //0x0206, 
      TR_ABKUEHLEN = 519, //0x0207, 
      TR_TROCKNEN_BUEGELFEUCHT1 = 520, //0x0208, 
      TR_KNITTERSCHUTZ_ENDE = 521, //0x0209, 
      TR_ENDE = 522, //0x020a, 
      TR_TROCKNEN_EXTRATROCKEN = 523, //0x020b, 
      TR_TROCKNEN_BUEGELFEUCHT_OHNE_TROPFEN = 524, //0x020c, 
      TR_TROCKNEN_HYGIENETROCKNEN = 525, //0x020d, 
      GSA_KEIN_PROGRAMMABLAUF = 1792, //0x0700, 
      GSA_REGENERIEREN = 1793, //0x0701, 
      GSA_VORSPUELEN = 1794, //0x0702, 
      GSA_REINIGEN = 1795, //0x0703, 
      GSA_SPUELEN = 1796, //0x0704, 
      GSA_ZWISCHENSPUELEN = 1797, //0x0705, 
      GSA_KLARSPUELEN = 1798, //0x0706, 
      GSA_TROCKNEN = 1799, //0x0707, 
      GSA_ENDE = 1800, //0x0708, 
      GSA_VORSPUELEN_2 = 1801, //0x0709, 
      /// <summary>
      /// BO and BM use the same phase numbers under groups 0x0c and 0x0d, for example BO_PYROLYSE
      /// 0x0c04 against BM_PYROLYSE 0x0d04; phases 0x0d to 0x15 are unnamed in both.
      /// </summary>
      BO_ABKUEHLEN = 3072, //0x0c00, 
      BO_AUFHEIZEN = 3073, //0x0c01, 
      BO_TEMP_HALTEN = 3074, //0x0c02, 
      BO_TUER_AUF = 3075, //0x0c03, 
      BO_PYROLYSE = 3076, //0x0c04, 
      BO_MIKROWELLE = 3077, //0x0c05, 
      BO_VORGANG_BEENDET = 3078, //0x0c06, 
      BO_BELEUCHTUNG = 3079, //0x0c07, 
      BO_ANBRATPHASE = 3080, //0x0c08, 
      BO_FORTBRATPHASE = 3081, //0x0c09, 
      BO_AUFTAUEN = 3082, //0x0c0a, 
      BO_ABKUEHLEN_NEU = 3083, //0x0c0b, 
      BO_ENERGIESPARPHASE = 3084, //0x0c0c, 
      BO_WARMHALTEN = 3094, //0x0c16, 
      BO_ENTKALKEN = 3098, //0x0c1a, 
      BM_ABKUEHLEN = 3328, //0x0d00, 
      BM_AUFHEIZEN = 3329, //0x0d01, 
      BM_TEMP_HALTEN = 3330, //0x0d02, 
      BM_TUER_AUF = 3331, //0x0d03, 
      BM_PYROLYSE = 3332, //0x0d04, 
      BM_MIKROWELLE = 3333, //0x0d05, 
      BM_VORGANG_BEENDET = 3334, //0x0d06, 
      BM_BELEUCHTUNG = 3335, //0x0d07, 
      BM_ANBRATPHASE = 3336, //0x0d08, 
      BM_FORTBRATPHASE = 3337, //0x0d09, 
      BM_AUFTAUEN = 3338, //0x0d0a, 
      BM_ABKUEHLEN_NEU = 3339, //0x0d0b, 
      BM_ENERGIESPARPHASE = 3340, //0x0d0c, 
      BM_WARMHALTEN = 3350, //0x0d16, 
      BM_ENTKALKEN = 3354, //0x0d1a, 
      /// <summary>
      /// DG and DGC mirror each other under groups 0x0f and 0x1f, and both skip phase 0x01.
      /// </summary>
      DG_NO_DISPLAY = 3840, //0x0f00, 
      DG_TEMP_HALTEN = 3842, //0x0f02, 
      DG_WARTEN_AUF_START = 3843, //0x0f03, 
      DG_AUFHEIZEN = 3844, //0x0f04, 
      DG_ABKUEHLEN = 3845, //0x0f05, 
      DG_VORGANG_BEENDET = 3846, //0x0f06, 
      DG_WASSERMANGEL = 3861, //0x0f15, 
      DG_WARMHALTEN = 3862, //0x0f16, 
      DG_DAMPFREDUKTION = 3863, //0x0f17, 
      DG_ENTKALKEN = 3866, //0x0f1a, 
      CVA_KEINE_PHASE = 4352, //0x1100, 
      /// <summary>
      /// CVA repeats a three-member pattern (ESPRESSO, MILCH, MILCHSCHAUM), with low bytes stepping
      /// by 8 for the ESPRESSO entries: 0x01, 0x09, 0x11, up to 0x31.
      /// </summary>
      CVA_ESPRESSO = 4353, //0x1101, 
      CVA_MILCH = 4354, //0x1102, 
      CVA_MILCHSCHAUM = 4355, //0x1103, 
      CVA_ESPRESSO_AUSGABE_1 = 4361, //0x1109, 
      CVA_MILCH_AUSGABE_1 = 4362, //0x110a, 
      CVA_MILCHSCHAUM_AUSGABE_1 = 4363, //0x110b, 
      CVA_ESPRESSO_VORBRUeHEN_1 = 4369, //0x1111, 
      CVA_MILCH_VORBRUeHEN_1 = 4370, //0x1112, 
      CVA_MILCHSCHAUMVORBRUeHEN_1 = 4371, //0x1113, 
      CVA_ESPRESSO_MAHLEN_1 = 4377, //0x1119, 
      CVA_MILCH_MAHLEN_1 = 4378, //0x111a, 
      CVA_MILCHSCHAUM_MAHLEN_1 = 4379, //0x111b, 
      CVA_ESPRESSOAUSGABE_2 = 4385, //0x1121, 
      CVA_MILCHAUSGABE_2 = 4386, //0x1122, 
      CVA_MILCHSCHAUMAUSGABE_2 = 4387, //0x1123, 
      CVA_ESPRESSOVORBRUeHEN_2 = 4393, //0x1129, 
      CVA_MILCHVORBRUeHEN_2 = 4394, //0x112a, 
      CVA_MILCHSCHAUMVORBRUeHEN_2 = 4395, //0x112b, 
      CVA_ESPRESSO_MAHLEN_2 = 4401, //0x1131, 
      CVA_MILCH_MAHLEN_2 = 4402, //0x1132, 
      CVA_MILCHSCHAUM_MAHLEN_2 = 4403, //0x1133, 
      DGC_NO_DISPLAY = 7936, //0x1f00, 
      DGC_TEMP_HALTEN = 7938, //0x1f02, 
      DGC_WARTEN_AUF_START = 7939, //0x1f03, 
      DGC_AUFHEIZEN = 7940, //0x1f04, 
      DGC_ABKUEHLEN = 7941, //0x1f05, 
      DGC_VORGANG_BEENDET = 7942, //0x1f06, 
      DGC_WASSERMANGEL = 7957, //0x1f15, 
      DGC_WARMHALTEN = 7958, //0x1f16, 
      DGC_DAMPFREDUKTION = 7959, //0x1f17, 
      DGC_ENTKALKEN = 7962, //0x1f1a, 
  }
  public enum ConvertedEnum0035
  {
      /// <summary>
      /// Values run from 1 to 38 with no 0 member, so default(ConvertedEnum0035) is an unnamed 0.
      /// </summary>
      WaschautomatHaushalt = 1, 
      WaeschetrocknerHaushalt = 2, 
      WaschautomatSemi_Professional = 3, 
      WaeschetrocknerSemi_Professional = 4, 
      WaschautomatProfessional = 5, 
      WaeschetrocknerProfessional = 6, 
      GeschirrspuelerHaushalt = 7, 
      GeschirrspuelerSemi_Professional = 8, 
      GeschirrspuelerProfessional = 9, 
      HerdHaushalt = 10, 
      Herd_MikrowelleKombiHaushalt = 11, 
      BackofenHaushalt = 12, 
      Backofen_MikrowelleKombiHaushalt = 13, 
      Kochmulde_KochfeldHaushalt = 14, 
      DampfgarerHaushalt = 15, 
      MikrowelleHaushalt = 16, 
      KaffeevollautomatHaushalt = 17, 
      DunstabzugshaubenHaushalt = 18, 
      KuehlautomatHaushalt = 19, 
      GefrierschrankHaushalt = 20, 
      Kuehl_GefrierkombiHaushalt = 21, 
      GefriertruhenHaushalt = 22, 
      StaubsaugerHaushalt = 23, 
      Wasch_TrocknerHaushalt = 24, 
      GeschirrwaermerHaushalt = 25, 
      GetraenkebereiterHaushalt = 26, 
      Kochmulde_KochfeldInduktion = 27, 
      Kochmulde_KochfeldGas = 28, 
      KombinationKochmuldeHighLight_Induktion = 29, 
      KombinationKochmuldeHighLight_Gas = 30, 
      DampfgarerDGC = 31, 
      Weinlagerschrank = 32, 
      Weintemperierschrank = 33, 
      Weinlager__WeintemperierschrankKombi = 34, 
      KaltwasserSpender = 35, 
      Eiswuerfelbereiter = 36, 
      Eis_Crusher = 37, 
      KaltLagerFach_TCD_ = 38, 
  }
  public enum ConvertedEnum0038
  {
      /// <summary>
      /// The named values are 1 to 3 and 128, all below 256, so each fits in a single byte.
      /// </summary>
      Start = 1, 
      Stop = 2, 
      Pause = 3, 
      StartzeitAbbruch = 128, //0x80, 
  }
  public enum ConvertedEnum0040
  {
      /// <summary>
      /// No member is 0; the values run from 1 to 5.
      /// </summary>
      STANDBY = 1, 
      SWITCH_ON = 2, 
      SWITCH_OFF = 3, 
      LOCK = 4, 
      UNLOCK = 5, 
  }
  public enum AppDataBeladungEinheitEnum
  {
      /// <summary>
      /// Here 0 is a named choice (KeineAnzeige), unlike in the favourites set that follows.
      /// </summary>
      KeineAnzeige = 0, 
      Stueck = 1, 
      Paar = 2, 
      Gramm = 3, 
  }
  public enum AppDataFavoritenEnum
  {
      /// <summary>
      /// 0 has no name; the empty choice is Keiner at 255, so a zeroed byte does not mean Keiner.
      /// </summary>
      Favorite1 = 1, 
      Favorite2 = 2, 
      Favorite3 = 3, 
      Favorite4 = 4, 
      Favorite5 = 5, 
      Favorite6 = 6, 
      Favorite7 = 7, 
      Favorite8 = 8, 
      Favorite9 = 9, 
      Favorite10 = 10, 
      Keiner = 255, //0xff, 
  }
  public enum AppDataHinweiseEnum
  {
      /// <summary>
      /// Values 0 to 6 are contiguous; anything above 6 casts without a name.
      /// </summary>
      KeinHinweis = 0, 
      BefeuchtenGesperrt = 1, 
      Luftwegereinigen = 2, 
      FilterTuer = 3, 
      FilterSockel = 4, 
      Gitteroeffnen_Luftwegereinigen = 5, 
      Waermetauscherreinigen = 6, 
  }
  public enum AppDataProgrammwahlExtraGruppeEnum
  {
      /// <summary>
      /// Gruppe01 to Gruppe10 take the values 1 to 10, with Keine at 0.
      /// </summary>
      Keine = 0, 
      Gruppe01 = 1, 
      Gruppe02 = 2, 
      Gruppe03 = 3, 
      Gruppe04 = 4, 
      Gruppe05 = 5, 
      Gruppe06 = 6, 
      Gruppe07 = 7, 
      Gruppe08 = 8, 
      Gruppe09 = 9, 
      Gruppe10 = 10, 
  }
  /// <summary>
  /// Each member is a single bit, so several can be combined with |, as in Jeans | Socken = 256 +
  /// 16384 = 16640. Without a [Flags] attribute, ToString on such a combination prints the number,
  /// not the names. Unterwaesche is bit 18, so this set needs more than 16 bits.
  /// </summary>
  public enum AppDataProgrammwahlMultiartikelEnum
  {
      Keiner = 0, 
      Badebekleidung = 1, 
      Bademantel = 2, 
      Bettwaesche = 4, 
      BH = 8, 
      Blusen = 16, //0x10, 
      Fleecejacken = 32, //0x20, 
      Gardinen = 64, //0x40, 
      Handtuecher = 128, //0x80, 
      Jeans = 256, //0x100, 
      Oberhemden = 512, //0x200, 
      Outdoor = 1024, //0x400, 
      Pullover = 2048, //0x800, 
      Schlafanzug = 4096, //0x1000, 
      T_Shirts = 8192, //0x2000, 
      Socken = 16384, //0x4000, 
      Sportwaesche = 32768, //0x8000, 
      Stoffhosen = 65536, //0x10000, 
      Tischwaesche = 131072, //0x20000, 
      Unterwaesche = 262144, //0x40000, 
  }
  public enum AppDataProgrammwahlProgrammIdEnum
  {
      /// <summary>
      /// Values of 32768 and up exceed the range of short; read as a signed 16-bit word,
      /// Multiartikel's 0xfffc would be -4 and Verbrauchertest's 0x8000 would be -32768, matching
      /// no member.
      /// </summary>
      keinProgrammgewaehlt = 0, 
      Automatik = 1, 
      Kochbunt = 2, 
      Pflegeleicht = 3, 
      Wolle = 4, 
      Fein = 5, 
      ZeitWarm = 6, 
      ZeitKalt = 7, 
      Express = 8, 
      Baumwolle = 9, 
      Schonglaetten = 10, 
      Hygiene = 11, 
      Impraegnieren = 12, 
      Jeans = 13, 
      Oberhemden = 14, 
      Sport = 15, 
      Outdoor = 16, 
      Seide = 17, 
      Frottier = 18, 
      Kopfkissen = 19, 
      KopfkissenGross = 20, 
      KopfkissenSensitiv = 21, 
      KorbKochbunt = 22, 
      KorbKochbuntSensitiv = 23, 
      Befeuchten = 24, 
      GuteNacht = 25, 
      BaumwollePRO = 26, 
      Kochbunt40_Prozent = 27, 
      Kochbunt25_Prozent = 28, 
      Pflegeleicht25_Prozent = 29, 
      BettwareSynthetik = 30, 
      BettwareDaunen = 31, 
      Microfaser = 32, 
      WetCareIntensive = 33, 
      WetCareSensitive = 34, 
      WetCareSeide = 35, 
      Großtextilien = 36, 
      Reaktivieren = 37, 
      Glaetten = 38, 
      /// <summary>
      /// Betreiberprogramm1 to 5 occupy 6500 to 6504, far past the contiguous block from 0 to 38.
      /// </summary>
      Betreiberprogramm1 = 6500, //0x1964, 
      Betreiberprogramm2 = 6501, //0x1965, 
      Betreiberprogramm3 = 6502, //0x1966, 
      Betreiberprogramm4 = 6503, //0x1967, 
      Betreiberprogramm5 = 6504, //0x1968, 
      Verbrauchertest = 32768, //0x8000, 
      Bandende = 32769, //0x8001, 
      EMV_Testprogramm = 32770, //0x8002, 
      Multiartikel = 65532, //0xfffc, 
  }
  public enum AppDataProgrammwahlProgrammTypEnum
  {
      Normal = 0, 
      Multiartikel = 1, 
      Favorit = 2, 
  }
  public enum AppDataProgrammwahlRestfeuchtestufeEnum
  {
      /// <summary>
      /// Here 0 is a real level (Extratrocken), and the absence marker is Keine at 255.
      /// </summary>
      Extratrocken = 0, 
      SchranktrockenPlus = 1, 
      Schranktrocken = 2, 
      Leichttrocken = 3, 
      Buegelfeucht1 = 4, 
      Buegelfeucht2 = 5, 
      Mangelfeucht = 6, 
      Keine = 255, //0xff, 
  }
  public enum AppDataProgrammwahlUnterstuetztEnum
  {
      /// <summary>
      /// Apart from 0, the members are distinct bits, so lesbar | sichtbar = 6 is a valid
      /// combination that has no member name.
      /// </summary>
      nichtunterstuetzt = 0, 
      schreibbar = 1, 
      lesbar = 2, 
      sichtbar = 4, 
      unterstuetzt = 8, 
  }
  public enum AppDataZusatzInfoPerfectDryEnumEnum
  {
      Aus = 0, 
      Arbeitet = 1, 
      Erfolgreich = 2, 
  }
  /// <summary>
  /// Both constructors pass the bytes to the base with the same true flag the record classes use;
  /// this one also forwards offset and length, while the other forwards the whole array.
  /// </summary>
  public Enumerations(byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
  {
  }
  public Enumerations(byte[] databytes) : base(databytes, true)
  {
  }
}
}
