/*
 * Groups many integer codes as nested enums inside a class derived from BaseDopObject, so callers
 * write Enumerations.X and need no instance to use them. The class adds no fields or logic of its
 * own. Its two constructors only forward a byte buffer to the base class, with or without an
 * offset and length, together with a fixed true flag. Several enums give two names to one value,
 * several hold single-bit values that can be combined, and some have no member for 0. How a raw
 * integer maps back to a name therefore depends on which enum it is cast to.
 */
using Dop.Base;

namespace Dop.Dto.Dop.Dto.WM
{
    /// <summary>
    /// Holds no state beyond what BaseDopObject keeps. Every member declared here is a constructor
    /// or a nested enum, and the nested enums are types in their own right that work without an
    /// instance of this class.
    /// </summary>
    public class Enumerations : BaseDopObject
    {
        #region Constructors
        /// <summary>
        /// Passes databytes to the base constructor with the fixed flag true, starting at offset
        /// and spanning length bytes. Any check of offset and length against the array happens in
        /// the base class, not here.
        /// </summary>
        public Enumerations(byte[] databytes, int offset, int length)
            : base(databytes, true, offset, length)
        { }

        /// <summary>
        /// Calls the base overload that takes no offset or length, so the base class decides which
        /// part of databytes it covers.
        /// </summary>
        public Enumerations(byte[] databytes)
            : base(databytes, true)
        { }
        #endregion
        #region Enumerationen
        /// <summary>
        /// Two-state code. Any other integer cast to this type keeps its value but has no name, and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        public enum AktivInaktivEnum
        {
            inaktiv = 0, 
            aktiv = 1, 
        }
        /// <summary>
        /// Values 0 to 6 run without gaps, then jump to 254 and 255 at the top of the byte range. A
        /// check such as value &lt;= Mangelfeucht therefore leaves out WT_Glaetten and Keine.
        /// </summary>
        public enum AppDataProgrammwahlRestfeuchtestufeEnum
        {
            Extratrocken = 0, 
            SchranktrockenPlus = 1, 
            Schranktrocken = 2, 
            Leichttrocken = 3, 
            Buegelfeucht1 = 4, 
            Buegelfeucht2 = 5, 
            Mangelfeucht = 6, 
            WT_Glaetten = 254, 
            Keine = 255, 
        }
        /// <summary>
        /// Members 1 to 15 form one run and 144 to 146 (0x90 to 0x92) form a second.
        /// ungueltigerHauptzustand is listed last but still holds 0, because explicit values ignore
        /// declaration order, so default(ConvertedEnum0025) is that member.
        /// </summary>
        public enum ConvertedEnum0025
        {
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
            DEFAULT = 144, 
            LOCKED = 145, 
            SUPERCOOLING_SUPERFREEZING = 146, 
            ungueltigerHauptzustand = 0, 
        }
        /// <summary>
        /// Has a single member at 0, so any nonzero value cast to this type has no name.
        /// default(ConvertedEnum0029) equals ungueltigerHauptzustand.
        /// </summary>
        public enum ConvertedEnum0029
        {
            ungueltigerHauptzustand = 0, 
        }
        /// <summary>
        /// Four consecutive codes from 0 to 3. The zero member is also what a field of this type
        /// holds before it is assigned.
        /// </summary>
        public enum ConvertedEnum0030
        {
            normaleBetriebsart = 0, 
            EigenesProgramm = 1, 
            Automatikprogramm = 2, 
            Pflege__Reinigungsprogramm = 3, 
        }
        /// <summary>
        /// Each value splits into a high byte shared by all members with the same prefix and a low
        /// byte that counts within that prefix. For example, WA_WASCHEN = 260 = 0x0104 gives high
        /// byte 1 and low byte 4, and DGC_AUFHEIZEN = 7940 = 0x1F04 gives 31 and 4. The high bytes
        /// 1, 2, 7, 12, 13, 15 and 31 equal values of ConvertedEnum0035, though nothing in this
        /// class converts between the two.
        /// </summary>
        public enum ConvertedEnum0031
        {
            /// <summary>
            /// Has high byte 0, so it belongs to no prefix group.
            /// </summary>
            PROGRAMMPHASE_NO_USE = 0, 
            /// <summary>
            /// In the WA, TR and GSA groups, low byte 0 is the KEIN_PROGRAMMABLAUF member, as in
            /// 256 = 0x0100. The BO, BM, DG and DGC groups put other members at low byte 0.
            /// </summary>
            WA_KEIN_PROGRAMMABLAUF = 256, 
            WA_VORWASCHEN = 257, 
            WA_EINWEICHEN = 258, 
            WA_VORSPUELEN = 259, 
            WA_WASCHEN = 260, 
            WA_SPUELEN = 261, 
            WA_SPUELSTOP = 262, 
            WA_REINIGEN = 263, 
            WA_ABKUEHLEN = 264, 
            WA_PUMPEN = 265, 
            WA_SCHLEUDERN = 266, 
            WA_KNITTERSCHUTZ_ENDE = 267, 
            WA_ENDE = 268, 
            WA_ENTLUEFTEN = 269, 
            /// <summary>
            /// TR group starts at 512 = 0x0200 and has low bytes 0 to 22 without gaps, so
            /// TR_TROCKNEN_GLAETTEN = 534 = 0x0216.
            /// </summary>
            TR_KEIN_PROGRAMMABLAUF = 512, 
            TR_PROGRAMMSTART = 513, 
            TR_TROCKNEN = 514, 
            TR_TROCKNEN_MANGELFEUCHT = 515, 
            TR_TROCKNEN_BUEGELFEUCHT2 = 516, 
            TR_TROCKNEN_SCHRANKTROCKEN = 517, 
            TR_TROCKNEN_SCHRANKTROCKEN_PLUS = 518, 
            TR_ABKUEHLEN = 519, 
            TR_TROCKNEN_BUEGELFEUCHT1 = 520, 
            TR_KNITTERSCHUTZ_ENDE = 521, 
            TR_ENDE = 522, 
            TR_TROCKNEN_EXTRATROCKEN = 523, 
            TR_TROCKNEN_BUEGELFEUCHT_OHNE_TROPFEN = 524, 
            TR_TROCKNEN_HYGIENETROCKNEN = 525, 
            TR_TROCKNEN_ANFEUCHTEN = 526, 
            TR_TROCKNEN_THERMOSCHLEUDERN = 527, 
            TR_TROCKNEN_LUEFTEN = 528, 
            TR_TROCKNEN_LUEFTEN_WARM = 529, 
            TR_TROCKNEN_DAMPFGLAETTEN = 530, 
            TR_TROCKNEN_KOMFORTKUEHLEN = 531, 
            TR_TROCKNEN_FLUESENAUSSPUELEN = 532, 
            TR_TROCKNEN_SPUELEN = 533, 
            TR_TROCKNEN_GLAETTEN = 534, 
            /// <summary>
            /// GSA group starts at 1792 = 0x0700 and has low bytes 0 to 9 without gaps.
            /// </summary>
            GSA_KEIN_PROGRAMMABLAUF = 1792, 
            GSA_REGENERIEREN = 1793, 
            GSA_VORSPUELEN = 1794, 
            GSA_REINIGEN = 1795, 
            GSA_SPUELEN = 1796, 
            GSA_ZWISCHENSPUELEN = 1797, 
            GSA_KLARSPUELEN = 1798, 
            GSA_TROCKNEN = 1799, 
            GSA_ENDE = 1800, 
            GSA_VORSPUELEN_2 = 1801, 
            /// <summary>
            /// BO group starts at 3072 = 0x0C00 and has gaps. Its low bytes run 0 to 12, then jump
            /// to 22 (3094) and 26 (3098).
            /// </summary>
            BO_ABKUEHLEN = 3072, 
            BO_AUFHEIZEN = 3073, 
            BO_TEMP_HALTEN = 3074, 
            BO_TUER_AUF = 3075, 
            BO_PYROLYSE = 3076, 
            BO_MIKROWELLE = 3077, 
            BO_VORGANG_BEENDET = 3078, 
            BO_BELEUCHTUNG = 3079, 
            BO_ANBRATPHASE = 3080, 
            BO_FORTBRATPHASE = 3081, 
            BO_AUFTAUEN = 3082, 
            BO_ABKUEHLEN_NEU = 3083, 
            BO_ENERGIESPARPHASE = 3084, 
            BO_WARMHALTEN = 3094, 
            BO_ENTKALKEN = 3098, 
            /// <summary>
            /// BM group starts at 3328 = 0x0D00 and repeats the BO low bytes one for one. A BM
            /// value minus 256 gives the BO member with the same suffix, e.g. BM_WARMHALTEN 3350 -
            /// 256 = 3094 = BO_WARMHALTEN.
            /// </summary>
            BM_ABKUEHLEN = 3328, 
            BM_AUFHEIZEN = 3329, 
            BM_TEMP_HALTEN = 3330, 
            BM_TUER_AUF = 3331, 
            BM_PYROLYSE = 3332, 
            BM_MIKROWELLE = 3333, 
            BM_VORGANG_BEENDET = 3334, 
            BM_BELEUCHTUNG = 3335, 
            BM_ANBRATPHASE = 3336, 
            BM_FORTBRATPHASE = 3337, 
            BM_AUFTAUEN = 3338, 
            BM_ABKUEHLEN_NEU = 3339, 
            BM_ENERGIESPARPHASE = 3340, 
            BM_WARMHALTEN = 3350, 
            BM_ENTKALKEN = 3354, 
            /// <summary>
            /// DG group starts at 3840 = 0x0F00. Its low bytes are 0, 2 to 6, 21 to 23 and 26, so 1
            /// and 7 to 20 have no name.
            /// </summary>
            DG_NO_DISPLAY = 3840, 
            DG_TEMP_HALTEN = 3842, 
            DG_WARTEN_AUF_START = 3843, 
            DG_AUFHEIZEN = 3844, 
            DG_ABKUEHLEN = 3845, 
            DG_VORGANG_BEENDET = 3846, 
            DG_WASSERMANGEL = 3861, 
            DG_WARMHALTEN = 3862, 
            DG_DAMPFREDUKTION = 3863, 
            DG_ENTKALKEN = 3866, 
            /// <summary>
            /// DGC group starts at 7936 = 0x1F00 and uses the same low bytes as DG. Each DGC value
            /// equals the DG value plus 4096 (0x1000), e.g. 3844 + 4096 = 7940.
            /// </summary>
            DGC_NO_DISPLAY = 7936, 
            DGC_TEMP_HALTEN = 7938, 
            DGC_WARTEN_AUF_START = 7939, 
            DGC_AUFHEIZEN = 7940, 
            DGC_ABKUEHLEN = 7941, 
            DGC_VORGANG_BEENDET = 7942, 
            DGC_WASSERMANGEL = 7957, 
            DGC_WARMHALTEN = 7958, 
            DGC_DAMPFREDUKTION = 7959, 
            DGC_ENTKALKEN = 7962, 
        }
        /// <summary>
        /// Runs from 1 to 38 without gaps and has no member for 0. default(ConvertedEnum0035) and
        /// any unset field are therefore unnamed, and ToString on them returns "0".
        /// </summary>
        public enum ConvertedEnum0035
        {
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
        /// <summary>
        /// Three codes from 1 to 3 with no zero member, so the default value of this type matches
        /// none of Start, Stop or Pause.
        /// </summary>
        public enum ConvertedEnum0038
        {
            Start = 1, 
            Stop = 2, 
            Pause = 3, 
        }
        /// <summary>
        /// Each value has an upper-case and a mixed-case name, and Enum.Parse accepts both.
        /// Enum.ToString and Enum.GetName return only one of the two names for 0 or 1, and which
        /// one is not specified.
        /// </summary>
        public enum EinAusEnum
        {
            AUS = 0, 
            EIN = 1, 
            Aus = 0, 
            Ein = 1, 
        }
        /// <summary>
        /// EIN is 7, not 1. A value of 1 cast to this type has no name, and a test such as value ==
        /// EIN is false for it.
        /// </summary>
        public enum GlobaleFernbedienungEnum
        {
            AUS = 0, 
            EIN = 7, 
        }
        /// <summary>
        /// Plain 0/1 pair with one name per value, unlike EinAusEnum.
        /// </summary>
        public enum JaNeinEnum
        {
            NEIN = 0, 
            JA = 1, 
        }
        /// <summary>
        /// The _BE_ names use the plain number, and the _LE_ names add 128 (bit 7), e.g.
        /// Version3_LE_ = 131 = 128 + 3. Masking with 0x7F gives 3 for both Version3 members, and
        /// bit 7 tells them apart. 69 has no _LE_ counterpart here.
        /// </summary>
        public enum VersionEnum
        {
            Version1_BE_ = 1, 
            Version2_BE_ = 2, 
            Version3_BE_ = 3, 
            Version4_BE_ = 4, 
            Version69_BE_ = 69, 
            Version1_LE_ = 129, 
            Version3_LE_ = 131, 
            Version4_LE_ = 132, 
        }
        /// <summary>
        /// Holds two codings side by side: the _2 names take 1 to 4, and the others take 24, 25,
        /// 50, 75 and 100. The two sets do not overlap, so whether a raw value is below 24 shows
        /// which set it belongs to.
        /// </summary>
        public enum WA_BeladungsanzeigeEnum
        {
            LT25_2 = 1, 
            _25_50_2 = 2, 
            _50_75_2 = 3, 
            _75_100_2 = 4, 
            LT25 = 24, 
            _25_50 = 25, 
            _50_75 = 50, 
            _75_100 = 75, 
            Ueberladen = 100, 
        }
        /// <summary>
        /// Every value equals the number in its name, e.g. D1200 = _1200U_min = 1200. Each value
        /// has two names (Keine and KeineDrehzahl share 0), so ToString may return either one.
        /// Named values step by 100 from 400 to 2000, so a value such as 1250 has no name.
        /// </summary>
        public enum WA_DrehzahlEnum
        {
            KeineDrehzahl = 0, 
            _400U_min = 400, 
            _500U_min = 500, 
            _600U_min = 600, 
            _700U_min = 700, 
            _800U_min = 800, 
            _900U_min = 900, 
            _1000U_min = 1000, 
            _1100U_min = 1100, 
            _1200U_min = 1200, 
            _1300U_min = 1300, 
            _1400U_min = 1400, 
            _1500U_min = 1500, 
            _1600U_min = 1600, 
            _1700U_min = 1700, 
            _1800U_min = 1800, 
            _1900U_min = 1900, 
            _2000U_min = 2000, 
            Keine = 0, 
            D400 = 400, 
            D500 = 500, 
            D600 = 600, 
            D700 = 700, 
            D800 = 800, 
            D900 = 900, 
            D1000 = 1000, 
            D1100 = 1100, 
            D1200 = 1200, 
            D1300 = 1300, 
            D1400 = 1400, 
            D1500 = 1500, 
            D1600 = 1600, 
            D1700 = 1700, 
            D1800 = 1800, 
            D1900 = 1900, 
            D2000 = 2000, 
        }
        /// <summary>
        /// Favorites run from 1 to 10 and Keiner is 255, with no zero member. An unset field reads
        /// as 0, which matches neither a favorite nor Keiner.
        /// </summary>
        public enum WA_FavoritenEnum
        {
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
            Keiner = 255, 
        }
        /// <summary>
        /// keine_Kapseldosierung and Keine are two names for 0, and the other three codes run from
        /// 1 to 3.
        /// </summary>
        public enum WA_KapseldosierungEnum
        {
            keine_Kapseldosierung = 0, 
            Waschmittel = 1, 
            Pflegemittel = 2, 
            Additiv = 3, 
            Keine = 0, 
        }
        /// <summary>
        /// Single-bit values that can be combined, e.g. Unterstuetzt | Sichtbar | Lesbar = 8 + 4 +
        /// 2 = 14. The type has no [Flags] attribute, so ToString of 14 prints the number, not the
        /// names. Gelesen shares 2 with Lesbar, Geschrieben shares 1 with Schreibbar, and no member
        /// holds 0.
        /// </summary>
        public enum WA_MaskeUnterstuetztEnum
        {
            Unterstuetzt = 8, 
            Sichtbar = 4, 
            Lesbar = 2, 
            Schreibbar = 1, 
            Gelesen = 2, 
            Geschrieben = 1, 
        }
        /// <summary>
        /// Codes 1 to 6 have one name each, while 0 has two names, kein_Mastercare and Ohne.
        /// </summary>
        public enum WA_MastercareEnum
        {
            kein_Mastercare = 0, 
            ExtraSchonend_Gentle_ = 1, 
            ExtraLeise_Silent_ = 2, 
            AllergoWash_Health_ = 3, 
            Intensiv_Quick_ = 4, 
            ECO_Eco_ = 5, 
            kurz_X_ = 6, 
            Ohne = 0, 
        }
        /// <summary>
        /// Four consecutive codes from 0 to 3, with keine_Anzeige at 0.
        /// </summary>
        public enum WA_MaxBeladungAnzeigeTypEnum
        {
            keine_Anzeige = 0, 
            STUECK = 1, 
            PAAR = 2, 
            GRAMM = 3, 
        }
        /// <summary>
        /// Each member other than Keiner (0) is one bit, from bit 0 (Badebekleidung = 1) up to bit
        /// 18 (Unterwaesche = 262144), so several can be set at once: Jeans | Socken = 256 + 16384
        /// = 16640. Values from Stoffhosen (65536) upward need more than 16 bits. Without a [Flags]
        /// attribute, such a combination has no name of its own.
        /// </summary>
        public enum WA_MultiartikelEnum
        {
            Keiner = 0, 
            Badebekleidung = 1, 
            Bademantel = 2, 
            Bettwaesche = 4, 
            BH = 8, 
            Blusen = 16, 
            Fleecejacken = 32, 
            Gardinen = 64, 
            Handtuecher = 128, 
            Jeans = 256, 
            Oberhemden = 512, 
            Outdoor = 1024, 
            Pullover = 2048, 
            Schlafanzug = 4096, 
            T_Shirts = 8192, 
            Socken = 16384, 
            Sportwaesche = 32768, 
            Stoffhosen = 65536, 
            Tischwaesche = 131072, 
            Unterwaesche = 262144, 
        }
        /// <summary>
        /// Ok = 0 means no bit is set. The other members are bits 0 to 11 and bit 30 (1073741824 =
        /// 1 &lt;&lt; 30), so one result can report several at once, e.g. Drehzahl_angepasst |
        /// Temperatur_angepasst = 1024 + 2048 = 3072. Test a member with (value &amp; member) != 0,
        /// because value == member is false once any other bit is also set.
        /// </summary>
        public enum WA_ParamResultEnum
        {
            Ok = 0, 
            Drehzahl_ungueltig = 1, 
            Temperatur_ungueltig = 2, 
            Verschmutzungsgrad_ungueltig = 4, 
            AutoDos1_ungueltig = 8, 
            AutoDos2_ungueltig = 16, 
            Kapseldosierung_ungueltig = 32, 
            Mastercare_ungueltig = 64, 
            Muliartikel_ungueltig = 128, 
            Extra_ungueltig = 256, 
            Fleck_ungueltig = 512, 
            Drehzahl_angepasst = 1024, 
            Temperatur_angepasst = 2048, 
            ParamFatalError = 1073741824, 
        }
        /// <summary>
        /// Named values cover 0 to 152 without gaps, plus WA_PROGRAMM_MULTIARTIKEL at 65532
        /// (0xFFFC), far outside that run. A range check such as value &lt;= 152 therefore leaves
        /// it out, and Enum.IsDefined is false for anything from 153 to 65531.
        /// </summary>
        public enum WA_ProgrammIdEnum
        {
            WA_PROGRAMM_NICHT_VORHANDEN = 0, 
            WA_PROGRAMM_KOCHWAESCHE = 1, 
            WA_PROGRAMM_BUNTWAESCHE = 2, 
            WA_PROGRAMM_PFLEGELEICHT = 3, 
            WA_PROGRAMM_FEINWAESCHE = 4, 
            WA_PROGRAMM_SYNTHETIK = 5, 
            WA_PROGRAMM_MISCHWAESCHE = 6, 
            WA_PROGRAMM_MINI = 7, 
            WA_PROGRAMM_WOLLE = 8, 
            WA_PROGRAMM_SEIDE = 9, 
            WA_PROGRAMM_THERMISCHEDESINFEKTION = 10, 
            WA_PROGRAMM_CHEMOTHERM_DESINFEKTION_10 = 11, 
            WA_PROGRAMM_MOPKURZ = 12, 
            WA_PROGRAMM_BOHNERPADS = 13, 
            WA_PROGRAMM_HYGIENE = 14, 
            WA_PROGRAMM_SLUICENORMAL = 15, 
            WA_PROGRAMM_SLUICETHERMO = 16, 
            WA_PROGRAMM_STAERKEN = 17, 
            WA_PROGRAMM_EXTRASPUELEN = 18, 
            WA_PROGRAMM_PUMPEN = 19, 
            WA_PROGRAMM_SCHLEUDERN = 20, 
            WA_PROGRAMM_PUMPENSCHLEUDERN = 21, 
            WA_PROGRAMM_GARDINEN = 22, 
            WA_PROGRAMM_BLUSEN_OBERHEMDEN = 23, 
            WA_PROGRAMM_JEANS = 24, 
            WA_PROGRAMM_ANORAKS = 25, 
            WA_PROGRAMM_HOSEN_ROECKE = 26, 
            WA_PROGRAMM_IMPRAEGNIEREN = 27, 
            WA_PROGRAMM_TURNSCHUHE = 28, 
            WA_PROGRAMM_SPORTWAESCHE = 29, 
            WA_PROGRAMM_WINDELN = 30, 
            WA_PROGRAMM_AUTOMATIC = 31, 
            WA_PROGRAMM_SCHLAFSAECKE = 32, 
            WA_PROGRAMM_TISCHWAESCHE = 33, 
            WA_PROGRAMM_KUECHENWAESCHE = 34, 
            WA_PROGRAMM_FROTTIER = 35, 
            WA_PROGRAMM_DECKEN = 36, 
            WA_PROGRAMM_OUTDOOR_JACKEN = 37, 
            WA_PROGRAMM_KURZPROGRAMM = 38, 
            WA_PROGRAMM_KOPFKISSEN = 39, 
            WA_PROGRAMM_SONDERPROGRAMM_1 = 40, 
            WA_PROGRAMM_SONDERPROGRAMM_2 = 41, 
            WA_PROGRAMM_SONDERPROGRAMM_3 = 42, 
            WA_PROGRAMM_INTENSIV_WASCHEN = 43, 
            WA_PROGRAMM_HANDTUECHER = 44, 
            WA_PROGRAMM_LUEFTEN_KALT = 45, 
            WA_PROGRAMM_LUEFTEN_WARM = 46, 
            WA_PROGRAMM_GLAETTEN = 47, 
            WA_PROGRAMM_FLUSEN_AUSSPUELEN = 48, 
            WA_PROGRAMM_EXPRESS = 49, 
            WA_PROGRAMM_DUNKLE_WAESCHE = 50, 
            WA_PROGRAMM_BAUMWOLLE = 51, 
            WA_PROGRAMM_EXTRASPUELEN_STAERKEN = 52, 
            WA_PROGRAMM_NEUE_TEXTILIEN = 53, 
            WA_PROGRAMM_CHEMOTHERM_DESINFEKTION_20 = 54, 
            WA_PROGRAMM_EINWEICHEN = 55, 
            WA_PROGRAMM_EXTRA_WEISS = 56, 
            WA_PROGRAMM_FLECKEN = 57, 
            WA_PROGRAMM_CASUAL = 58, 
            WA_PROGRAMM_ZEITTROCKNEN = 59, 
            WA_PROGRAMM_CHEMOTHERM_DESINFEKTION_30 = 60, 
            WA_PROGRAMM_BETTWAESCHE = 61, 
            WA_PROGRAMM_MEHLVERSCHMUTZUNG = 62, 
            WA_PROGRAMM_MEHLVERSCHM_INTENSIV = 63, 
            WA_PROGRAMM_FETTVERSCHMUTZUNG = 64, 
            WA_PROGRAMM_FETTVERSCHM_INTENSIV = 65, 
            WA_PROGRAMM_HANDTUECHER_INTENSIV = 66, 
            WA_PROGRAMM_UMHAENGE = 67, 
            WA_PROGRAMM_MRSA_PLUS = 68, 
            WA_PROGRAMM_BAUMWOLLE_HYGIENE = 69, 
            WA_PROGRAMM_PFLEGELEICHT_HYGIENE = 70, 
            WA_PROGRAMM_GARTENSTUHLAUFLAGEN = 71, 
            WA_PROGRAMM_TIERDECKEN = 72, 
            WA_PROGRAMM_ANZUEGE = 73, 
            WA_PROGRAMM_OBERBEKLEIDUNG = 74, 
            WA_PROGRAMM_DAMPFGLAETTEN = 75, 
            WA_PROGRAMM_AUFFRISCHEN = 76, 
            WA_PROGRAMM_SPORTSCHUHE = 77, 
            WA_PROGRAMM_KUSCHELTIERE = 78, 
            WA_PROGRAMM_STANDARD = 79, 
            WA_PROGRAMM_STANDARD_PLUS = 80, 
            WA_PROGRAMM_THERM_DES_75_GRAD_10_MIN = 81, 
            WA_PROGRAMM_CHEMOTH_DES_40_GRAD_20_MIN = 82, 
            WA_PROGRAMM_CHEMOTH_DES_71_GRAD_25_MIN = 83, 
            WA_PROGRAMM_DES_HYGIENE_40_GRAD_20_MIN = 84, 
            WA_PROGRAMM_DES_HYGIENE_60_GRAD_20_MIN = 85, 
            WA_PROGRAMM_DES_HYGIENE_70_GRAD_10_MIN = 86, 
            WA_PROGRAMM_DES_HYGIENE_85_GRAD_15_MIN = 87, 
            WA_PROGRAMM_TUECHER = 88, 
            WA_PROGRAMM_INTENSIV = 89, 
            WA_PROGRAMM_MOPP_NEU = 90, 
            WA_PROGRAMM_MASCHINE_REINIGEN = 91, 
            WA_PROGRAMM_INTENSIV_PLUS = 92, 
            WA_PROGRAMM_SPORTBEKLEIDUNG_INDOOR = 93, 
            WA_PROGRAMM_SPORTBEKLEIDUNG_OUTDOOR = 94, 
            WA_PROGRAMM_FEDERBETTEN = 95, 
            WA_PROGRAMM_SYNTHETIKBETTEN = 96, 
            WA_PROGRAMM_NATURHAARBETTEN = 97, 
            WA_PROGRAMM_FAEKALWAESCHE = 98, 
            WA_PROGRAMM_ARBEITSKLEIDUNG = 99, 
            WA_PROGRAMM_ARBEITSKLEIDUNG_PLUS = 100, 
            WA_PROGRAMM_WISCHBEZUEGE = 101, 
            WA_PROGRAMM_WISCHBEZUEGE_TH_10MIN = 102, 
            WA_PROGRAMM_WISCHBEZUEGE_TH_20MIN = 103, 
            WA_PROGRAMM_WISCHBEZUEGE_TH_30MIN = 104, 
            WA_PROGRAMM_WISCHBEZUEGE_CH_15MIN = 105, 
            WA_PROGRAMM_TUECHER_AUSRUESTEN = 106, 
            WA_PROGRAMM_TUECHER_WASCHEN_AUSRUESTEN = 107, 
            WA_PROGRAMM_FETTTUECHER = 108, 
            WA_PROGRAMM_ATEMSCHUTZMASKE_10MIN = 109, 
            WA_PROGRAMM_ATEMSCHUTZMASKE_20MIN = 110, 
            WA_PROGRAMM_ATEMSCHUTZMASKE_30MIN = 111, 
            WA_PROGRAMM_SCHUTZKLEIDUNG_WASCHEN = 112, 
            WA_PROGRAMM_SCHUTZKLEIDUNG_WASCHEN_IMPRAEGNIEREN = 113, 
            WA_PROGRAMM_SCHUTZKLEIDUNG_IMPRAEGNIEREN = 114, 
            WA_PROGRAMM_WETCLEANING_SENSITIV = 115, 
            WA_PROGRAMM_WETCLEANING_SEIDE = 116, 
            WA_PROGRAMM_WETCLEANING_INTENSIV = 117, 
            WA_PROGRAMM_PFERDEDECKEN = 118, 
            WA_PROGRAMM_PFERDEDECKEN_WOLLE = 119, 
            WA_PROGRAMM_SONDERPROGRAMM_4 = 120, 
            WA_PROGRAMM_SONDERPROGRAMM_5 = 121, 
            WA_PROGRAMM_EXPRESS_20 = 122, 
            WA_PROGRAMM_DUNKLES_JEANS = 123, 
            WA_PROGRAMM_KIDS_MINI = 124, 
            WA_PROGRAMM_BABY_SENSITIVE = 125, 
            WA_PROGRAMM_BABY_MINI = 126, 
            WA_PROGRAMM_BABY_SENSITIVE_FROTTIER = 127, 
            WA_PROGRAMM_BADEMAENTEL = 128, 
            WA_PROGRAMM_DAUNEN = 129, 
            WA_PROGRAMM_SPIELSTEINE = 130, 
            WA_PROGRAMM_DESSOUS = 131, 
            WA_PROGRAMM_MOPP_AUSRUESTEN = 132, 
            WA_PROGRAMM_BAUMWOLLE_ECO = 133, 
            WA_PROGRAMM_BAUMWOLLE_ECO_PLUS = 134, 
            WA_PROGRAMM_PFLEGELEICHT_ECO = 135, 
            WA_PROGRAMM_HARTTEILE = 136, 
            WA_PROGRAMM_GARDINEN_FEIN = 137, 
            WA_PROGRAMM_MOPP_WASCHEN_AUSRUESTEN_4TROPFEN = 138, 
            WA_PROGRAMM_MOPP_WASCHEN_AUSRUESTEN_3TROPFEN = 139, 
            WA_PROGRAMM_MOPP_WASCHEN_AUSRUESTEN_2TROPFEN = 140, 
            WA_PROGRAMM_MOPP_WASCHEN_AUSRUESTEN_1TROPFEN = 141, 
            WA_PROGRAMM_MOPP_AUSRUESTEN_4TROPFEN = 142, 
            WA_PROGRAMM_MOPP_AUSRUESTEN_3TROPFEN = 143, 
            WA_PROGRAMM_MOPP_AUSRUESTEN_2TROPFEN = 144, 
            WA_PROGRAMM_MOPP_AUSRUESTEN_1TROPFEN = 145, 
            WA_PROGRAMM_QUICK_POWER_WASH = 146, 
            WA_PROGRAMM_WOLLE_SEIDE = 147, 
            WA_PROGRAMM_AUFFRISCHEN_TROCKEN = 148, 
            WA_PROGRAMM_FINISH_DAMPF = 149, 
            WA_PROGRAMM_QUICK_POWER_WA_WT = 150, 
            WA_PROGRAMM_EXPRESS_WA_WT = 151, 
            /// <summary>
            /// 65532 = 0xFFFC, the same value as Multiartikel in WA_ProgrammIdExternEnum.
            /// </summary>
            WA_PROGRAMM_MULTIARTIKEL = 65532, 
            // The code gives no value for illegaler_Wert; 152 is the next free number after the run 0 to 151.
            illegaler_Wert = 152, 
        }
        /// <summary>
        /// Uses the same set of numbers as WA_ProgrammIdEnum, 0 to 152 plus 65532, but with
        /// different names, so a direct cast between the two keeps the number. 152 is
        /// Erstinbetriebnahme here but illegaler_Wert there. Some names differ only by a trailing
        /// underscore, e.g. Mehlverschmutzung is 62 and Mehlverschmutzung_ is 63.
        /// </summary>
        public enum WA_ProgrammIdExternEnum
        {
            WA_PROGRAMM_NICHT_VORHANDEN = 0, 
            Baumwolle = 1, 
            Buntwaesche = 2, 
            Pflegeleicht = 3, 
            Feinwaesche = 4, 
            Synthetik = 5, 
            Mischwaesche = 6, 
            Mini = 7, 
            Wolle = 8, 
            Seide = 9, 
            ThermischeDesinfektion85C15min = 10, 
            ChemothermischeDesinfektion70C10min = 11, 
            MopKurz = 12, 
            BohnerPads = 13, 
            Hygiene = 14, 
            Sluice_Normal = 15, 
            Sluice_Thermolabile = 16, 
            Staerken = 17, 
            Extraspuelen = 18, 
            Pumpen = 19, 
            Schleudern = 20, 
            PumpenSchleudern = 21, 
            Gardinen = 22, 
            Blusen_Oberhemden = 23, 
            Jeans = 24, 
            Anoraks = 25, 
            Roecke = 26, 
            Impraegnieren = 27, 
            Turnschuhe = 28, 
            Sportwaesche = 29, 
            Windeln = 30, 
            Automatic = 31, 
            Schlafsaecke = 32, 
            Tischwaesche = 33, 
            Kuechenwaesche = 34, 
            Frottier = 35, 
            Decken = 36, 
            Outdoor_Jacken = 37, 
            Kurzprogramm = 38, 
            Kopfkissen = 39, 
            Sonderprogramm1 = 40, 
            Sonderprogramm2 = 41, 
            Sonderprogramm3 = 42, 
            IntensivWaschen = 43, 
            Handtuecher = 44, 
            LueftenKalt = 45, 
            LueftenWarm = 46, 
            Glaetten = 47, 
            Flusenausspuelen = 48, 
            Express = 49, 
            DunkleWaesche = 50, 
            /// <summary>
            /// Baumwolle2 is 51, a different value from Baumwolle at 1, so the two names do not
            /// compare equal.
            /// </summary>
            Baumwolle2 = 51, 
            ExtraspuelenStaerken = 52, 
            NeueTextilien = 53, 
            ChemothermischeDesinfektion60C20min = 54, 
            Einweichen = 55, 
            ExtraWeiss = 56, 
            Flecken = 57, 
            Casual = 58, 
            Zeittrocknen = 59, 
            ChemothermischeDesinfektion40C30min = 60, 
            Bettwaesche = 61, 
            Mehlverschmutzung = 62, 
            Mehlverschmutzung_ = 63, 
            Fettverschmutzung = 64, 
            Fettverschmutzung_ = 65, 
            Handtuecher_ = 66, 
            Umhaenge = 67, 
            MRSAplus = 68, 
            BaumwolleHygiene = 69, 
            PflegeleichtHygiene = 70, 
            Gartenstuhlauflagen = 71, 
            Tierdecken = 72, 
            Anzuege = 73, 
            Oberbekleidung = 74, 
            Dampfglaetten = 75, 
            Auffrischen = 76, 
            Sportschuhe = 77, 
            Kuscheltiere = 78, 
            Standard = 79, 
            Standardplus = 80, 
            ThermischeDesinfektion75C10min = 81, 
            ChemothermischeDesinfektion40C20min = 82, 
            ChemothermischeDesinfektion71C25min = 83, 
            DesinfektionHygiene40C20min = 84, 
            DesinfektionHygiene60C20min = 85, 
            DesinfektionHygiene70C10min = 86, 
            DesinfektionHygiene85C15min = 87, 
            Tuecher = 88, 
            Intensiv = 89, 
            Moppneu = 90, 
            Maschinereinigen = 91, 
            Intensivplus = 92, 
            SportbekleidungIndoor = 93, 
            SportbekleidungOutdoor = 94, 
            Federbetten = 95, 
            Synthetikbetten = 96, 
            Naturhaarbetten = 97, 
            Faekalwaesche = 98, 
            Arbeitskleidung = 99, 
            Arbeitskleidung_ = 100, 
            Mopp = 101, 
            MoppChTh10Min = 102, 
            MoppChTh20Min = 103, 
            MoppChTh30Min = 104, 
            MoppTh15Min = 105, 
            TuecherAusruesten = 106, 
            TuecherWaschenAusruesten = 107, 
            Fetttuecher = 108, 
            Atemschutzmaske10Min = 109, 
            Atemschutzmaske20Min = 110, 
            Atemschutzmaske30Min = 111, 
            SchutzkleidungWaschen = 112, 
            SchutzkleidungWaschenImpraegnieren = 113, 
            SchutzkleidungImpraegnieren = 114, 
            WetCleaningSensitiv = 115, 
            WetCleaningSeide = 116, 
            WetCleaningIntensiv = 117, 
            Pferdedecken = 118, 
            PferdedeckenWolle = 119, 
            Sonderprogramm4 = 120, 
            Sonderprogramm5 = 121, 
            Express20 = 122, 
            DunklesJeans = 123, 
            KidsMini = 124, 
            BabySensitive = 125, 
            BabyMini = 126, 
            BabySensitiveFrottier = 127, 
            Bademaentel = 128, 
            Daunen = 129, 
            Spielsteine = 130, 
            Dessous = 131, 
            Moppausruesten = 132, 
            BaumwolleEco = 133, 
            BaumwolleEcoPlus = 134, 
            PflegeleichtEco = 135, 
            Hartteile = 136, 
            GardinenFein = 137, 
            Moppwaschen_ausruesten_4T = 138, 
            Moppwaschen_ausruesten_3T = 139, 
            Moppwaschen_ausruesten_2T = 140, 
            Moppwaschen_ausruesten_1T = 141, 
            Moppausruesten_4Tropfen = 142, 
            Moppausruesten_3Tropfen = 143, 
            Moppausruesten_2Tropfen = 144, 
            Moppausruesten_1Tropfen = 145, 
            QuickPowerWash = 146, 
            Wolle_Seide = 147, 
            AuffrischenTrocknen = 148, 
            FinishDampf = 149, 
            QuickPowerWA_TR = 150, 
            ExpressWA_TR = 151, 
            Erstinbetriebnahme = 152, 
            Multiartikel = 65532, 
        }
        /// <summary>
        /// Four codes from 0 to 3, with kein at 0.
        /// </summary>
        public enum WA_ProgrammTypEnum
        {
            kein = 0, 
            Multiartikel = 1, 
            Favoritenprogramm = 2, 
            Waschassistent = 3, 
        }
        /// <summary>
        /// Every value equals the number in its name, and the _N_Grad names and the CN names are
        /// aliases of each other. The ECO members use 39 and 59, one below 40 and 60, so they
        /// remain values separate from _40_Grad and _60_Grad, not aliases of them. Kalt at 0 has
        /// only one name.
        /// </summary>
        public enum WA_TemperaturEnum
        {
            Kalt = 0, 
            _20_Grad = 20, 
            _25_Grad = 25, 
            _30_Grad = 30, 
            _35_Grad = 35, 
            ECO_40_39_Grad = 39, 
            _40_Grad = 40, 
            _45_Grad = 45, 
            _50_Grad = 50, 
            _55_Grad = 55, 
            ECO_60_59_Grad = 59, 
            _60_Grad = 60, 
            _65_Grad = 65, 
            _70_Grad = 70, 
            _75_Grad = 75, 
            _80_Grad = 80, 
            _85_Grad = 85, 
            _90_Grad = 90, 
            _95_Grad = 95, 
            C20 = 20, 
            C25 = 25, 
            C30 = 30, 
            C35 = 35, 
            C40 = 40, 
            C45 = 45, 
            C50 = 50, 
            C55 = 55, 
            C60 = 60, 
            C65 = 65, 
            C70 = 70, 
            C75 = 75, 
            C80 = 80, 
            C85 = 85, 
            C90 = 90, 
            C95 = 95, 
            ECO40 = 39, 
            ECO60 = 59, 
        }
        /// <summary>
        /// Values 3 to 11 have the same names and numbers as in WA_WaschmittelArtenEnum. Only 1 and
        /// 2 differ (Weißes and Buntes here, the Phase names there), so a cast between the two
        /// types keeps the number but renames those two.
        /// </summary>
        public enum WA_TwinDosAuswahlEnum
        {
            KeinWaschmittel = 0, 
            /// <summary>
            /// This name contains a non-ASCII letter, which C# identifiers allow. Enum.Parse needs
            /// that exact spelling unless case-insensitive parsing is requested, and even then the
            /// letter itself must match.
            /// </summary>
            Weißes = 1, 
            Buntes = 2, 
            TORRITOUltraWhite = 3, 
            TORRITOUltraColor = 4, 
            TORRITOWollwaschmittel = 5, 
            TORRITOWeichspueler = 6, 
            Universal = 7, 
            Color = 8, 
            Fein = 9, 
            Woll = 10, 
            Weichspueler = 11, 
        }
        /// <summary>
        /// 0/1 pair; any other integer cast to this type has no name.
        /// </summary>
        public enum WA_TwindosBehaelterGestecktEnum
        {
            nichtgesteckt = 0, 
            gesteckt = 1, 
        }
        /// <summary>
        /// Three levels from 1 to 3 above the zero member kein_Verschmutzungsgrad.
        /// </summary>
        public enum WA_VerschmutzungsgradEnum
        {
            kein_Verschmutzungsgrad = 0, 
            leicht_verschmutzt = 1, 
            normal_verschmutzt = 2, 
            stark_verschmutzt = 3, 
        }
        /// <summary>
        /// Version1 and Eins are two names for 1, and there is no zero member, so
        /// default(WA_VersionEnum) has no name.
        /// </summary>
        public enum WA_VersionEnum
        {
            Version1 = 1, 
            Eins = 1, 
        }
        /// <summary>
        /// KeinWaschmittel and Keine are both 0. Enum.Parse accepts either name, but ToString of 0
        /// returns only one of them.
        /// </summary>
        public enum WA_WaschmittelArtenEnum
        {
            KeinWaschmittel = 0, 
            TORRITOUltraPhase1 = 1, 
            TORRITOUltraPhase2 = 2, 
            TORRITOUltraWhite = 3, 
            TORRITOUltraColor = 4, 
            TORRITOWollwaschmittel = 5, 
            TORRITOWeichspueler = 6, 
            Universal = 7, 
            Color = 8, 
            Fein = 9, 
            Woll = 10, 
            Weichspueler = 11, 
            Keine = 0, 
        }
        #endregion
    }
}
