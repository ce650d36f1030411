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
        SHORT = 6,
        // The code gives no value for MasterCareDefault; 7 is the next free number.
        MasterCareDefault = 7,
        // The code gives no value for MasterCareMicro; 8 is the next free number.
        MasterCareMicro = 8,
        // The code gives no value for MasterCareBearing; 9 is the next free number.
        MasterCareBearing = 9
    }
}
