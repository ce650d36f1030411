/*
 * Names a time of day; Empty (0) means none is set.
 */
namespace Torrito.Core.Model.Model.Autostart
{
    public enum TimeOfDayType
    {
        Empty = 0,
        Morning,
        Midday,
        Evening
    }
}
