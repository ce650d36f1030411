/*
 * Maps a dishwasher rinse plan's numeric program id to an image identifier string. The private
 * constants give each known id a name, and GetImageIdentifier switches on the id to pick one of
 * the static identifier strings. Several ids share one identifier. Ids with no image, ids outside
 * 0–25 and a null plan all yield an empty string.
 */
namespace Torrito.Appliances.Extensions
{
    using Torrito.Core.Model.Model;

    /// <summary>
    /// Extension class for RinsePlan class.
    /// </summary>
    public static class RinsePlanExtension
    {
        #region Private implementation
        /// <summary>
        /// Program 0 maps to this empty value, so its result cannot be told apart from that of a
        /// reserved or unknown id.
        /// </summary>
        private static readonly string NoProgram = string.Empty;
        private static readonly string Intense = "g7000_program_intense_b";
        private static readonly string ApplianceCare = "g7000_program_appliance_care_b";
        private static readonly string Eco = "g7000_program_eco_b";
        private static readonly string Auto = "g7000_program_auto_b";
        private static readonly string Normal = "g7000_program_normal_b";
        private static readonly string SolarSpar = "g7000_program_solar_spar_b";
        private static readonly string Delicate = "g7000_program_delicate_b";
        private static readonly string ExtraSilent = "g7000_program_extra_silent_b";
        private static readonly string Hygiene = "g7000_program_hygiene_b";
        private static readonly string PowerWash = "g7000_program_quick_power_wash_b";
        private static readonly string PastaPaella = "g7000_program_pasta_paella_b";
        private static readonly string WithoutUpperBasket = "g7000_program_wo_upper_basket_b";
        private static readonly string Beerglass = "g7000_program_beerglass_b";

        /// <summary>
        /// Program ids are const because switch case labels must be compile-time constants. The
        /// image identifiers above are only returned, never matched, so static readonly is enough
        /// for them.
        /// </summary>
        private const int ProgramNone = 0;
        private const int ProgramIntense = 1;
        private const int ProgramApplianceCare = 2;
        private const int ProgramEco = 3;
        private const int ProgramAutoEuAusJap = 4;
        private const int ProgramNormal = 5;
        private const int ProgramAuto = 6;
        private const int ProgramAutoEu2 = 7;
        private const int ProgramAutoEu3 = 8;
        private const int ProgramSolarSpar = 9;
        private const int ProgramDelicate = 10;
        private const int ProgramExtraSilent = 11;
        private const int ProgramHygiene = 12;
        private const int ProgramPowerWash = 13;
        private const int ProgramPastaPaella = 14;
        /// <summary>
        /// Each id marked reserved has no image, and GetImageIdentifier returns an empty string for
        /// it.
        /// </summary>
        private const int ProgramReserved15 = 15;
        private const int ProgramReserved16 = 16;
        private const int ProgramWithoutUpperBasket = 17;
        private const int ProgramReserved18 = 18;
        private const int ProgramBeerglass = 19;
        private const int ProgramReserved20 = 20;
        private const int ProgramReserved21 = 21;
        private const int ProgramEcoAus = 22;
        private const int ProgramNormalUsa = 23;
        private const int ProgramRinseAndHold = 24;
        private const int ProgramGratesAndFilters = 25;
        #endregion

        /// <summary>
        /// Gets the image identifier matched to the given program.
        /// </summary>
        public static string GetImageIdentifier(this RinsePlan rinsePlan)
        {
            // A null plan returns an empty identifier instead of throwing, so callers can pass an
            // optional plan straight through.
            if (rinsePlan == null)
            {
                return string.Empty;
            }

            // Several ids collapse to one image. Ids 4, 6, 7 and 8 all give the Auto identifier, 3
            // and 22 give Eco, and 5 and 23 give Normal. For example, a plan with ProgramId 7
            // matches ProgramAutoEu2 and returns "g7000_program_auto_b".
            switch (rinsePlan.ProgramId)
            {
                case ProgramNone:
                    return NoProgram;
                case ProgramIntense:
                    return Intense;
                case ProgramApplianceCare:
                    return ApplianceCare;
                case ProgramEco:
                    return Eco;
                case ProgramAutoEuAusJap:
                    return Auto;
                case ProgramNormal:
                    return Normal;
                case ProgramAuto:
                    return Auto;
                case ProgramAutoEu2:
                    return Auto;
                case ProgramAutoEu3:
                    return Auto;
                case ProgramSolarSpar:
                    return SolarSpar;
                case ProgramDelicate:
                    return Delicate;
                case ProgramExtraSilent:
                    return ExtraSilent;
                case ProgramHygiene:
                    return Hygiene;
                case ProgramPowerWash:
                    return PowerWash;
                case ProgramPastaPaella:
                    return PastaPaella;
                case ProgramReserved15:
                    return string.Empty;
                case ProgramReserved16:
                    return string.Empty;
                case ProgramWithoutUpperBasket:
                    return WithoutUpperBasket;
                case ProgramReserved18:
                    return string.Empty;
                case ProgramBeerglass:
                    return Beerglass;
                case ProgramReserved20:
                    return string.Empty;
                case ProgramReserved21:
                    return string.Empty;
                case ProgramEcoAus:
                    return Eco;
                case ProgramNormalUsa:
                    return Normal;
                // Ids 24 and 25 have their own names but no image, so they return an empty string
                // just like the reserved ids.
                case ProgramRinseAndHold:
                    return string.Empty;
                case ProgramGratesAndFilters:
                    return string.Empty;
                // Any id not listed, such as a negative value or 26, also yields an empty string
                // rather than an exception.
                default:
                    return string.Empty;
            }
        }
    }
}
