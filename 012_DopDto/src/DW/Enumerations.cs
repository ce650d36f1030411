/*
 * Holds the enum types for the DW data objects, nested inside a BaseDopObject subclass so callers
 * reach them as Enumerations.Name. The class adds no fields or logic of its own: both constructors
 * only hand a byte buffer to the base class. Many enums give one value several names, which C#
 * allows; parsing accepts any of those names, but turning such a value back into text yields just
 * one of them. An integer cast to any of these enums keeps its value even when no member matches,
 * so Enum.IsDefined is the check for a named value.
 */
using Dop.Base;
using System;
using System.Xml.Serialization;
namespace Dop.Dto.DW
{
  public class Enumerations : BaseDopObject
  {
    /// <summary>
    /// Passes the offset and length to the base constructor together with the buffer and the same
    /// true flag as the single-argument constructor, so the two differ only in which part of the
    /// array the base receives.
    /// </summary>
    public  Enumerations(byte[] databytes, int offset, int length):base(databytes,true,offset, length)
    {
      
    }    
    
    /// <summary>
    /// Hands the whole array to the base, without an offset or length.
    /// </summary>
    public  Enumerations(byte[] databytes):base(databytes,true)
    {
      
    }
    
    
    #region ENUM Aktiv/Inaktiv
    /// <summary>
    /// A default-initialised field of this type reads as inaktiv, because that member is 0.
    /// </summary>
    public enum AktivInaktivEnum
    {
      inaktiv=0,
      aktiv=1,
    };
    #endregion
    #region ENUM (ConvertedEnum0025)
    /// <summary>
    /// The named values run 1 to 15 and 144 to 146, with 0 added at the end; any other number cast
    /// to this type has no name.
    /// </summary>
    public enum ConvertedEnum0025
    {
      OFF=1,
      STANDBY=2,
      PROGRAMMED=3,
      PROGRAMMED_WAITING_TO_START=4,
      RUNNING=5,
      PAUSE=6,
      END_PROGRAMMED=7,
      FAILURE=8,
      PROGRAMMEINTERRUPTED=9,
      IDLE=10,
      RINSE_HOLD=11,
      SERVICE=12,
      SUPERFREEZING=13,
      SUPERCOOLING=14,
      SUPERHEATING=15,
      DEFAULT=144,
      LOCKED=145,
      SUPERCOOLING_SUPERFREEZING=146,
      /// <summary>
      /// Although listed last, this member is 0, so it is what a default-initialised field or a
      /// zeroed value of this type reads as.
      /// </summary>
      ungueltigerHauptzustand=0,
    };
    #endregion
    #region ENUM (ConvertedEnum0029)
    /// <summary>
    /// Has only the 0 member, so every nonzero value cast to this type is unnamed.
    /// </summary>
    public enum ConvertedEnum0029
    {
      ungueltigerHauptzustand=0,
    };
    #endregion
    #region ENUM (ConvertedEnum0030)
    public enum ConvertedEnum0030
    {
      normaleBetriebsart=0,
      EigenesProgramm=1,
      Automatikprogramm=2,
      Pflege__Reinigungsprogramm=3,
      Kundendienstprogramm=4,
      Hilfsprogramm=5,
    };
    #endregion
    #region ENUM (ConvertedEnum0031)
    /// <summary>
    /// Each name prefix has its own base that is a multiple of 256, and its members count up from
    /// there: WA_ runs 256 to 269, TR_ 512 to 525, GSA_ 1792 to 1801, BO_ 3072 onward, and so on.
    /// Integer division by 256 therefore gives the same result for every member of one prefix, for
    /// example 3094 / 256 = 12 and 3072 / 256 = 12.
    /// </summary>
    public enum ConvertedEnum0031
    {
      PROGRAMMPHASE_NO_USE=0,
      WA_KEIN_PROGRAMMABLAUF=256,
      WA_VORWASCHEN=257,
      WA_EINWEICHEN=258,
      WA_VORSPUELEN=259,
      WA_WASCHEN=260,
      WA_SPUELEN=261,
      WA_SPUELSTOP=262,
      WA_REINIGEN=263,
      WA_ABKUEHLEN=264,
      WA_PUMPEN=265,
      WA_SCHLEUDERN=266,
      WA_KNITTERSCHUTZ_ENDE=267,
      WA_ENDE=268,
      WA_ENTLUEFTEN=269,
      TR_KEIN_PROGRAMMABLAUF=512,
      TR_PROGRAMMSTART=513,
      TR_TROCKNEN=514,
      TR_TROCKNEN_MANGELFEUCHT=515,
      TR_TROCKNEN_BUEGELFEUCHT2=516,
      TR_TROCKNEN_SCHRANKTROCKEN=517,
      TR_TROCKNEN_SCHRANKTROCKEN_PLUS=518,
      TR_ABKUEHLEN=519,
      TR_TROCKNEN_BUEGELFEUCHT1=520,
      TR_KNITTERSCHUTZ_ENDE=521,
      TR_ENDE=522,
      TR_TROCKNEN_EXTRATROCKEN=523,
      TR_TROCKNEN_BUEGELFEUCHT_OHNE_TROPFEN=524,
      TR_TROCKNEN_HYGIENETROCKNEN=525,
      GSA_KEIN_PROGRAMMABLAUF=1792,
      GSA_REGENERIEREN=1793,
      GSA_VORSPUELEN=1794,
      GSA_REINIGEN=1795,
      GSA_SPUELEN=1796,
      GSA_ZWISCHENSPUELEN=1797,
      GSA_KLARSPUELEN=1798,
      GSA_TROCKNEN=1799,
      GSA_ENDE=1800,
      GSA_VORSPUELEN_2=1801,
      BO_ABKUEHLEN=3072,
      BO_AUFHEIZEN=3073,
      BO_TEMP_HALTEN=3074,
      BO_TUER_AUF=3075,
      BO_PYROLYSE=3076,
      BO_MIKROWELLE=3077,
      BO_VORGANG_BEENDET=3078,
      BO_BELEUCHTUNG=3079,
      BO_ANBRATPHASE=3080,
      BO_FORTBRATPHASE=3081,
      BO_AUFTAUEN=3082,
      BO_ABKUEHLEN_NEU=3083,
      BO_ENERGIESPARPHASE=3084,
      /// <summary>
      /// The BO_ values break here: they run 3072 to 3084 and then jump to 3094 and 3098. The BM_
      /// block repeats this pattern 256 higher, from 3328 to 3340 and then 3350 and 3354.
      /// </summary>
      BO_WARMHALTEN=3094,
      BO_ENTKALKEN=3098,
      BM_ABKUEHLEN=3328,
      BM_AUFHEIZEN=3329,
      BM_TEMP_HALTEN=3330,
      BM_TUER_AUF=3331,
      BM_PYROLYSE=3332,
      BM_MIKROWELLE=3333,
      BM_VORGANG_BEENDET=3334,
      BM_BELEUCHTUNG=3335,
      BM_ANBRATPHASE=3336,
      BM_FORTBRATPHASE=3337,
      BM_AUFTAUEN=3338,
      BM_ABKUEHLEN_NEU=3339,
      BM_ENERGIESPARPHASE=3340,
      BM_WARMHALTEN=3350,
      BM_ENTKALKEN=3354,
      /// <summary>
      /// There is no member at 3841 (3840 + 1); the DG_ values go from 3840 straight to 3842, and
      /// DGC_ repeats the same offsets from 7936.
      /// </summary>
      DG_NO_DISPLAY=3840,
      DG_TEMP_HALTEN=3842,
      DG_WARTEN_AUF_START=3843,
      DG_AUFHEIZEN=3844,
      DG_ABKUEHLEN=3845,
      DG_VORGANG_BEENDET=3846,
      DG_WASSERMANGEL=3861,
      DG_WARMHALTEN=3862,
      DG_DAMPFREDUKTION=3863,
      DG_ENTKALKEN=3866,
      CVA_KEINE_PHASE=4352,
      CVA_ESPRESSO=4353,
      CVA_MILCH=4354,
      CVA_MILCHSCHAUM=4355,
      /// <summary>
      /// The CVA_ offsets inside 4352 go in steps of 8 (9, 17, 25, 33, 41, 49), and each step holds
      /// the three values +0, +1 and +2.
      /// </summary>
      CVA_ESPRESSO_AUSGABE_1=4361,
      CVA_MILCH_AUSGABE_1=4362,
      CVA_MILCHSCHAUM_AUSGABE_1=4363,
      CVA_ESPRESSO_VORBRUeHEN_1=4369,
      CVA_MILCH_VORBRUeHEN_1=4370,
      CVA_MILCHSCHAUMVORBRUeHEN_1=4371,
      CVA_ESPRESSO_MAHLEN_1=4377,
      CVA_MILCH_MAHLEN_1=4378,
      CVA_MILCHSCHAUM_MAHLEN_1=4379,
      CVA_ESPRESSOAUSGABE_2=4385,
      CVA_MILCHAUSGABE_2=4386,
      CVA_MILCHSCHAUMAUSGABE_2=4387,
      CVA_ESPRESSOVORBRUeHEN_2=4393,
      CVA_MILCHVORBRUeHEN_2=4394,
      CVA_MILCHSCHAUMVORBRUeHEN_2=4395,
      CVA_ESPRESSO_MAHLEN_2=4401,
      CVA_MILCH_MAHLEN_2=4402,
      CVA_MILCHSCHAUM_MAHLEN_2=4403,
      DGC_NO_DISPLAY=7936,
      DGC_TEMP_HALTEN=7938,
      DGC_WARTEN_AUF_START=7939,
      DGC_AUFHEIZEN=7940,
      DGC_ABKUEHLEN=7941,
      DGC_VORGANG_BEENDET=7942,
      DGC_WASSERMANGEL=7957,
      DGC_WARMHALTEN=7958,
      DGC_DAMPFREDUKTION=7959,
      DGC_ENTKALKEN=7962,
    };
    #endregion
    #region ENUM (ConvertedEnum0035)
    /// <summary>
    /// The values run from 1 to 38 without gaps, and there is no 0 member, so a default-initialised
    /// field holds an unnamed value.
    /// </summary>
    public enum ConvertedEnum0035
    {
      WaschautomatHaushalt=1,
      WaeschetrocknerHaushalt=2,
      WaschautomatSemi_Professional=3,
      WaeschetrocknerSemi_Professional=4,
      WaschautomatProfessional=5,
      WaeschetrocknerProfessional=6,
      GeschirrspuelerHaushalt=7,
      GeschirrspuelerSemi_Professional=8,
      GeschirrspuelerProfessional=9,
      HerdHaushalt=10,
      Herd_MikrowelleKombiHaushalt=11,
      BackofenHaushalt=12,
      Backofen_MikrowelleKombiHaushalt=13,
      Kochmulde_KochfeldHaushalt=14,
      DampfgarerHaushalt=15,
      MikrowelleHaushalt=16,
      KaffeevollautomatHaushalt=17,
      DunstabzugshaubenHaushalt=18,
      KuehlautomatHaushalt=19,
      GefrierschrankHaushalt=20,
      Kuehl_GefrierkombiHaushalt=21,
      GefriertruhenHaushalt=22,
      StaubsaugerHaushalt=23,
      Wasch_TrocknerHaushalt=24,
      GeschirrwaermerHaushalt=25,
      GetraenkebereiterHaushalt=26,
      Kochmulde_KochfeldInduktion=27,
      Kochmulde_KochfeldGas=28,
      KombinationKochmuldeHighLight_Induktion=29,
      KombinationKochmuldeHighLight_Gas=30,
      DampfgarerDGC=31,
      Weinlagerschrank=32,
      Weintemperierschrank=33,
      Weinlager__WeintemperierschrankKombi=34,
      KaltwasserSpender=35,
      Eiswuerfelbereiter=36,
      Eis_Crusher=37,
      KaltLagerFach_TCD_=38,
    };
    #endregion
    #region ENUM (ConvertedEnum0040)
    public enum ConvertedEnum0040
    {
      STANDBY=1,
      SWITCH_ON=2,
      SWITCH_OFF=3,
      LOCK=4,
      UNLOCK=5,
    };
    #endregion
    #region ENUM Door Action
    /// <summary>
    /// Open and _2OPEN share the value 2, so text output for 2 shows only one of these names. There
    /// is no 0 member.
    /// </summary>
    public enum DoorActionEnum
    {
      _1CLOSE=1,
      _2OPEN=2,
      Open=2,
    };
    #endregion
    #region ENUM Ein/Aus
    /// <summary>
    /// Each value has an upper-case and a mixed-case name, so Enum.Parse succeeds with either
    /// spelling for 0 and 1.
    /// </summary>
    public enum EinAusEnum
    {
      AUS=0,
      EIN=1,
      Aus=0,
      Ein=1,
    };
    #endregion
    #region ENUM Globale Fernbedienung
    public enum GlobaleFernbedienungEnum
    {
      AUS=0,
      /// <summary>
      /// EIN is 7, not 1, so casting 1 to this type gives an unnamed value and not EIN.
      /// </summary>
      EIN=7,
    };
    #endregion
    #region ENUM Ja/Nein
    public enum JaNeinEnum
    {
      /// <summary>
      /// JA and Ja are both 1. NEIN has no second spelling.
      /// </summary>
      NEIN=0,
      JA=1,
      Ja=1,
    };
    #endregion
    #region ENUM (SmartControl_GSD_ProgrammId)
    /// <summary>
    /// The values have gaps (6, 7, 13, 15 and others have no member), so a cast from a raw number
    /// has to be checked before it is treated as a named program.
    /// </summary>
    public enum SmartControl_GSD_ProgrammIdEnum
    {
      GSD_PROGRAMM_NICHT_VORHANDEN=0,
      GSD_PROGRAMM_INTENSIV_75=1,
      GSD_PROGRAMM_MASCHINENREINIGUNG=2,
      GSD_PROGRAMM_ECO=3,
      GSD_PROGRAMM_SCHNELL_40=4,
      GSD_PROGRAMM_NORMAL_55=5,
      GSD_PROGRAMM_SOLARSPAR=8,
      GSD_PROGRAMM_AUTOMATIC=9,
      GSD_PROGRAMM_FEIN=10,
      GSD_PROGRAMM_EXTRA_LEISE=11,
      GSD_PROGRAMM_HYGIENE=12,
      GSD_PROGRAMM_PASTA_PAELLA=14,
      GSD_PROGRAMM_OHNE_OBERKORB_65=17,
      GSD_PROGRAMM_BIERGLAESER_WARM=19,
      GSD_PROGRAMM_ECO_AUS=22,
      GSD_PROGRAMM_NORMAL_USA=23,
      GSD_PROGRAMM_RINSE_AND_HOLD=24,
      GSD_PROGRAMM_GRATES_AND_FILTERS=25,
      GSD_RD_PROGRAMM_INTENSIV_75=26,
      GSD_RD_PROGRAMM_MASCHINENREINIGUNG=27,
      GSD_RD_PROGRAMM_ECO=28,
      GSD_RD_PROGRAMM_EXPRESS=29,
      GSD_RD_PROGRAMM_NORMAL_55=30,
      GSD_RD_PROGRAMM_AUTOMATIC_EU1=31,
      GSD_RD_PROGRAMM_AUTOMATIC_EU2=32,
      GSD_RD_PROGRAMM_AUTOMATIC_EU3=33,
      GSD_RD_PROGRAMM_SOLARSPAR=34,
      GSD_RD_PROGRAMM_FEIN=35,
      GSD_RD_PROGRAMM_EXTRALEISE=36,
      GSD_RD_PROGRAMM_HYGIENE=37,
      GSD_RD_PROGRAMM_QUICKPOWERWASH=38,
      GSD_RD_PROGRAMM_PASTA_PAELLA=39,
      GSD_RD_PROGRAMM_OHNE_OBERKORB_65=42,
      GSD_RD_PROGRAMM_BIERGLAESER_WARM=44,
      GSD_RD_PROGRAMM_QUICKINTENSEWASH=46,
      GSD_RD_PROGRAMM_ECO_AUS=47,
      GSD_RD_PROGRAMM_NORMAL_USA=48,
      GSD_RD_PROGRAMM_RINSE_AND_HOLD=49,
      GSD_RD_PROGRAMM_GRATES_AND_FILTERS=50,
      GSD_PL_PROGRAMM_KURZ=51,
      GSD_PL_PROGRAMM_UNIVERSAL=52,
      GSD_PL_PROGRAMM_INTENSIV=53,
      GSD_PL_PROGRAMM_GLAESER=54,
      GSD_PL_PROGRAMM_HYGIENE=55,
      GSD_PL_PROGRAMM_ECO_EUROPA=56,
      GSD_PL_PROGRAMM_KUNSTSTOFFE=57,
      GSD_PL_PROGRAMM_KALT_VORSPUELEN=61,
      GSD_PL_PROGRAMM_ECO_AUSTRALIEN=62,
      GSD_PL_PROGRAMM_ECO_USA_CDN=63,
      GSD_PL_PROGRAMM_ECO_RESERVE=64,
      GSD_PL_PROGRAMM_ENTLUEFTEN=70,
      GSD_PL_PROGRAMM_21=71,
      GSD_PL_PROGRAMM_22=72,
      GSD_PL_PROGRAMM_23=73,
      GSD_PL_PROGRAMM_24=74,
      GSD_PL_PROGRAMM_25=75,
      /// <summary>
      /// Wert_0 shares 0 with GSD_PROGRAMM_NICHT_VORHANDEN and is the second name for the default
      /// value.
      /// </summary>
      Wert_0=0,
    };
    #endregion
    #region ENUM (SmartControl_GSD_STVW_Typ)
    public enum SmartControl_GSD_STVW_Typ
    {
      Startum=1,
      Endeum=2,
      EcoStart=3,
      SmartStart=4,
      /// <summary>
      /// These three names share values with the first four: value 1 is also Startum, value 3 is
      /// also EcoStart and value 4 is also SmartStart. Parsing any of these names gives exactly
      /// those numbers.
      /// </summary>
      AusStVTypEntfernenWert_1=1,
      Smart_Start_TrocknenWert_3=3,
      Eco_Start_TrocknenWert_4=4,
    };
    #endregion
    #region ENUM (SmartControl_GSD_Symbol)
    public enum SmartControl_GSD_SymbolEnum
    {
      kein_Symbol=0,
      Glascare=1,
      Glaspflege=2,
    };
    #endregion
    #region ENUM (SmartControl_GSD_Temperatur)
    /// <summary>
    /// Two sets of names cover the same range 0 to 14, so every value in that range has two names.
    /// Values above 14 have none.
    /// </summary>
    public enum SmartControl_GSD_TemperaturEnum
    {
      keine_Temp=0,
      _30_Grad=1,
      _35_Grad=2,
      _40_Grad=3,
      _45_Grad=4,
      _50_Grad=5,
      _55_Grad=6,
      _60_Grad=7,
      _65_Grad=8,
      _70_Grad=9,
      _75_Grad=10,
      _80_Grad=11,
      _85_Grad=12,
      _90_Grad=13,
      _95_Grad=14,
      /// <summary>
      /// Each name in this second set equals the member with the same number above; for example
      /// FuenfzigGradCWert_5 and _50_Grad are both 5.
      /// </summary>
      KeineWert_0=0, 
      DreiysigGradCWert_1=1, 
      DreifuenfGradCWert_2=2, 
      VierzigGradCWert_3=3, 
      VierfuenfGradCWert_4=4, 
      FuenfzigGradCWert_5=5, 
      FuenfundfuenfzigGradCWert_6=6, 
      SechzigGradCWert_7=7, 
      SechsundsechzigGradWert_8=8, 
      SiebzigGradCWert_9=9, 
      FuenfundsiebzigGradCWert_10=10, 
      AchtzigGradCWert_11=11, 
      AchtundachtzigGradWert_12=12, 
      NeunzigGradCCWert_13=13, 
      NeunundneunzigGradCWert_14=14, 
    };
    #endregion
    #region ENUM (SmartControl_GSD_Version)
    /// <summary>
    /// All three names stand for 1, so the enum has a single value and no 0 member.
    /// </summary>
    public enum SmartControl_GSD_VersionEnum
    {
      Version1=1,
      Wert_1=1,
      Initial=1,
    };
    #endregion
    #region ENUM (Temperature)
    /// <summary>
    /// These are the two lowest values of a signed 16-bit range (-32768 is short.MinValue, and
    /// -32767 is one above it). The enum itself is int-based, so every other number cast to it is
    /// unnamed.
    /// </summary>
    public enum TemperatureEnum
    {
      NO_USE=-32768,
      NOT_ACTIVE=-32767,
    };
    #endregion
    #region ENUM (Version)
    public enum VersionEnum
    {
      Version1_BE_=1,
      Version2_BE_=2,
      Version3_BE_=3,
      Version4_BE_=4,
      Version69_BE_=69,
      /// <summary>
      /// Each _LE_ value is the matching _BE_ value plus 128; for example Version3_LE_ = 3 + 128 =
      /// 131.
      /// </summary>
      Version1_LE_=129,
      Version2_LE_=130,
      Version3_LE_=131,
      Version4_LE_=132,
      /// <summary>
      /// Initial is a second name for 1, which Version1_BE_ already has, so writing 1 out as text
      /// may show either name.
      /// </summary>
      Initial = 1, 
    };
    #endregion
    
	}
}
