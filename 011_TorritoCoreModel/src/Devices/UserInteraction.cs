namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// First five follow the numbered values in the comments; PAUSE and NONE follow on.
    /// </summary>
    public enum UserInteraction
    {
        NO_USE, /* = 0 */
        START, /* =1 */
        CANCEL, /* =2 */
        START_DELAY, /* = 3 */
        STOP, /* = 4 */
        PAUSE,
        NONE,
        // The code gives no values for the members below; each takes the next free number (7, 8, 9).
        POWER,
        RESUME,
        TWINDOS_INIT
    }
}
