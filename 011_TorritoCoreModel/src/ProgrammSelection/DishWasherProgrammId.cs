/*
 * Dishwasher program identifiers, given as fixed numeric codes rather than a dense sequence.
 */
namespace Torrito.Core.Model.ProgrammSelection
{
    public enum DishWasherProgrammId
    {
        /// <summary>
        /// None (0) means no program is selected.
        /// </summary>
        None = 0,
        GSD_PL_PROGRAMM_KURZ = 51,
        GSD_PL_PROGRAMM_UNIVERSAL = 52,
        GSD_PL_PROGRAMM_INTENSIV = 53,
        GSD_PL_PROGRAMM_GLAESER = 54,
        GSD_PL_PROGRAMM_HYGIENE = 55,
        GSD_PL_PROGRAMM_ECO_EUROPA = 56,
        GSD_PL_PROGRAMM_KUNSTSTOFFE = 57,
        /// <summary>
        /// Values 58 to 60 have no member, so casting them gives an unnamed value.
        /// </summary>
        GSD_PL_PROGRAMM_KALT_VORSPUELEN = 61,
    }
}
