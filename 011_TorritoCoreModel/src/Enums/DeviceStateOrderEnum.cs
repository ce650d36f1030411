/*
 * Lower values rank higher, so sorting in ascending order puts FAILURE (0) first and
 * COOLING_DEVICE (14) last.
 */
namespace Torrito.Core.Model.Enums
{
    public enum DeviceStateOrderEnum
    {
        FAILURE = 0, /* highest priority */
        INFO,
        RUNNING,
        PROGRAMMED_WAITING_TO_START,
        RINSE_HOLD,
        PAUSE,
        PROGRAMM_INTERRUPTED,
        END,
        PROGRAMMED,
        SERVICE,
        LOCKED,
        STANDBY,
        OFF,
        OTHER_STATES,
        COOLING_DEVICE /* lowest priority */
    }
}
