/*
 * Groups the enumerations used for washing-machine settings as types nested in
 * ProtocolWashingMachine, which adds no other members to BaseWashingMachine. Most of these enums
 * rely on implicit numbering from 0, so a member's numeric value is its position in the list.
 * DelayedStartModes and SpinningSpeed assign explicit values, and Temperature spells out
 * consecutive indexes.
 */
namespace Torrito.Core.Model.Devices
{
    public class ProtocolWashingMachine : BaseWashingMachine
    {
        /// <summary>
        /// Values run from 0 to 7 in declaration order. NoDetergent is 0, so a default-initialised
        /// field of this type reads as NoDetergent.
        /// </summary>
        public enum AutoDosingType
        {
            NoDetergent,
            TorritoUltraDuo1,
            TorritoUltraDuo2,
            Universal,
            Color,
            Mild,
            FineWool,
            CareDetergent
        }

        /// <summary>
        /// CareDetergent here is a separate member from AutoDosingType.CareDetergent. The two enums
        /// have no conversion between them, and their numbers differ: 2 here, 7 there.
        /// </summary>
        public enum CapType
        {
            NoCapsule,
            Detergent,
            CareDetergent,
            Additive
        }

        /// <summary>
        /// Each nonzero member is a distinct single bit (1, 2, 4, 8, 0x10, 0x20), so values can be
        /// tested with bitwise AND. The enum carries no Flags attribute, so ToString of a
        /// combination such as 3 prints the number rather than member names.
        /// </summary>
        public enum DelayedStartModes
        {
            OFF = 0,
            RELATIVE = 1,
            ABSOLUTE_START = 2,
            ABSOLUTE_END = 4,
            ABSOLUTE_SMARTSTART = 8,
            ABSOLUTE_ECOSTART = 0x10,
            RELATIVE_SMARTSTART = 0x20
        }

        public enum DetergentTypes
        {
            NO_DETERGENT,
            TORRITO_ULTRA_PHASE1,
            TORRITO_ULTRA_PHASE2,
            TORRITO_ULTRA_WHITE,
            TORRITO_ULTRA_COLOR,
            TORRITO_WOOL_DETERGENT,
            TORRITO_FABRICSOFTENER,
            UNIVERSAL,
            COLOR,
            DELICATES,
            WOOL,
            FABRICSOFTENER,
            COLORED,
            WHITE
        }

        /// <summary>
        /// MasterCareDefault, MasterCareMicro and MasterCareBearing are appended after SingleWash,
        /// so they take 20 to 22 rather than following the other MasterCare members at 0 to 5.
        /// Inserting a member anywhere before them shifts these values.
        /// </summary>
        public enum ExtraOption
        {
            MasterCareGentle,
            MasterCareQuiet,
            MasterCareAllergo,
            MasterCareIntensive,
            MasterCareEco,
            MasterCareShort,
            Intensive,
            Short,
            Eco,
            ExtraGentle,
            ExtraQuiet,
            AllergoWash,
            Soaking,
            Quick,
            RinseStop,
            PreWash,
            WaterPlus,
            ExtraRinsing,
            SteamSmoothing,
            SingleWash,
            MasterCareDefault,
            MasterCareMicro,
            MasterCareBearing
        }

        /// <summary>
        /// Gramm is 0, so a default-initialised value is Gramm, not None, which is 1.
        /// </summary>
        public enum LoadingUnit
        {
            Gramm,
            None,
            Piece,
            Pair
        }

        /// <summary>
        /// Numbering is implicit and starts at 0 with the first member. Names with a trailing
        /// underscore, such as Mehlverschmutzung_, are distinct members with their own numbers.
        /// Adding a member anywhere but the end changes the number of every member after it.
        /// </summary>
        public enum ProgrammIdExtern
        {
            WA_PROGRAMM_NICHT_VORHANDEN,
            Baumwolle,
            Buntwaesche,
            Pflegeleicht,
            Feinwaesche,
            Synthetik,
            Mischwaesche,
            Mini,
            Wolle,
            Seide,
            ThermischeDesinfektion85C15min,
            ChemothermischeDesinfektion70C10min,
            MopKurz,
            BohnerPads,
            Hygiene,
            Sluice_Normal,
            Sluice_Thermolabile,
            Staerken,
            Extraspuelen,
            Pumpen,
            Schleudern,
            PumpenSchleudern,
            Gardinen,
            Blusen_Oberhemden,
            Jeans,
            Anoraks,
            Roecke,
            Impraegnieren,
            Turnschuhe,
            Sportwaesche,
            Windeln,
            Automatic,
            Schlafsaecke,
            Tischwaesche,
            Kuechenwaesche,
            Frottier,
            Decken,
            Outdoor_Jacken,
            Kurzprogramm,
            Kopfkissen,
            Sonderprogramm1,
            Sonderprogramm2,
            Sonderprogramm3,
            IntensivWaschen,
            Handtuecher,
            LueftenKalt,
            LueftenWarm,
            Glaetten,
            Flusenausspuelen,
            Express,
            DunkleWaesche,
            Baumwolle2,
            ExtraspuelenStaerken,
            NeueTextilien,
            ChemothermischeDesinfektion60C20min,
            Einweichen,
            ExtraWeiss,
            Flecken,
            Casual,
            Zeittrocknen,
            ChemothermischeDesinfektion40C30min,
            Bettwaesche,
            Mehlverschmutzung,
            Mehlverschmutzung_,
            Fettverschmutzung,
            Fettverschmutzung_,
            Handtuecher_,
            Umhaenge,
            MRSAplus,
            BaumwolleHygiene,
            PflegeleichtHygiene,
            Gartenstuhlauflagen,
            Tierdecken,
            Anzuege,
            Oberbekleidung,
            Dampfglaetten,
            Auffrischen,
            Sportschuhe,
            Kuscheltiere,
            Standard,
            Standardplus,
            ThermischeDesinfektion75C10min,
            ChemothermischeDesinfektion40C20min,
            ChemothermischeDesinfektion71C25min,
            DesinfektionHygiene40C20min,
            DesinfektionHygiene60C20min,
            DesinfektionHygiene70C10min,
            DesinfektionHygiene85C15min,
            Tuecher,
            Intensiv,
            Moppneu,
            Maschinereinigen,
            Intensivplus,
            SportbekleidungIndoor,
            SportbekleidungOutdoor,
            Federbetten,
            Synthetikbetten,
            Naturhaarbetten,
            Faekalwaesche,
            Arbeitskleidung,
            Arbeitskleidung_,
            Mopp,
            MoppChTh10Min,
            MoppChTh20Min,
            MoppChTh30Min,
            MoppTh15Min,
            TuecherAusruesten,
            TuecherWaschenAusruesten,
            Fetttuecher,
            Atemschutzmaske10Min,
            Atemschutzmaske20Min,
            Atemschutzmaske30Min,
            SchutzkleidungWaschen,
            SchutzkleidungWaschenImpraegnieren,
            SchutzkleidungImpraegnieren,
            WetCleaningSensitiv,
            WetCleaningSeide,
            WetCleaningIntensiv,
            Pferdedecken,
            PferdedeckenWolle,
            Sonderprogramm4,
            Sonderprogramm5,
            Express20,
            DunklesJeans,
            KidsMini,
            BabySensitive,
            BabyMini,
            BabySensitiveFrottier,
            Bademaentel,
            Daunen,
            Spielsteine,
            Dessous,
            Moppausruesten,
            BaumwolleEco,
            BaumwolleEcoPlus,
            PflegeleichtEco,
            Hartteile,
            GardinenFein,
            Moppwaschen_ausruesten_4T,
            Moppwaschen_ausruesten_3T,
            Moppwaschen_ausruesten_2T,
            Moppwaschen_ausruesten_1T,
            Moppausruesten_4Tropfen,
            Moppausruesten_3Tropfen,
            Moppausruesten_2Tropfen,
            Moppausruesten_1Tropfen,
            QuickPowerWash,
            Wolle_Seide,
            AuffrischenTrocknen,
            FinishDampf,
            QuickPowerWA_TR,
            ExpressWA_TR,
            Erstinbetriebnahme,
            Multiartikel
        }

        /// <summary>
        /// Values rise from NoSoilingLevel 0 through LIGHT 1 and NORMAL 2 to HEAVY 3, so numeric
        /// comparison follows the order of the names.
        /// </summary>
        public enum SoilingDegree
        {
            NoSoilingLevel,
            LIGHT,
            NORMAL,
            HEAVY
        }

        /// <summary>
        /// The underlying value equals the speed number in the name; for example,
        /// (int)SpinningSpeed._1200U_MIN is 1200. An integer such as 1250 can still be cast to this
        /// type but matches no named member.
        /// </summary>
        public enum SpinningSpeed
        {
            NO_SPIN = 0,
            _400U_MIN = 400,
            _500U_MIN = 500,
            _600U_MIN = 600,
            _700U_MIN = 700,
            _800U_MIN = 800,
            _900U_MIN = 900,
            _1000U_MIN = 1000,
            _1100U_MIN = 1100,
            _1200U_MIN = 1200,
            _1300U_MIN = 1300,
            _1400U_MIN = 1400,
            _1500U_MIN = 1500,
            _1600U_MIN = 1600,
            _1700U_MIN = 1700,
            _1800U_MIN = 1800,
            _1900U_MIN = 1900,
            _2000U_MIN = 2000
        }

        public enum StainExtras
        {
            Blood,
            Cola,
            Egg,
            Fat,
            FruitVegetableJuice,
            Vegetable,
            Grass,
            Coffee,
            Cocoa,
            Ketchup,
            CollarSoiling,
            LipStick,
            Makeup,
            Mayonnaise,
            Fruit,
            OilGrease,
            Redwine,
            SandSoil,
            Chocolate,
            Sweat,
            Tea,
            Urine,
            Universal
        }

        /// <summary>
        /// Values are consecutive indexes, not degrees: (int)Temperature._40_DEG is 6 and _95_DEG
        /// is 18. The ECO members sit at 5 and 10 between their neighbours, so arithmetic on these
        /// values does not give temperatures.
        /// </summary>
        public enum Temperature
        {
            Cold = 0,
            _20_DEG = 1,
            _25_DEG = 2,
            _30_DEG = 3,
            _35_DEG = 4,
            ECO_40_39_DEG = 5,
            _40_DEG = 6,
            _45_DEG = 7,
            _50_DEG = 8,
            _55_DEG = 9,
            ECO_60_59_DEG = 10,
            _60_DEG = 11,
            _65_DEG = 12,
            _70_DEG = 13,
            _75_DEG = 14,
            _80_DEG = 15,
            _85_DEG = 16,
            _90_DEG = 17,
            _95_DEG = 18
        }

        public enum TemperatureInfo
        {
            Washing,
            ECOWash,
            ColdWash
        }
    }
}
