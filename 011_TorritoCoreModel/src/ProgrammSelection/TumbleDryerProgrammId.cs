namespace Torrito.Core.Model.ProgrammSelection
{
    /// <summary>
    /// Tumble dryer programm ids
    /// </summary>
    public enum TumbleDryerProgrammId
    {
        /// <summary>
        /// Keine Programmwahl
        /// </summary>
        keinProgrammgewaehlt = 0,
        /// <summary>
        /// Gespraechsprogramm
        /// </summary>
        Automatik = 1,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Kochbunt = 2,
        /// <summary>
        /// Gespraechsprogramm
        /// </summary>
        Pflegeleicht = 3,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Wolle = 4,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Fein = 5,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        ZeitWarm = 6,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        ZeitKalt = 7,
        /// <summary>
        /// Gespraechsprogramm
        /// </summary>
        Express = 8,
        /// <summary>
        /// Gespraechsprogramm
        /// </summary>
        Baumwolle = 9,
        /// <summary>
        /// Gespraechsprogramm
        /// </summary>
        Schonglaetten = 10,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Hygiene = 11,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Impraegnieren = 12,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Jeans = 13,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Oberhemden = 14,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Sport = 15,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Outdoor = 16,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Seide = 17,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Frottier = 18,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Kopfkissen = 19,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        KopfkissenGross = 20,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        KopfkissenSensitiv = 21,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        KorbKochbunt = 22,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        KorbKochbuntSensitiv = 23,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Befeuchten = 24,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GuteNacht = 25,
        /// <summary>
        /// Gespraechsprogramm
        /// </summary>
        BaumwollePRO = 26,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Kochbunt40_Prozent = 27,
        /// <summary>
        /// Gespraechsprogramm
        /// </summary>
        Kochbunt25_Prozent = 28,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Pflegeleicht25_Prozent = 29,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        BettwareSynthetik = 30,
        /// <summary>
        /// Gespraechsprogramm
        /// </summary>
        BettwareDaunen = 31,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Microfaser = 32,
        /// <summary>
        /// Numbers 1 to 38 run in sequence; keep each number unique when adding, since a repeated
        /// value would alias an existing program.
        /// </summary>
        WetCareIntensive = 33,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        WetCareSensitive = 34,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        WetCareSeide= 35,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Großtextilien = 36,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Reaktivieren = 37,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Glaetten = 38,

        // Betreiberprogramme
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Betreiberprogramm1 = 6500,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Betreiberprogramm2 = 6501,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Betreiberprogramm3 = 6502,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Betreiberprogramm4 = 6503,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Betreiberprogramm5 = 6504,

        // Facotry Programs
        /// <summary>
        /// Werks-/Testprogram Trommellampentest
        /// </summary>
        Verbrauchertest = 0x8000,
        /// <summary>
        /// Werks-/Testprogram Bandende
        /// </summary>
        Bandende = 0x8001,
        /// <summary>
        /// Werks-/Testprogram EMV_Testprogramm
        /// </summary>
        EMV_Testprogramm = 0x8002,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        Multiartikel = 0xFFFC,

        #region After 6.6.0 DBR

        /// <summary>
        /// HyCom I - Programme
        /// </summary>
        GLOBAL_PRG_COTTONS_WHITE_HYGIENE = 39,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_MINIMUM_IRON_HYGIENE = 40,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_HOT_AIR_HYGIENE = 41,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_TABLE_CLOTHS = 42,
           
        // HyCom II - Programme
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_FRESHEN_UP = 43,

        // OperatorProgram
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_OPERATOR_PROGRAM_1 = 2001,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_OPERATOR_PROGRAM_2 = 2002,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_OPERATOR_PROGRAM_3 = 2003,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_OPERATOR_PROGRAM_4 = 2004,
        /// <summary>
        /// Behandlungsprogramm
        /// </summary>
        GLOBAL_PRG_OPERATOR_PROGRAM_5 = 2005,
        #endregion After 6.6.0 DBR
    }
}
