namespace Torrito.Core.Model.ProgrammSelection
{
    /// <summary>
    /// Master Care Option
    /// </summary>
    public enum MasterCareOption
    {
        /// <summary>
        /// no MasterCare
        /// </summary>
        NO_MASTERCARE = 0,
        /// <summary>
        /// Extra gentle
        /// </summary>
        EXTRA_GENTLE = 1,
        /// <summary>
        /// Extra quiet
        /// </summary>
        EXTRA_QUIET = 2,
        /// <summary>
        /// AllergoWash
        /// </summary>
        ALLERGOWASH = 3,
        /// <summary>
        /// Intensive
        /// </summary>
        INTENSIVE = 4,
        /// <summary>
        /// Eco
        /// </summary>
        ECO = 5,
        /// <summary>
        /// Short
        /// </summary>
        SHORT = 6
    }
}
