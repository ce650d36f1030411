/*
 * Declares int-based enums that give names to the numeric codes exchanged with the appliances.
 * They cover appliance, door, process and payment states, program and phase ids, setting ids, user
 * requests, and how a raw value is to be read. The file holds only types, so there is no call
 * order and no shared state. Callers convert between a received int and an enum by casting, and
 * nothing here checks the value. The same number often appears in several enums with unrelated
 * meanings, for example 12107. The enum type alone decides which meaning applies, so a code must
 * be cast to the enum for the field it came from. Every value in the file lies between 0 and
 * 32767, the largest signed 16-bit integer.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    // Holds the code lists in a namespace of their own, so callers reach them as
    // EnumDefinitions.GLOBAL_Enum... or import them with a using directive. Each enum is int-based, and its numeric values are what goes
    // over the wire, so changing a value breaks compatibility with the appliances. Casting a
    // received int to one of these enums never fails, even when the number has no named member, so
    // use Enum.IsDefined before treating a value as known.
    namespace EnumDefinitions
    {
        /// <summary>
        /// The values run from 0 to 11 with no gaps, so any received number outside that range has
        /// no name. An unset field or default(GLOBAL_EnumApplianceState) is 0, so it reads as
        /// GLOBAL_APPLIANCE_STATE_UNKNOWN rather than as OFF.
        /// </summary>
        public enum GLOBAL_EnumApplianceState : int
        {
            GLOBAL_APPLIANCE_STATE_UNKNOWN = 0,
            GLOBAL_APPLIANCE_STATE_OFF = 1,
            GLOBAL_APPLIANCE_STATE_SYNC = 2,
            GLOBAL_APPLIANCE_STATE_INIT = 3,
            GLOBAL_APPLIANCE_STATE_NORMAL = 4,
            GLOBAL_APPLIANCE_STATE_DEMO = 5,
            GLOBAL_APPLIANCE_STATE_SERVICE = 6,
            GLOBAL_APPLIANCE_STATE_ERROR = 7,
            GLOBAL_APPLIANCE_STATE_CHECK = 8,
            GLOBAL_APPLIANCE_STATE_STANDBY = 9,
            GLOBAL_APPLIANCE_STATE_SUPERVISOR = 10,
            GLOBAL_APPLIANCE_STATE_SHOWWINDOW = 11
        }

        /// <summary>
        /// There are only three codes. FULL is 2 here, while the descaling cartridge enum uses 4
        /// for its FULL. A raw number must therefore be compared with members of this enum and not
        /// with a same-named member of another enum.
        /// </summary>
        public enum GLOBAL_EnumBeanContainerState : int
        {
            GLOBAL_BEAN_CONTAINER_STATE_UNKNOWN = 0,
            GLOBAL_BEAN_CONTAINER_STATE_EMPTY = 1,
            GLOBAL_BEAN_CONTAINER_STATE_FULL = 2
        }

        /// <summary>
        /// OFF is 0, so a default or unset value means no continue type is chosen. The named values
        /// 1 to 7 are contiguous.
        /// </summary>
        public enum GLOBAL_EnumContinueCookingTypes : int
        {
            GLOBAL_CONTTYPE_OFF = 0,
            GLOBAL_CONTTYPE_BAKING = 1,
            GLOBAL_CONTTYPE_COOKING = 2,
            GLOBAL_CONTTYPE_STEWING = 3,
            GLOBAL_CONTTYPE_WARMING = 4,
            GLOBAL_CONTTYPE_RISING = 5,
            GLOBAL_CONTTYPE_DRYING = 6,
            GLOBAL_CONTTYPE_BROWNING = 7
        }

        /// <summary>
        /// The non-zero values are the ISO 4217 numeric currency codes for the named currencies,
        /// and UNKNOWN (0) is not an ISO code. The members are not declared in numeric order, and
        /// Enum.GetValues returns them sorted by value. After UNKNOWN it therefore yields
        /// AUSTRALIANDOLLAR (36) first and EURO (978) last, not in the order written here.
        /// </summary>
        public enum GLOBAL_EnumCurrencyCode : int
        {
            GLOBAL_CURRENCY_UNKNOWN = 0,
            /// <summary>
            /// The first named currency in the list has the highest code. Code that relies on
            /// declaration order, rather than on value or name, gets a different order from
            /// reflection.
            /// </summary>
            GLOBAL_CURRENCY_EURO = 978,
            GLOBAL_CURRENCY_BRITISHPOUND = 826,
            GLOBAL_CURRENCY_DANISHKRONE = 208,
            GLOBAL_CURRENCY_SWEDISHKRONA = 752,
            GLOBAL_CURRENCY_NORWEGIANKRONE = 578,
            GLOBAL_CURRENCY_SWISSFRANC = 756,
            GLOBAL_CURRENCY_USDOLLAR = 840,
            GLOBAL_CURRENCY_CANADIANDOLLAR = 124,
            GLOBAL_CURRENCY_AUSTRALIANDOLLAR = 36,
            GLOBAL_CURRENCY_NEWZEALANDDOLLAR = 554,
            GLOBAL_CURRENCY_JAPANESEYEN = 392,
            GLOBAL_CURRENCY_RUSSIANRUBLE = 643
        }

        /// <summary>
        /// The values run from 0 to 25 with no gaps, and NONE (0) is the default. Several members
        /// are named by a code followed by C rather than by a word. Enum.Parse is case-sensitive
        /// unless ignoreCase is passed, so the mixed-case GLOBAL_CAP_Booster only parses from that
        /// exact spelling.
        /// </summary>
        public enum GLOBAL_EnumDetectedCap : int
        {
            GLOBAL_CAP_NONE = 0,
            GLOBAL_CAP_BLACK_WASH = 1,
            GLOBAL_CAP_COOL_GRAY_2C = 2,
            GLOBAL_CAP_116C = 3,
            GLOBAL_CAP_DOWN_FILLED_ITEMS = 4,
            GLOBAL_CAP_144C = 5,
            GLOBAL_CAP_1505C = 6,
            GLOBAL_CAP_1915C = 7,
            GLOBAL_CAP_SILK_CARE = 8,
            GLOBAL_CAP_JEANS = 9,
            GLOBAL_CAP_SOFTENER_AQUA = 10,
            GLOBAL_CAP_SPORT = 11,
            GLOBAL_CAP_290C = 12,
            GLOBAL_CAP_Booster = 13,
            GLOBAL_CAP_3282C = 14,
            GLOBAL_CAP_3425C = 15,
            GLOBAL_CAP_OUTDOOR = 16,
            GLOBAL_CAP_SOFTENER_NATURE = 17,
            GLOBAL_CAP_432C = 18,
            GLOBAL_CAP_SOFTENER_COCOON = 19,
            GLOBAL_CAP_4645C = 20,
            GLOBAL_CAP_WOOL_CARE = 21,
            GLOBAL_CAP_4995C = 22,
            GLOBAL_CAP_644C = 23,
            GLOBAL_CAP_PROOFING = 24,
            GLOBAL_CAP_678C = 25
        }

        /// <summary>
        /// LOCKING and UNLOCKING are the in-between steps between the two rest states, 0 and 2. The
        /// numbers do not line up with GLOBAL_EnumDoorState. Casting GLOBAL_DOORLOCK_LOCKED (2)
        /// through int to the door state enum yields GLOBAL_DOOR_STATE_CLOSED (2), not LOCKED.
        /// </summary>
        public enum GLOBAL_EnumDoorLock : int
        {
            GLOBAL_DOORLOCK_UNLOCKED = 0,
            GLOBAL_DOORLOCK_LOCKING = 1,
            GLOBAL_DOORLOCK_LOCKED = 2,
            GLOBAL_DOORLOCK_UNLOCKING = 3
        }

        /// <summary>
        /// LOCKED is 3 here. A lock code from the door lock enum must be mapped member by member
        /// and not cast across, because 2 means CLOSED in this enum but LOCKED in the other.
        /// </summary>
        public enum GLOBAL_EnumDoorState : int
        {
            GLOBAL_DOOR_STATE_UNKNOWN = 0,
            GLOBAL_DOOR_STATE_OPEN = 1,
            GLOBAL_DOOR_STATE_CLOSED = 2,
            GLOBAL_DOOR_STATE_LOCKED = 3
        }

        /// <summary>
        /// The values are 0, 1, 2 and 4, with no member for 3. Enum.IsDefined returns false for 3,
        /// and ToString on a cast 3 gives the digit "3" rather than a name.
        /// </summary>
        public enum GLOBAL_EnumEcoFeedbackFilterState : int
        {
            GLOBAL_ECO_FEEDBACK_FILTER_STATE_OFF = 0,
            GLOBAL_ECO_FEEDBACK_FILTER_STATE_CLEAN = 1,
            GLOBAL_ECO_FEEDBACK_FILTER_STATE_LIGHTLY_SOILED = 2,
            /// <summary>
            /// This member's name leaves out FILTER, unlike the other three. Enum.Parse and any
            /// name-based lookup must use this exact spelling.
            /// </summary>
            GLOBAL_ECO_FEEDBACK_STATE_SOILED = 4
        }

        /// <summary>
        /// The values run from 0 to 6 with no gaps. The two error codes, 5 and 6, follow the
        /// opening and closing steps, and UNDEFINED (0) is the default.
        /// </summary>
        public enum GLOBAL_EnumFasciaPanelState : int
        {
            GLOBAL_FASCIAPANELSTATE_UNDEFINED = 0,
            GLOBAL_FASCIAPANELSTATE_CLOSED = 1,
            GLOBAL_FASCIAPANELSTATE_OPENED = 2,
            /// <summary>
            /// This name is spelled with STATES, unlike the other members, so text that is parsed
            /// into this enum must match it exactly.
            /// </summary>
            GLOBAL_FASCIAPANELSTATES_CLOSING = 3,
            GLOBAL_FASCIAPANELSTATE_OPENING = 4,
            GLOBAL_FASCIAPANELSTATE_ERROR_OPENING = 5,
            GLOBAL_FASCIAPANELSTATE_ERROR_CLOSING = 6
        }

        /// <summary>
        /// Two separate codes stand for not knowing the tank state: UNDEFINIED (0) and UNKNOWN (1).
        /// An unset field reads as 0. A report of 1 is therefore a different value and is not equal
        /// to the default.
        /// </summary>
        public enum GLOBAL_EnumFreshWatertankState : int
        {
            GLOBAL_FRESHWATERTANKSTATE_UNDEFINIED = 0,
            GLOBAL_FRESHWATERTANKSTATE_UNKNOWN = 1,
            GLOBAL_FRESHWATERTANKSTATE_PRESENT_UNCLEAR = 2,
            GLOBAL_FRESHWATERTANKSTATE_PRESENT_FULL = 3,
            GLOBAL_FRESHWATERTANKSTATE_PRESENT_FILLED = 4,
            GLOBAL_FRESHWATERTANKSTATE_PRESENT_EMPTY = 5
        }

        /// <summary>
        /// NONE (0) is the default. The other three codes name the unit a maximum load is counted
        /// in, not an amount.
        /// </summary>
        public enum GLOBAL_EnumMaxLoad : int
        {
            GLOBAL_MAX_LOAD_NONE = 0,
            GLOBAL_MAX_LOAD_PIECE = 1,
            GLOBAL_MAX_LOAD_PAIR = 2,
            GLOBAL_MAX_LOAD_TYPE_GRAM = 3
        }

        /// <summary>
        /// The values run from 0 to 11 with no gaps. They do not match GLOBAL_EnumApplianceState
        /// even where the names look alike. SERVICE is 2 here but 6 there, so a value from one
        /// field cannot be read with the other enum.
        /// </summary>
        public enum GLOBAL_EnumOperationState : int
        {
            GLOBAL_OPERATION_STATE_UNKNOWN = 0,
            GLOBAL_OPERATION_STATE_END_OF_LINE = 1,
            GLOBAL_OPERATION_STATE_SERVICE = 2,
            GLOBAL_OPERATION_STATE_SETTINGS = 3,
            GLOBAL_OPERATION_STATE_INITIAL_SETTINGS = 4,
            GLOBAL_OPERATION_STATE_SELECT_PROGRAM = 5,
            GLOBAL_OPERATION_STATE_RUN_PROGRAM = 6,
            GLOBAL_OPERATION_STATE_RUN_DELAY = 7,
            GLOBAL_OPERATION_STATE_RUN_CARE_PROCESS = 8,
            GLOBAL_OPERATION_STATE_LOW_VOLTAGE = 9,
            GLOBAL_OPERATION_STATE_WELCOME = 10,
            GLOBAL_OPERATION_STATE_LOCKED = 11
        }

        /// <summary>
        /// No member has the value 0, so an unset field or default(GLOBAL_EnumPPhaseId) holds an
        /// unnamed value and not GLOBAL_PPHASE_NONE, which is 12000. The named values also skip
        /// 12001, 12002, 12015 and 12035 to 12106. Enum.IsDefined is the only way to tell a named
        /// phase from a gap.
        /// </summary>
        public enum GLOBAL_EnumPPhaseId : int
        {
            GLOBAL_PPHASE_NONE = 12000,
            GLOBAL_PPHASE_DELAY_START = 12003,
            GLOBAL_PPHASE_PREWASH = 12004,
            GLOBAL_PPHASE_SOAK = 12005,
            GLOBAL_PPHASE_PRERINSE = 12006,
            GLOBAL_PPHASE_WASHING = 12007,
            GLOBAL_PPHASE_RINSES = 12008,
            GLOBAL_PPHASE_RINSEHOLD = 12009,
            GLOBAL_PPHASE_CLEAN = 12010,
            GLOBAL_PPHASE_COOLDOWN = 12011,
            GLOBAL_PPHASE_DRAIN = 12012,
            GLOBAL_PPHASE_SPIN = 12013,
            GLOBAL_PPHASE_ANTICREASE = 12014,
            GLOBAL_PPHASE_VENTING = 12016,
            GLOBAL_PPHASE_STARCHSTOP = 12017,
            GLOBAL_PPHASE_DRENCHING = 12018,
            GLOBAL_PPHASE_TREAT = 12019,
            GLOBAL_PPHASE_WASH_HYGIENE = 12020,
            GLOBAL_PPHASE_PRE_SPIN = 12021,
            GLOBAL_PPHASE_DISINFECTION = 12022,
            GLOBAL_PPHASE_MRSA_RINSE = 12023,
            GLOBAL_PPHASE_MAIN_WASH_STAINS = 12024,
            GLOBAL_PPHASE_STEAM = 12025,
            GLOBAL_PPHASE_RINSING = 12026,
            GLOBAL_PPHASE_NO_DISPLAY = 12027,
            GLOBAL_PPHASE_COMFORT_COOLING = 12028,
            GLOBAL_PPHASE_PRE_IRONING = 12029,
            GLOBAL_PPHASE_COOLING_DOWN = 12030,
            GLOBAL_PPHASE_PRE_TREAT = 12031,
            /// <summary>
            /// This member is 12032 and GLOBAL_PPHASE_DRAIN is 12012. Code that acts on a drain
            /// phase by value sees two different numbers, and a switch must list both members to
            /// catch either.
            /// </summary>
            GLOBAL_PPHASE_DRAIN__TODO_DOUBLE_ENTRY = 12032,
            GLOBAL_PPHASE_DIS_RINSE = 12033,
            GLOBAL_PPHASE_PROOFING = 12034,
            /// <summary>
            /// After the gap the values jump to 12107 to 12109 for the end-of-program phases. 12107
            /// is also a setting id and 12108 a user request in other enums, so these numbers only
            /// mean a phase when read as this type.
            /// </summary>
            GLOBAL_PPHASE_PROGRAMME_STOP = 12107,
            GLOBAL_PPHASE_PROGRAMME_CANCEL = 12108,
            GLOBAL_PPHASE_FINISHED = 12109,
            /// <summary>
            /// This is 32767, the largest signed 16-bit integer. The same value marks the reserved
            /// or invalid entry in the program, phase, sub-phase, setting id and user request
            /// enums.
            /// </summary>
            GLOBAL_PPHASE_RESERVED_INVALID = 32767
        }

        /// <summary>
        /// Only 0 and 1 are named. Any other number casts to an unnamed value, and nothing here
        /// treats such a value as locked or unlocked.
        /// </summary>
        public enum GLOBAL_EnumPaymentLockState : int
        {
            GLOBAL_PAYMENT_LOCKSTATE_NOT_LOCKED = 0,
            GLOBAL_PAYMENT_LOCKSTATE_LOCKED = 1
        }

        /// <summary>
        /// The values run from 0 to 3 with no gaps. The default, 0, reads as NOTPAID, so an unset
        /// payment state counts as not paid rather than as unknown.
        /// </summary>
        public enum GLOBAL_EnumPaymentState : int
        {
            GLOBAL_PAYMSTATE_NOTPAID = 0,
            GLOBAL_PAYMSTATE_PAID = 1,
            GLOBAL_PAYMSTATE_FREEOFCOSTS = 2,
            GLOBAL_PAYMSTATE_PAYEXTRA = 3
        }

        /// <summary>
        /// Only 0 and 1 are named, with 0 as the default meaning the limit is not exceeded.
        /// </summary>
        public enum GLOBAL_EnumPaymentTMax : int
        {
            GLOBAL_PAYMENT_T_MAX_NOT_EXCEEDED = 0,
            GLOBAL_PAYMENT_T_MAX_EXCEEDED = 1
        }

        /// <summary>
        /// The values are 0, 1 and 3, with no member for 2. A cast 2 fails Enum.IsDefined and
        /// prints as "2".
        /// </summary>
        public enum GLOBAL_EnumPerfectDry : int
        {
            GLOBAL_PERFECT_DRY_NOT_ACTIVE = 0,
            GLOBAL_PERFECT_DRY_DETERMINE = 1,
            GLOBAL_PERFECT_DRY_ACTIVE = 3
        }

        /// <summary>
        /// The named values cover every number from 0 to 177, then 255 and 32767. A program id from
        /// 178 to 254 casts to an unnamed value.
        /// </summary>
        public enum GLOBAL_EnumPrgId : int
        {
            GLOBAL_PRG_WM_NOT_AVAILABLE = 0,
            GLOBAL_PRG_WM_WHITES = 1,
            GLOBAL_PRG_WM_COLOUREDS = 2,
            GLOBAL_PRG_WM_MINIMUM_IRON = 3,
            GLOBAL_PRG_WM_DELICATES = 4,
            GLOBAL_PRG_WM_SYNTHETICS = 5,
            GLOBAL_PRG_WM_MIXED_LAUNDRY = 6,
            GLOBAL_PRG_WM_QUICK_WASH = 7,
            GLOBAL_PRG_WM_WOOLLENS = 8,
            GLOBAL_PRG_WM_SILKS = 9,
            GLOBAL_PRG_WM_THERMAL_DISINFECTION = 10,
            GLOBAL_PRG_WM_CHEMO_THERMAL_DISINFECTION_10 = 11,
            GLOBAL_PRG_WM_MOPS_SHORT = 12,
            GLOBAL_PRG_WM_FLOOR_POLISHER_PADS = 13,
            GLOBAL_PRG_WM_HYGIENE = 14,
            GLOBAL_PRG_WM_SLUICENORMAL = 15,
            GLOBAL_PRG_WM_SLUICETHERMO = 16,
            GLOBAL_PRG_WM_STARCH = 17,
            GLOBAL_PRG_WM_SEPARATE_RINSE = 18,
            GLOBAL_PRG_WM_DRAIN = 19,
            GLOBAL_PRG_WM_SPIN = 20,
            GLOBAL_PRG_WM_DRAINSPIN = 21,
            GLOBAL_PRG_WM_CURTAINS = 22,
            GLOBAL_PRG_WM_BLOUSE_SHIRTS = 23,
            GLOBAL_PRG_WM_DENIM = 24,
            GLOBAL_PRG_WM_ANORAKS = 25,
            GLOBAL_PRG_WM_TROUSERS_SKIRTS = 26,
            GLOBAL_PRG_WM_PROOFING = 27,
            GLOBAL_PRG_WM_TRAINERS = 28,
            GLOBAL_PRG_WM_SPORTSWEAR = 29,
            GLOBAL_PRG_WM_NAPPIES = 30,
            GLOBAL_PRG_WM_AUTOMATIC = 31,
            GLOBAL_PRG_WM_SLEEPING_BAGS = 32,
            GLOBAL_PRG_WM_TABLE_LINEN = 33,
            GLOBAL_PRG_WM_KITCHEN_LINEN = 34,
            GLOBAL_PRG_WM_TOWELLING = 35,
            GLOBAL_PRG_WM_BLANKETS = 36,
            GLOBAL_PRG_WM_OUTERWEAR_JACKETS = 37,
            GLOBAL_PRG_WM_SHORT_PROGRAM = 38,
            GLOBAL_PRG_WM_PILLOWS = 39,
            GLOBAL_PRG_WM_SPECIAL_PROGRAM_1 = 40,
            GLOBAL_PRG_WM_SPECIAL_PROGRAM_2 = 41,
            GLOBAL_PRG_WM_SPECIAL_PROGRAM_3 = 42,
            GLOBAL_PRG_WM_INTENSIV_WASH = 43,
            GLOBAL_PRG_WM_TOWELS = 44,
            GLOBAL_PRG_WM_TIMED_DRYING_COOL_AIR = 45,
            GLOBAL_PRG_WM_TIMED_DRYING_WARM = 46,
            GLOBAL_PRG_WM_SMOOTHING = 47,
            GLOBAL_PRG_WM_FLUFF_RINSING = 48,
            GLOBAL_PRG_WM_EXPRESS = 49,
            GLOBAL_PRG_WM_DARK_GARMENTS = 50,
            GLOBAL_PRG_WM_COTTONS = 51,
            GLOBAL_PRG_WM_SEPARATERINSE_STARCH = 52,
            GLOBAL_PRG_WM_FIRST_WASH = 53,
            GLOBAL_PRG_WM_CHEMO_THERMAL_DISINFECTION_20 = 54,
            GLOBAL_PRG_WM_SOAK = 55,
            GLOBAL_PRG_WM_EXTRA_WHITE = 56,
            GLOBAL_PRG_WM_STAINS = 57,
            GLOBAL_PRG_WM_CASUAL = 58,
            GLOBAL_PRG_WM_TIMED_DRYING = 59,
            GLOBAL_PRG_WM_CHEMO_THERMAL_DISINFECTION_30 = 60,
            GLOBAL_PRG_WM_BED_LINEN = 61,
            GLOBAL_PRG_WM_FLOUR = 62,
            GLOBAL_PRG_WM_FLOUR_INTENSIV = 63,
            GLOBAL_PRG_WM_GREASE_AND_FAT = 64,
            GLOBAL_PRG_WM_GREASE_AND_FAT_INTENSIV = 65,
            GLOBAL_PRG_WM_TOWELS_INTENSIV = 66,
            GLOBAL_PRG_WM_CAPES = 67,
            GLOBAL_PRG_WM_MRSA_PLUS = 68,
            GLOBAL_PRG_WM_COTTONS_HYGIENE = 69,
            GLOBAL_PRG_WM_MINIMUM_IRON_HYGIENE = 70,
            GLOBAL_PRG_WM_GARDEN_CHAIR_PAD = 71,
            GLOBAL_PRG_WM_ANIMAL_COVER = 72,
            GLOBAL_PRG_WM_SUITS = 73,
            GLOBAL_PRG_WM_OUTER_CLOTHING = 74,
            GLOBAL_PRG_WM_STEAM_SMOOTHING = 75,
            GLOBAL_PRG_WM_FRESHEN_UP = 76,
            GLOBAL_PRG_WM_SPORT_SHOES = 77,
            GLOBAL_PRG_WM_SOFT_TOYS = 78,
            GLOBAL_PRG_WM_STANDARD = 79,
            GLOBAL_PRG_WM_STANDARD_PLUS = 80,
            /// <summary>
            /// This member has no WM in its name and is 81.
            /// GLOBAL_PRG_WM_THERMAL_DISINFECTION_75GRAD_10MIN is a separate member with the value
            /// 172. Both names exist, and their numbers differ.
            /// </summary>
            GLOBAL_PRG_THERMAL_DISINFECTION_75GRAD_10_MIN = 81,
            GLOBAL_PRG_WM_CHEMO_THERMAL_DISINFECTION_40GRAD_20_MIN = 82,
            GLOBAL_PRG_WM_CHEMO_THERMAL_DISINFECTION_71GRAD_25_MIN = 83,
            GLOBAL_PRG_WM_DISINFECTION_HYGIENE_40GRAD_20MIN = 84,
            GLOBAL_PRG_WM_DISINFECTION_HYGIENE_60GRAD_20MIN = 85,
            GLOBAL_PRG_WM_DISINFECTION_HYGIENE_70GRAD_10MIN = 86,
            GLOBAL_PRG_WM_DISINFECTION_HYGIENE_85GRAD_15MIN = 87,
            GLOBAL_PRG_WM_CLEANING_CLOTHS = 88,
            GLOBAL_PRG_WM_INTENSIV = 89,
            GLOBAL_PRG_WM_NEW_MOPS = 90,
            GLOBAL_PRG_WM_MAINTENANCE_WASH = 91,
            GLOBAL_PRG_WM_INTENSIV_PLUS = 92,
            GLOBAL_PRG_WM_INDOOR_SPORTSWEAR = 93,
            GLOBAL_PRG_WM_OUTDOOR_SPORTSWEAR = 94,
            GLOBAL_PRG_WM_DOWN_DUVETS = 95,
            GLOBAL_PRG_WM_SYNTHETIC_DUVETS = 96,
            GLOBAL_PRG_WM_NATURAL_FIBRE_BLANKETS = 97,
            GLOBAL_PRG_WM_FAECES_LAUNDRY = 98,
            GLOBAL_PRG_WM_WORKWEAR = 99,
            GLOBAL_PRG_WM_WORKWEAR_PLUS = 100,
            GLOBAL_PRG_WM_WIPER_COVERS = 101,
            GLOBAL_PRG_WM_WIPER_COVERS_TH_10MIN = 102,
            GLOBAL_PRG_WM_WIPER_COVERS_TH_20MIN = 103,
            GLOBAL_PRG_WM_WIPER_COVERS_TH_30MIN = 104,
            GLOBAL_PRG_WM_WIPER_COVERS_CH_15MIN = 105,
            GLOBAL_PRG_WM_TREAT_CLEANING_TOWELS = 106,
            GLOBAL_PRG_WM_TOWELS_AND_TREAT = 107,
            GLOBAL_PRG_WM_GREASY_TOWELS = 108,
            GLOBAL_PRG_WM_RESPIRATOR_10MIN = 109,
            GLOBAL_PRG_WM_RESPIRATOR_20MIN = 110,
            GLOBAL_PRG_WM_RESPIRATOR_30MIN = 111,
            GLOBAL_PRG_WM_PROTECTING_CLOTHING = 112,
            GLOBAL_PRG_WM_PROTECTING_CLOTHING_AND_PROOF = 113,
            GLOBAL_PRG_WM_PROOF_PROTECTING_CLOTHING = 114,
            GLOBAL_PRG_WM_WETCLEANING_SENSITIV = 115,
            GLOBAL_PRG_WM_WETCLEANING_SILKS = 116,
            GLOBAL_PRG_WM_WETCLEANING_INTENSIV = 117,
            GLOBAL_PRG_WM_HORSE_BLANKETS = 118,
            GLOBAL_PRG_WM_WOOL_HORSE_BLANKETS = 119,
            /// <summary>
            /// The two members here spell PROGRAMM with a double M, while numbers 1 to 3 use
            /// PROGRAM. Code that builds the name from a number must follow each spelling.
            /// </summary>
            GLOBAL_PRG_WM_SPECIAL_PROGRAMM_4 = 120,
            GLOBAL_PRG_WM_SPECIAL_PROGRAMM_5 = 121,
            GLOBAL_PRG_WM_EXPRESS_20 = 122,
            GLOBAL_PRG_WM_DARK_GARMENTS_DENIM = 123,
            GLOBAL_PRG_WM_KIDS_QUICK_WASH = 124,
            GLOBAL_PRG_WM_BABY_WEAR_SENSITIVE = 125,
            GLOBAL_PRG_WM_BABY_QUICK_WASH = 126,
            GLOBAL_PRG_WM_BABY_WEAR_SENSITIVE_TOWELLING = 127,
            GLOBAL_PRG_WM_BATHROBES = 128,
            GLOBAL_PRG_WM_DOWN_FILLED_ITEMS = 129,
            GLOBAL_PRG_WM_TOY_BUILDING_BLOCKS = 130,
            GLOBAL_PRG_WM_LINGERIE = 131,
            GLOBAL_PRG_WM_MOPS_TREAT = 132,
            GLOBAL_PRG_WM_COTTONS_ECO = 133,
            GLOBAL_PRG_WM_COTTONS_ECO_PLUS = 134,
            GLOBAL_PRG_WM_MINIMUM_IRON_ECO = 135,
            /// <summary>
            /// This member and the nine after it have no written value, so C# gives each one the
            /// previous value plus one. That makes GLOBAL_PRG_WM_HARD_OBJECTS 136,
            /// DELICATE_CURTAINS 137, the four MOPS_AND_TREAT members 138 to 141, and the four
            /// MOPS_TREAT members 142 to 145.
            /// </summary>
            GLOBAL_PRG_WM_HARD_OBJECTS,
            GLOBAL_PRG_WM_DELICATE_CURTAINS,
            GLOBAL_PRG_WM_MOPS_AND_TREAT_4DROP,
            GLOBAL_PRG_WM_MOPS_AND_TREAT_3DROP,
            GLOBAL_PRG_WM_MOPS_AND_TREAT_2DROP,
            GLOBAL_PRG_WM_MOPS_AND_TREAT_1DROP,
            GLOBAL_PRG_WM_MOPS_TREAT_4DROP,
            GLOBAL_PRG_WM_MOPS_TREAT_3DROP,
            GLOBAL_PRG_WM_MOPS_TREAT_2DROP,
            GLOBAL_PRG_WM_MOPS_TREAT_1DROP,
            /// <summary>
            /// The written 146 follows straight on from the last implicit value, 145. Adding or
            /// removing a member in the implicit run above shifts every later implicit value.
            /// Adding one member, for example, would give GLOBAL_PRG_WM_MOPS_TREAT_1DROP the value
            /// 146 as well, and C# accepts two names with one value without complaint.
            /// </summary>
            GLOBAL_PRG_WM_QUICKPOWER_WASH = 146,
            GLOBAL_PRG_WM_WOOLLENS_SILKS = 147,
            GLOBAL_PRG_WM_FRESHEN_UP_DRYING = 148,
            GLOBAL_PRG_WM_STEAM_CARE = 149,
            GLOBAL_PRG_WM_QUICKPOWER_WA_WT = 150,
            GLOBAL_PRG_WM_EXPRESS_WA_WT = 151,
            GLOBAL_PRG_WM_SETTING_UP = 152,
            GLOBAL_PRG_WM_COLOUREDS_GEW = 153,
            GLOBAL_PRG_WM_MOPS_PRE_TREAT = 154,
            GLOBAL_PRG_WM_MOPS_AND_PRE_TREAT = 155,
            GLOBAL_PRG_WM_MOPS_THERMAL_DISINFECTION_PRE_TREAT_85GRAD_15MIN = 156,
            GLOBAL_PRG_WM_MOPS_THERMAL_DISINFECTION_PRE_TREAT_75GRAD_10MIN = 157,
            GLOBAL_PRG_WM_MOPS_THERMAL_DISINFECTION_PRE_TREAT_70GRAD_10MIN = 158,
            GLOBAL_PRG_WM_MOPS_THERMAL_DISINFECTION_PRE_TREAT_60GRAD_20MIN = 159,
            GLOBAL_PRG_WM_MOPS_THERMAL_DISINFECTION_PRE_TREAT_40GRAD_20MIN = 160,
            GLOBAL_PRG_WM_CLEANING_CLOTHS_PLUS = 161,
            GLOBAL_PRG_WM_CLEANING_CLOTHS_AND_PRE_TREAT = 162,
            GLOBAL_PRG_WM_CLEANING_CLOTHS_THERMAL_DISINFECTION_PRE_TREAT_85GRAD_15MIN = 163,
            GLOBAL_PRG_WM_CLEANING_CLOTHS_CHEMO_DISINFECTION_PRE_TREAT_70GRAD_10MIN = 164,
            GLOBAL_PRG_WM_CLEANING_CLOTHS_CHEMO_DISINFECTION_PRE_TREAT_60GRAD_20MIN = 165,
            /// <summary>
            /// This member is 166, while GLOBAL_PRG_WM_DRAINSPIN, written without the underscore,
            /// is 21. They are two distinct program ids and not two names for one value.
            /// </summary>
            GLOBAL_PRG_WM_DRAIN_SPIN = 166,
            GLOBAL_PRG_WM_THERMAL_DISINFECTION_RKI_85GRAD_15MIN = 167,
            GLOBAL_PRG_WM_CHEMO_DISINFECTION_RKI_70GRAD_10MIN = 168,
            GLOBAL_PRG_WM_CHEMO_DISINFECTION_RKI_60GRAD_20MIN = 169,
            GLOBAL_PRG_WM_CHEMO_DISINFECTION_RKI_40GRAD_20MIN = 170,
            GLOBAL_PRG_WM_THERMAL_DISINFECTION_80GRAD_10MIN = 171,
            GLOBAL_PRG_WM_THERMAL_DISINFECTION_75GRAD_10MIN = 172,
            GLOBAL_PRG_WM_THERMAL_DISINFECTION_70GRAD_17MIN = 173,
            GLOBAL_PRG_WM_CHEMO_DISINFECTION_PRE_TREAT_40GRAD_20MIN = 174,
            GLOBAL_PRG_WM_GRILL_TOWELS = 175,
            GLOBAL_PRG_WM_GRILL_TOWELS_PLUS = 176,
            GLOBAL_PRG_WM_QUICK_INTENSE_WASH = 177,
            /// <summary>
            /// 255 stands well apart from the contiguous program range that ends at 177. A range
            /// check such as id &lt;= 177 therefore misses it.
            /// </summary>
            GLOBAL_PRG_WM_REMOTESTART = 255,
            GLOBAL_PRG_RESERVED_INVALID = 32767
        }

        /// <summary>
        /// The values run from 0 to 16 with no gaps, and UNKNOWN (0) is the default.
        /// </summary>
        public enum GLOBAL_EnumProcessState : int
        {
            GLOBAL_PROCESS_STATE_UNKNOWN = 0,
            GLOBAL_PROCESS_STATE_NO_PROGRAM = 1,
            GLOBAL_PROCESS_STATE_PROGRAM_SELECTED = 2,
            GLOBAL_PROCESS_STATE_PROGRAM_START = 3,
            GLOBAL_PROCESS_STATE_PROGRAM_RUNNING = 4,
            GLOBAL_PROCESS_STATE_PROGRAM_STOP = 5,
            GLOBAL_PROCESS_STATE_PROGRAM_STOP_RESTART = 6,
            GLOBAL_PROCESS_STATE_PROGRAM_ABORT = 7,
            GLOBAL_PROCESS_STATE_PROGRAM_COOLING = 8,
            GLOBAL_PROCESS_STATE_PROGRAM_ABORTED = 9,
            GLOBAL_PROCESS_STATE_PROGRAM_DONE = 10,
            GLOBAL_PROCESS_STATE_PROGRAM_PEAK_LOAD = 11,
            GLOBAL_PROCESS_STATE_PROGRAM_RINSE_HOLD = 12,
            GLOBAL_PROCESS_STATE_PROGRAM_ANTI_CREASE = 13,
            GLOBAL_PROCESS_STATE_PROGRAM_STOP_PAYMENTSYSTEM = 14,
            GLOBAL_PROCESS_STATE_PROGRAM_ADD_LAUNDRY = 15,
            GLOBAL_PROCESS_STATE_PROGRAM_STARCH_HOLD = 16
        }

        /// <summary>
        /// There is no member for 6, so the values run from 0 to 5 and then from 7 to 45.
        /// </summary>
        public enum GLOBAL_EnumProgramTypes : int
        {
            GLOBAL_PRGTYPE_BASIC_OPERATION = 0,
            GLOBAL_PRGTYPE_SPECIALS = 1,
            GLOBAL_PRGTYPE_HALF_AUTOMATIC = 2,
            GLOBAL_PRGTYPE_AUTOMATIC = 3,
            GLOBAL_PRGTYPE_OWN_PROGRAM = 4,
            GLOBAL_PRGTYPE_COMBI_COOKING = 5,
            GLOBAL_PRGTYPE_MAINTENANCE = 7,
            GLOBAL_PRGTYPE_ASSISTENT = 8,
            GLOBAL_PRGTYPE_OTHER = 9,
            GLOBAL_PRGTYPE_PROFILE_ASSISTENT = 10,
            GLOBAL_PRGTYPE_PROGRAM_ASSISTENT = 11,
            GLOBAL_PRGTYPE_CS_PROGRAM = 12,
            GLOBAL_PRGTYPE_SETTINGS = 13,
            GLOBAL_PRGTYPE_DRINKS_RISTRETTO = 14,
            GLOBAL_PRGTYPE_DRINKS_ESPRESSO = 15,
            GLOBAL_PRGTYPE_BEZUEGE_COFFEE = 16,
            GLOBAL_PRGTYPE_BEZUEGE_COFFEE_LONG = 17,
            GLOBAL_PRGTYPE_DRINKS_CAPPUCCINO = 18,
            GLOBAL_PRGTYPE_DRINKS_CAPPUCCINO_ITALIANO = 19,
            GLOBAL_PRGTYPE_DRINKS_LATTE_MACCHIATO = 20,
            GLOBAL_PRGTYPE_DRINKS_ESPRESSO_MACCHIATO = 21,
            GLOBAL_PRGTYPE_DRINKS_CAFE_AU_LAIT = 22,
            GLOBAL_PRGTYPE_DRINKS_CAFFE_LATTE = 23,
            GLOBAL_PRGTYPE_DRINKS_CAFFE_AMERICANO = 24,
            GLOBAL_PRGTYPE_DRINKS_LONG_BLACK = 25,
            GLOBAL_PRGTYPE_DRINKS_FLAT_WHITE = 26,
            GLOBAL_PRGTYPE_DRINKS_HOT_WATER = 27,
            GLOBAL_PRGTYPE_DRINKS_LUKEWARM_WATER = 28,
            GLOBAL_PRGTYPE_DRINKS_HOT_MILK = 29,
            GLOBAL_PRGTYPE_DRINKS_MILK_FROTH = 30,
            GLOBAL_PRGTYPE_DRINKS_BLACK_TEA = 31,
            GLOBAL_PRGTYPE_DRINKS_HERBAL_TEA = 32,
            GLOBAL_PRGTYPE_DRINKS_FRUIT_TEA = 33,
            GLOBAL_PRGTYPE_DRINKS_GREEN_TEA = 34,
            GLOBAL_PRGTYPE_DRINKS_WHITE_TEA = 35,
            GLOBAL_PRGTYPE_DRINKS_JAPAN_TEA = 36,
            GLOBAL_PRGTYPE_DRINKS_CHAI_TEA = 37,
            GLOBAL_PRGTYPE_MENU_COOKING = 38,
            GLOBAL_PRGTYPE_DRINKS_POT_COFFEE = 39,
            GLOBAL_PRGTYPE_DRINKS_POT_BLACK_TEA = 40,
            GLOBAL_PRGTYPE_DRINKS_POT_HERBAL_TEA = 41,
            /// <summary>
            /// This name is spelled DRINKSE, unlike the other drink members, and lookups by name
            /// must use that spelling.
            /// </summary>
            GLOBAL_PRGTYPE_DRINKSE_POT_FRUIT_TEA = 42,
            GLOBAL_PRGTYPE_DRINKS_POT_GREEN_TEA = 43,
            GLOBAL_PRGTYPE_DRINKS_POT_WHITE_TEA = 44,
            GLOBAL_PRGTYPE_DRINKS_POT_JAPAN_TEA = 45
        }

        /// <summary>
        /// Only 0 to 3 and 10 to 11 are named, so 4 to 9 cast to unnamed values. Each VIA_RSS
        /// member is its counterpart plus 10: 10 is INITIAL_AS_CONFIG (0) plus 10, and 11 is
        /// INITIAL_DEFAULT (1) plus 10.
        /// </summary>
        public enum GLOBAL_EnumSelectionType : int
        {
            GLOBAL_INITIAL_AS_CONFIG = 0,
            GLOBAL_INITIAL_DEFAULT = 1,
            GLOBAL_PARAMETRIZATION = 2,
            GLOBAL_DESELECT = 3,
            GLOBAL_INITIAL_AS_CONFIG_VIA_RSS = 10,
            GLOBAL_INITIAL_DEFAULT_VIA_RSS = 11
        }

        /// <summary>
        /// The values run from 0 to 3, and NONE (0) is the default, so an unset owner reads as no
        /// owner.
        /// </summary>
        public enum GLOBAL_EnumSessionOwner : int
        {
            GLOBAL_SESSIONOWNER_NONE = 0,
            GLOBAL_SESSIONOWNER_UI = 1,
            GLOBAL_SESSIONOWNER_EXTERNAL_STANDARD = 2,
            GLOBAL_SESSIONOWNER_EXTERNAL_ADVANCED = 3
        }

        /// <summary>
        /// The ids fall into three bands. Names without WM or TD run from 10000 to 10036, WM names
        /// from 12005 to 12158, and TD names from 16001 to 16254. NONE is 0 and the reserved entry
        /// is 32767. Within the bands some numbers have no member, for example 10018, 10019, 12042,
        /// 12062, 12083 and 12150 to 12152. Those values cast without error but fail
        /// Enum.IsDefined.
        /// </summary>
        public enum GLOBAL_EnumSfId : int
        {
            GLOBAL_SF_ID_GLOBAL_NONE = 0,
            GLOBAL_SF_ID_LANGUAGE = 10000,
            GLOBAL_SF_ID_DISPLAY_BRIGHTNESS = 10001,
            GLOBAL_SF_ID_DISPLAY_CONTRAST = 10002,
            GLOBAL_SF_ID_VOLUME_SIGNAL_TONE = 10003,
            GLOBAL_SF_ID_VOLUME_KEY_TONE = 10004,
            GLOBAL_SF_ID_TIME_DISPLAY = 10005,
            GLOBAL_SF_ID_TIME_PRESENTATION = 10006,
            GLOBAL_SF_ID_TIME_BACKGROUND = 10007,
            GLOBAL_SF_ID_TIME_FORMAT = 10008,
            GLOBAL_SF_ID_TIME_ALLOW_SYNCHRONIZATION = 10009,
            GLOBAL_SF_ID_WATER_HARDNESS = 10010,
            GLOBAL_SF_ID_SUPERVISION_DISPLAY = 10011,
            GLOBAL_SF_ID_SUPERVISION_RTC_ACTIVE = 10012,
            GLOBAL_SF_ID_DEMO_PROGRAMME_ACTIVE = 10013,
            GLOBAL_SF_ID_STARTUP_LOCK_ACTIVE = 10014,
            GLOBAL_SF_ID_REMOTECONTROL_UNLOCKED = 10015,
            GLOBAL_SF_ID_REMOTECONTROL_ACTIVATED = 10016,
            GLOBAL_SF_ID_WELCOME_SOUND_ACTIVE = 10017,
            GLOBAL_SF_ID_DACH_LANGUAGE_COUNTRY = 10020,
            GLOBAL_SF_ID_MYMIELE_DISPLAY = 10021,
            GLOBAL_SF_ID_GLOBAL_PAYMENT_SYSTEM = 10022,
            GLOBAL_SF_ID_GLOBAL_PAY_SYSTEM_OVERRIDING_TIME = 10023,
            GLOBAL_SF_ID_GLOBAL_PAY_SYSTEM_LOCK = 10024,
            GLOBAL_SF_ID_GLOBAL_PAID_SIGNAL_DELETE = 10025,
            GLOBAL_SF_ID_GLOBAL_PAY_SYSTEM_TIME_IMPULSE = 10026,
            GLOBAL_SF_ID_GLOBAL_PAY_SYSTEM_FEEDBACK_SIGNAL = 10027,
            GLOBAL_SF_ID_GLOBAL_FREE_OF_COST_PROGS = 10028,
            GLOBAL_SF_ID_GLOBAL_PEAK_LOAD_SIGNAL = 10029,
            GLOBAL_SF_ID_GLOBAL_PEAK_LOAD_IGNORE = 10030,
            GLOBAL_SF_ID_GLOBAL_PAID_SIGNAL_DEBOUNCING = 10031,
            GLOBAL_SF_ID_GLOBAL_PAY_SYSTEM_OVERRIDING_TIME_ACTIVE = 10032,
            GLOBAL_SF_ID_GLOBAL_MAINTENANCE_INTERVAL = 10033,
            GLOBAL_SF_ID_GLOBAL_MAINTENANCE_INTERVAL_TIME = 10034,
            GLOBAL_SF_ID_GLOBAL_TEMPERATURE_UNIT = 10035,
            GLOBAL_SF_ID_GLOBAL_WEIGHT_UNIT = 10036,
            /// <summary>
            /// The WM band starts at 12005, so 12000 to 12004 have no setting name. Several numbers
            /// in this band are also phase or user request codes in the other enums.
            /// </summary>
            GLOBAL_SF_ID_WM_CONTAINER_1_DETERGENT_TYPE = 12005,
            GLOBAL_SF_ID_WM_CONTAINER_1_AMOUNT_SETTINGS = 12006,
            GLOBAL_SF_ID_WM_CONTAINER_2_DETERGENT_TYPE = 12007,
            GLOBAL_SF_ID_WM_CONTAINER_2_AMOUNT_SETTINGS = 12008,
            GLOBAL_SF_ID_WM_DEGREE_OF_SOILING_DEFAULT_VALUE = 12009,
            GLOBAL_SF_ID_WM_DEGREE_OF_SOILING_QUERY_ACTIVATION = 12010,
            GLOBAL_SF_ID_WM_CLOCK_FORMAT = 12011,
            GLOBAL_SF_ID_WM_DAYTIME_SYNCHRONISE = 12012,
            GLOBAL_SF_ID_WM_BASE_COSTS_ELECTRICITY = 12013,
            GLOBAL_SF_ID_WM_BASE_COSTS_WATER = 12014,
            GLOBAL_SF_ID_WM_BUZZER_VOLUME = 12015,
            GLOBAL_SF_ID_WM_KEYPAD_TONE = 12016,
            GLOBAL_SF_ID_WM_PINCODE = 12017,
            GLOBAL_SF_ID_WM_PINCODE_DIGIT_1 = 12018,
            GLOBAL_SF_ID_WM_PINCODE_DIGIT_2 = 12019,
            GLOBAL_SF_ID_WM_PINCODE_DIGIT_3 = 12020,
            GLOBAL_SF_ID_WM_UNIT_OF_TEMPERATUR = 12021,
            GLOBAL_SF_ID_WM_DISPLAY_BRIGHTNESS = 12022,
            GLOBAL_SF_ID_WM_LIGHTFIELD_BRIGHTNESS = 12023,
            GLOBAL_SF_ID_WM_DISPLAY_CONTRAST = 12024,
            GLOBAL_SF_ID_WM_DISPLAY_SWITCH_OFF = 12025,
            GLOBAL_SF_ID_WM_APPLIANCE_SWITCH_OFF = 12026,
            GLOBAL_SF_ID_WM_MEMORY = 12027,
            GLOBAL_SF_ID_WM_WATER_INLET = 12028,
            GLOBAL_SF_ID_WM_LONGER_PREWASH_COTTONS = 12029,
            GLOBAL_SF_ID_WM_SOAK_DURATION = 12030,
            GLOBAL_SF_ID_WM_GENTLE_ACTION = 12031,
            GLOBAL_SF_ID_WM_TEMPERATURE_REDUCTION = 12032,
            GLOBAL_SF_ID_WM_WATER_PLUS = 12033,
            GLOBAL_SF_ID_WM_WATER_PLUS_LEVEL = 12034,
            GLOBAL_SF_ID_WM_MAXIMUM_RINSE_LEVEL = 12035,
            GLOBAL_SF_ID_WM_SUDS_COOLING = 12036,
            GLOBAL_SF_ID_WM_ANTI_CREASE = 12037,
            GLOBAL_SF_ID_WM_DELAY_START = 12038,
            GLOBAL_SF_ID_WM_REMOTE_CONTROL = 12039,
            GLOBAL_SF_ID_WM_LOAD_DOSAGE = 12040,
            GLOBAL_SF_ID_WM_DISPLAY_MAXIMUM_LOAD = 12041,
            /// <summary>
            /// 12042 has no member, because the values jump from 12041 to 12043.
            /// </summary>
            GLOBAL_SF_ID_WM_HEATER_RATING_KW = 12043,
            GLOBAL_SF_ID_WM_MAXIMUM_SPIN_SPEED = 12044,
            GLOBAL_SF_ID_WM_IMBALANCE_SENSOR = 12045,
            GLOBAL_SF_ID_WM_AUTO_DISPENSING = 12046,
            GLOBAL_SF_ID_WM_MAINS_FREQUENCY = 12047,
            GLOBAL_SF_ID_WM_STEAM = 12048,
            GLOBAL_SF_ID_WM_DRAIN_HEIGTH = 12049,
            GLOBAL_SF_ID_WM_INTENSIVE_FLOW = 12050,
            GLOBAL_SF_ID_WM_VOLUME_FLOWMETER_COLD = 12051,
            GLOBAL_SF_ID_WM_LOW_WATER_PRESSURE = 12052,
            GLOBAL_SF_ID_WM_AUTO_LOAD_CONTROL = 12053,
            GLOBAL_SF_ID_WM_CONTROLLED_ENERGIE_CON = 12054,
            GLOBAL_SF_ID_WM_TEMPERATURE_INCREASE = 12055,
            GLOBAL_SF_ID_WM_REDUCE_SPIN_SPEED = 12056,
            GLOBAL_SF_ID_WM_ALLERGY = 12057,
            GLOBAL_SF_ID_WM_CHLORINE_BLEACH = 12058,
            GLOBAL_SF_ID_WM_RESONAT_SPEED = 12059,
            GLOBAL_SF_ID_WM_COMPRESSED_LAUNDRY = 12060,
            GLOBAL_SF_ID_WM_SMARTGRID = 12061,
            GLOBAL_SF_ID_WM_MIP_CALIBRATION_INITIAL_STARTUP = 12063,
            GLOBAL_SF_ID_WM_WATER_PATH = 12064,
            GLOBAL_SF_ID_WM_MAXIMUM_SPIN_SPEED_OFFSET = 12065,
            GLOBAL_SF_ID_WM_COUNTRY_VERSION = 12066,
            GLOBAL_SF_ID_WM_PREWASH_WATER = 12067,
            GLOBAL_SF_ID_WM_WATER_MAIN_WASH = 12068,
            GLOBAL_SF_ID_WM_FIRST_RINSE_WATER = 12069,
            GLOBAL_SF_ID_WM_FINAL_RINSE_WATER = 12070,
            GLOBAL_SF_ID_WM_EMPTY_SENSOR = 12071,
            GLOBAL_SF_ID_WM_WATERLEVEL_COTTONS = 12072,
            GLOBAL_SF_ID_WM_WATERLEVEL_MIN_IRON = 12073,
            GLOBAL_SF_ID_WM_PREWASH_TEMP_COTTONS = 12074,
            GLOBAL_SF_ID_WM_WASH_TIME_COTTONS = 12075,
            GLOBAL_SF_ID_WM_WASH_TIME_MIN_IRON = 12076,
            GLOBAL_SF_ID_WM_PRERINSE_COTTONS = 12077,
            GLOBAL_SF_ID_WM_PRERINSE_MIN_IRON = 12078,
            GLOBAL_SF_ID_WM_PREWASH_COTTONS_MINIMUM_IRONS = 12079,
            GLOBAL_SF_ID_WM_RINSES_COTTONS = 12080,
            GLOBAL_SF_ID_WM_RINSES_MIN_IRON = 12081,
            GLOBAL_SF_ID_WM_DISINFECTION_RINSE = 12082,
            GLOBAL_SF_ID_WM_CAP_DOSING = 12084,
            GLOBAL_SF_ID_WM_PRE_IRONING = 12085,
            GLOBAL_SF_ID_WM_HYGIENE = 12086,
            GLOBAL_SF_ID_WM_STANDARD = 12087,
            GLOBAL_SF_ID_WM_ALTERNATING_CURRENT = 12088,
            GLOBAL_SF_ID_WM_HEATER_RATING = 12089,
            GLOBAL_SF_ID_WM_DRAINAGE_SEE = 12090,
            GLOBAL_SF_ID_WM_LYEPUMP_CLEANING = 12091,
            GLOBAL_SF_ID_WM_FAULT_ALARM = 12092,
            GLOBAL_SF_ID_WM_DROPPED_PROGRAMS = 12093,
            GLOBAL_SF_ID_WM_LAUNDRY_RING_PROTECTION = 12094,
            GLOBAL_SF_ID_WM_LAUNDRY_RING_DETECTION = 12095,
            GLOBAL_SF_ID_WM_COOLING_WATER_INTAKE = 12096,
            GLOBAL_SF_ID_WM_DRUM_OVERLOADED = 12097,
            GLOBAL_SF_ID_WM_TIME_EXTENSION = 12098,
            GLOBAL_SF_ID_WM_MOPS_WATER_DRAIN = 12099,
            GLOBAL_SF_ID_WM_PRETREAT_CLEANING_CLOTHS = 12100,
            GLOBAL_SF_ID_WM_PINCODE_SUPERVISOR_LEVEL = 12101,
            GLOBAL_SF_ID_WM_TORRITO_AT_HOME = 12102,
            GLOBAL_SF_ID_WM_PINCODE_CANCEL_PROGRAM = 12103,
            GLOBAL_SF_ID_WM_MOPS_TEMPERATURE_STD_PLUS = 12104,
            GLOBAL_SF_ID_WM_MOPS_CHTH_DISIN = 12105,
            GLOBAL_SF_ID_WM_MOPS_TH_DISIN = 12106,
            GLOBAL_SF_ID_WM_MOPS_MICROFIBER = 12107,
            GLOBAL_SF_ID_WM_PRETREAT_MOPS_RPM = 12108,
            GLOBAL_SF_ID_WM_CLEANING_CLOTHS_TEMPERATURE_STD_PLUS = 12109,
            GLOBAL_SF_ID_WM_CLEANING_CLOTHS_DISINFECTION = 12110,
            GLOBAL_SF_ID_WM_PRETREAT_CLEANING_CLOTHS_RPM = 12111,
            GLOBAL_SF_ID_WM_EARLY_WARNING_COUNTER = 12112,
            GLOBAL_SF_ID_WM_TIME_OF_DAY = 12113,
            GLOBAL_SF_ID_WM_DISPLAY_PROGRAMNAME = 12114,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_SPORTS = 12115,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_OUTERWEAR = 12116,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_WELLNESS_HAIR_SALONS = 12117,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_HOTEL = 12118,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_SOFT_FURNISHINGS = 12119,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_WORKWEAR = 12120,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_DESINFECTION_GER = 12121,
            GLOBAL_SF_ID_WM_VOLUME_FLOWMETER_WARM = 12122,
            GLOBAL_SF_ID_WM_CONSUMTION_DATA = 12123,
            GLOBAL_SF_ID_WM_BRIGHTNESS_LIGHTFIELD_DIMMED = 12124,
            GLOBAL_SF_ID_WM_TYPE_OF_DAMPER = 12125,
            GLOBAL_SF_ID_WM_CUSTOMER_SERVICE = 12126,
            GLOBAL_SF_ID_WM_IMPULSE_PER_LITER_FLOWMETER_COLD = 12127,
            GLOBAL_SF_ID_WM_IMPULSE_PER_LITER_FLOWMETER_WARM = 12128,
            GLOBAL_SF_ID_WM_CAP_DETECTION = 12129,
            GLOBAL_SF_ID_WM_GREETING = 12130,
            GLOBAL_SF_ID_WM_PROGRAM_INFO = 12131,
            GLOBAL_SF_ID_WM_DEMO_MODE = 12132,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_STANDARD = 12133,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_PRE_TREAT_MOPS = 12134,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_CLEANING_CLOTHS = 12135,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_READY_TO_USE = 12136,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_BASIC_PROGRAMMES = 12137,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_DESINFECTION_RKI = 12138,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_LAUNDRY_REGULATION = 12139,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_DESINFECTION = 12140,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_FURTHER_PROGRAMMES = 12141,
            GLOBAL_SF_ID_WM_PROGRAMPACKAGE_WETCARE = 12142,
            GLOBAL_SF_ID_WM_REMOTEUPDATE = 12143,
            GLOBAL_SF_ID_WM_TWINDOS_MAINTENANCE_LEVEL1_PROGRAMS = 12144,
            GLOBAL_SF_ID_WM_TWINDOS_MAINTENANCE_LEVEL2_PROGRAMS = 12145,
            GLOBAL_SF_ID_WM_TWINDOS_MAINTENANCE_LEVEL1_DAYS = 12146,
            GLOBAL_SF_ID_WM_TWINDOS_MAINTENANCE_LEVEL2_DAYS = 12147,
            GLOBAL_SF_ID_WM_CANCELING_PROGRAM_VIA_PINCODE = 12148,
            GLOBAL_SF_ID_WM_CLEANING_CLOTHS_TH_DISIN = 12149,
            GLOBAL_SF_ID_WM_ADJUSTMENT_DOSING_RELAY_1 = 12153,
            GLOBAL_SF_ID_WM_ADJUSTMENT_DOSING_RELAY_2 = 12154,
            GLOBAL_SF_ID_WM_ADJUSTMENT_DOSING_RELAY_3 = 12155,
            GLOBAL_SF_ID_WM_ADJUSTMENT_DOSING_RELAY_4 = 12156,
            GLOBAL_SF_ID_WM_ADJUSTMENT_DOSING_RELAY_5 = 12157,
            GLOBAL_SF_ID_WM_ADJUSTMENT_DOSING_RELAY_6 = 12158,
            /// <summary>
            /// The TD band starts at 16001, and 16000 has no member.
            /// </summary>
            GLOBAL_SF_ID_TD_FACTORY_DEFAULT = 16001,
            GLOBAL_SF_ID_TD_LANGUAGE = 16002,
            GLOBAL_SF_ID_TD_CLOCK_FORMAT = 16003,
            GLOBAL_SF_ID_TD_CLOCK_SYNCHRONISE = 16004,
            GLOBAL_SF_ID_TD_BASIC_COSTS_ELECTRICITY_BDP = 16005,
            GLOBAL_SF_ID_TD_BASIC_COSTS_ELECTRICIYT_ADP = 16006,
            GLOBAL_SF_ID_TD_DRYING_LEVEL_COTTONS = 16007,
            GLOBAL_SF_ID_TD_DRYING_LEVEL_MIN_IRON = 16008,
            GLOBAL_SF_ID_TD_DRYING_LEVEL_AUTOMATIC = 16009,
            GLOBAL_SF_ID_TD_EXTENDED_COOL_DOWN = 16010,
            GLOBAL_SF_ID_TD_CLEAN_OUT_AIRWAYS = 16011,
            GLOBAL_SF_ID_TD_BUZZER_ON = 16012,
            GLOBAL_SF_ID_TD_FINISH_TONE_VOLUME = 16013,
            GLOBAL_SF_ID_TD_KEYPAD_TONE = 16014,
            GLOBAL_SF_ID_TD_CONDUCTIVITY = 16015,
            GLOBAL_SF_ID_TD_DRYING_LEVELS_EXTENDED = 16016,
            GLOBAL_SF_ID_TD_TOTAL_CONSUMPTION = 16017,
            GLOBAL_SF_ID_TD_TOTAL_CONSUMPTION_RESET = 16018,
            GLOBAL_SF_ID_TD_CODE_ACTIVE = 16019,
            GLOBAL_SF_ID_TD_CODE = 16020,
            GLOBAL_SF_ID_TD_BRIGHTNESS_DISPLAY = 16021,
            GLOBAL_SF_ID_TD_CONTRAST_DISPLAY = 16022,
            GLOBAL_SF_ID_TD_BRIGHTNESS_BUTTONS = 16023,
            GLOBAL_SF_ID_TD_DISPLAY_SWITCH_OFF_STATUS = 16024,
            GLOBAL_SF_ID_TD_MACHINE_SWITCH_OFF_STATUS = 16025,
            GLOBAL_SF_ID_TD_MEMORY = 16026,
            GLOBAL_SF_ID_TD_ANTI_CREASE = 16027,
            GLOBAL_SF_ID_TD_DELAY_START = 16028,
            GLOBAL_SF_ID_TD_TORRITO_AT_HOME = 16029,
            GLOBAL_SF_ID_TD_REMOTE_CONTROL = 16030,
            GLOBAL_SF_ID_TD_SMART_GRID = 16031,
            GLOBAL_SF_ID_TD_LOAD = 16032,
            GLOBAL_SF_ID_TD_MAINS_VOLTAGE = 16033,
            GLOBAL_SF_ID_TD_COMPRESSOR_TYPE = 16034,
            GLOBAL_SF_ID_TD_DISPLAY_MAXIMUM_LOAD = 16035,
            GLOBAL_SF_ID_TD_MAINS_FREQUENCY = 16036,
            GLOBAL_SF_ID_TD_TORRITO_WELCOME_SCREEN = 16037,
            GLOBAL_SF_ID_TD_CONSUMPTION_DATA = 16038,
            GLOBAL_SF_ID_TD_HEATER_RATING = 16039,
            GLOBAL_SF_ID_TD_DRUM_WALL_TEMPERATURE = 16040,
            GLOBAL_SF_ID_TD_MOTOR_TYPE = 16041,
            GLOBAL_SF_ID_TD_BRIGHTNESS_LIGHT_FIELDS_DIMMED = 16042,
            GLOBAL_SF_ID_TD_PROGRAMME_INFO = 16043,
            GLOBAL_SF_ID_TD_REMOTE_UPDATE = 16044,
            GLOBAL_SF_ID_TD_COOLING_DOWN_TEMPERATURE = 16045,
            GLOBAL_SF_ID_TD_FAULT_ALARM = 16046,
            GLOBAL_SF_ID_TD_WELCOME_TONE_VOLUME = 16047,
            GLOBAL_SF_ID_TD_APPLIANCE_CONFIGURATION = 16048,
            GLOBAL_SF_ID_TD_DISPLAY_SERVICE_MODE = 16049,
            /// <summary>
            /// The values jump here from 16049 to 16080, so 16050 to 16079 are unnamed.
            /// </summary>
            GLOBAL_SF_ID_TD_EXTERNAL_EXHAUST_FLAP = 16080,
            GLOBAL_SF_ID_TD_EXTERNAL_FAN = 16081,
            GLOBAL_SF_ID_TD_PRESSURE_SENSOR = 16082,
            GLOBAL_SF_ID_TD_EXTERNAL_EXHAUST_FLAP_DELAY = 16083,
            GLOBAL_SF_ID_TD_DRYING_LEVEL_MACHINE_IRON_DRY = 16085,
            GLOBAL_SF_ID_TD_DURATION_COOL_AIR = 16086,
            GLOBAL_SF_ID_TD_DURATION_WARM_AIR = 16087,
            GLOBAL_SF_ID_TD_CLEAN_FILTERS_ACTIVE = 16088,
            GLOBAL_SF_ID_TD_STANDARD = 16089,
            GLOBAL_SF_ID_TD_SAFETY_COOLING = 16090,
            GLOBAL_SF_ID_TD_DISPLAY_RESIDUAL_MOISTURE = 16091,
            GLOBAL_SF_ID_TD_DISPLAY_DURATION = 16092,
            GLOBAL_SF_ID_TD_DISPLAY_GENTLE = 16093,
            GLOBAL_SF_ID_TD_DISPLAY_RES_MOIST_PERCENTAGE = 16094,
            GLOBAL_SF_ID_TD_LOGO = 16097,
            GLOBAL_SF_ID_TD_CLEAN_FILTERS_INTERVAL = 16098,
            /// <summary>
            /// These two members sit apart at 16253 and 16254, and 16099 to 16252 are unnamed.
            /// </summary>
            GLOBAL_SF_ID_TD_CONTROL_TYPE = 16253,
            GLOBAL_SF_ID_TD_DRYER_TYPE = 16254,
            GLOBAL_SF_ID_GLOBAL_RESERVED_INVALID = 32767
        }

        /// <summary>
        /// The values run from 0 to 7 with no gaps, and UNKNOWN (0) is the default.
        /// </summary>
        public enum GLOBAL_EnumStateDescalingCartridge : int
        {
            GLOBAL_DESCALING_CARTRIDGE_STATE_UNKNOWN = 0,
            GLOBAL_DESCALING_CARTRIDGE_STATE_ABSENT = 1,
            GLOBAL_DESCALING_CARTRIDGE_STATE_NOT_FLOODED = 2,
            GLOBAL_DESCALING_CARTRIDGE_STATE_DISSOLVE = 3,
            GLOBAL_DESCALING_CARTRIDGE_STATE_FULL = 4,
            GLOBAL_DESCALING_CARTRIDGE_STATE_SOON_EMPTY = 5,
            GLOBAL_DESCALING_CARTRIDGE_STATE_EMPTY = 6,
            GLOBAL_DESCALING_CARTRIDGE_STATE_EXPIRED = 7
        }

        /// <summary>
        /// Only 0 and 32767 are named. Any other sub-phase number received casts to an unnamed
        /// value, and Enum.IsDefined is false for it.
        /// </summary>
        public enum GLOBAL_EnumSubPPhaseId : int
        {
            GLOBAL_SUBPPHASE_NONE = 0,
            GLOBAL_SUBPPHASE_RESERVED_INVALID = 32767
        }

        /// <summary>
        /// The codes fall into a low group (0, 1, 2, 8, 15, 17) and a high group from 12102 upward.
        /// INVALID is declared before the last three members but is the largest value.
        /// Enum.GetValues sorts by value, so it lists INVALID last, after 12142.
        /// </summary>
        public enum GLOBAL_EnumUserRequestId : int
        {
            GLOBAL_USER_REQ_NO_USE = 0,
            GLOBAL_USER_REQ_START = 1,
            GLOBAL_USER_REQ_CANCEL = 2,
            GLOBAL_USER_REQ_START_DELAY = 8,
            GLOBAL_USER_REQ_FACTORY_SETTINGS = 15,
            GLOBAL_USER_REQ_NEXT = 17,
            /// <summary>
            /// The values jump from 17 to 12102. 12102 is also a setting id in GLOBAL_EnumSfId, so
            /// a request code must be read as this type to mean a request.
            /// </summary>
            GLOBAL_USER_REQ_STOP = 12102,
            GLOBAL_USER_REQ_PAUSE = 12103,
            GLOBAL_USER_REQ_ADD_LAUNDRY = 12106,
            GLOBAL_USER_REQ_RESET_MAINTENANCE_INTERVAL = 12108,
            GLOBAL_USER_REQ_CHECK_SUPERVISOR_LEVEL_CODE = 12109,
            GLOBAL_USER_REQ_CHANGE_SUPERVISOR_LEVEL_CODE = 12110,
            GLOBAL_USER_REQ_CANCEL_WITH_PINCODE_CHECK = 12111,
            GLOBAL_USER_REQ_CANCEL_WITH_PINCODE_CHANGE = 12112,
            GLOBAL_USER_REQ_EMPTY_LEVEL_WARNING_RESET = 12113,
            GLOBAL_USER_REQ_PROG_START_LOCKED_PAYMENT = 12114,
            GLOBAL_USER_REQ_TWINDOS_AUTO_SELECTION = 12115,
            GLOBAL_USER_REQ_TWINDOS_START_CARE_PROCESS = 12116,
            GLOBAL_USER_REQ_SUPERVISOR_LEVEL_CODE_LOCKED = 12117,
            /// <summary>
            /// 12118 to 12120 have no member, because the values jump from 12117 to 12121.
            /// </summary>
            GLOBAL_USER_REQ_RESET_ERROR_CODES = 12121,
            GLOBAL_USER_REQ_RESET_TOTAL_CONSUMPTION = 12122,
            GLOBAL_USER_REQ_WETXXL_EMPTY_SYSTEM = 12123,
            GLOBAL_USER_REQ_START_SIMULATION_LOCKED = 12124,
            GLOBAL_USER_REQ_CANCEL_LOCKED = 12125,
            GLOBAL_USER_REQ_CANCEL_WITH_PINCODE_LOCKED = 12126,
            GLOBAL_USER_REQ_CHILD_SAFETYLOCK_ENABLE = 12127,
            GLOBAL_USER_REQ_CHILD_SAFETYLOCK_DISABLE = 12128,
            GLOBAL_USER_REQ_TWINDOS_CANCEL_CARE_PROCESS = 12129,
            GLOBAL_USER_REQ_MOBILE_CONTROL_ENABLE = 12130,
            GLOBAL_USER_REQ_MOBILE_CONTROL_DISABLE = 12131,
            GLOBAL_USER_REQ_START_BUTTON_PRESSED = 12132,
            GLOBAL_USER_REQ_UNLOCK_DEVICE = 12133,
            GLOBAL_USER_REQ_CHANGE_USER_LEVEL_PIN_CODE = 12134,
            GLOBAL_USER_REQ_CHECK_USER_LEVEL_PIN_CODE = 12135,
            GLOBAL_USER_REQ_ACTIVATE_USER_LEVEL_PIN_CODE = 12136,
            GLOBAL_USER_REQ_DEACTIVATE_USER_LEVEL_PIN_CODE = 12137,
            GLOBAL_USER_REQ_RESET_USER_LEVEL_PIN_CODE = 12138,
            GLOBAL_USER_REQ_START_REMOTE_UPDATE = 12139,
            /// <summary>
            /// The members after this one have smaller values than it, even though they are
            /// declared later.
            /// </summary>
            GLOBAL_USER_REQ_INVALID = 32767,
            GLOBAL_USER_REQ_TWINDOS_SET_FILLING_LEVEL = 12140,
            // The code gives no value for RESUME; 12141 is the next free number.
            GLOBAL_USER_REQ_RESUME = 12141,
            // The code gives no value for TWINDOS_INIT; 12142 is the next free number.
            GLOBAL_USER_REQ_TWINDOS_INIT = 12142
        }

        /// <summary>
        /// The values run from 0 to 60, except 47, which has no member. Each code names how a raw
        /// number elsewhere is to be read, and 0 means it has no interpretation.
        /// </summary>
        public enum GLOBAL_EnumValueInterpretation : int
        {
            GLOBAL_VALINT_NO_INTERPRETATION = 0,
            GLOBAL_VALINT_PERCENT_VALUE = 1,
            GLOBAL_VALINT_TEMPERATURE1C_VALUE = 2,
            GLOBAL_VALINT_TEMPERATURE100C_VALUE = 3,
            GLOBAL_VALINT_TEMPERATURE100F_VALUE = 4,
            GLOBAL_VALINT_DURATIONSEC_VALUE = 5,
            GLOBAL_VALINT_DURATIONMIN_VALUE = 6,
            GLOBAL_VALINT_STEP_VALUE = 7,
            GLOBAL_VALINT_WEIGHTGRAM_VALUE = 8,
            GLOBAL_VALINT_NUMERICAL_VALUE = 9,
            GLOBAL_VALINT_DATE = 10,
            GLOBAL_VALINT_MICROWAVE_POWER_STEPS = 11,
            GLOBAL_VALINT_RF_POWER = 12,
            GLOBAL_VALINT_RF_ENERGY = 13,
            GLOBAL_VALINT_RF_MODE = 14,
            GLOBAL_VALINT_BROWNING = 15,
            GLOBAL_VALINT_DEGREE_OF_COOKING = 16,
            GLOBAL_VALINT_TIME_FORMAT = 17,
            GLOBAL_VALINT_TIME_PRESENTATION = 18,
            GLOBAL_VALINT_LANGUAGE = 19,
            GLOBAL_VALINT_BURST_OF_STEAM = 20,
            GLOBAL_VALINT_DISPLAY_SCHEME = 21,
            GLOBAL_VALINT_DISPLAY_IN_STANDBY = 22,
            GLOBAL_VALINT_LIGHTING = 23,
            GLOBAL_VALINT_TEMPERATURE_UNIT = 24,
            GLOBAL_VALINT_WEIGHT_UNIT = 25,
            GLOBAL_VALINT_START_SCREEN = 26,
            GLOBAL_VALINT_WATER_HARDNESS = 27,
            GLOBAL_VALINT_TEST_STATE = 28,
            GLOBAL_VALINT_TIME_UTC = 29,
            GLOBAL_VALINT_VOLTAGEANDFREQUENCY = 30,
            GLOBAL_VALINT_STARTPOINT = 31,
            GLOBAL_VALINT_ENDPOINT = 32,
            GLOBAL_VALINT_PARAMETER_SHAPE = 33,
            GLOBAL_VALINT_STARTPOINT_OR_RIGHT_NOW = 34,
            GLOBAL_VALINT_WATER_LEVEL_MMWS = 35,
            GLOBAL_VALINT_WATER_INLET_WAY = 36,
            GLOBAL_VALINT_DRUM_SPEED_RPM = 37,
            GLOBAL_VALINT_ON_OFF = 38,
            GLOBAL_VALINT_DOOR_SWITCH = 39,
            GLOBAL_VALINT_DOOR_LOCK_SWITCH = 40,
            GLOBAL_VALINT_WPS_SWITCH = 41,
            GLOBAL_VALINT_TWINDOS_CONTAINER1_SWITCH = 42,
            GLOBAL_VALINT_TWINDOS_CONTAINER2_SWITCH = 43,
            GLOBAL_VALINT_ECO_WATER_LITER = 44,
            GLOBAL_VALINT_ECO_ENERGY_KWH = 45,
            GLOBAL_VALINT_ECO_ENERGY_WATT = 46,
            /// <summary>
            /// This member is 48 because 47 is skipped. Code that treats the codes as a dense array
            /// indexed by value needs a slot for the missing 47.
            /// </summary>
            GLOBAL_VALINT_TEMPERATURE1F_VALUE = 48,
            GLOBAL_VALINT_DRUM_SPEED10_RPM = 49,
            GLOBAL_VALINT_OPERATION_MODE = 50,
            GLOBAL_VALINT_NAME = 51,
            GLOBAL_VALINT_TIME_BACKGROUND = 52,
            GLOBAL_VALINT_DISPLAY_BRIGHTNESS = 53,
            GLOBAL_VALINT_DISPLAY_CONTRAST = 54,
            GLOBAL_VALINT_VOLUME_SIGNAL_TONES_LEVEL = 55,
            GLOBAL_VALINT_VOLUME_KEY_TONE = 56,
            GLOBAL_VALINT_MOTOE_POSITION_VALUE = 57,
            GLOBAL_VALINT_DOOR_EXT_OPENING_ENABLED_VALUE = 58,
            GLOBAL_VALINT_WAW_POSITION_VALUE = 59,
            GLOBAL_VALINT_WAW_DIRECTION_VALUE = 60
        }
    }
}
