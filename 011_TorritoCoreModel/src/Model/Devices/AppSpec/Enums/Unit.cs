/*
 * Lists the measurement units a value can carry.
 */
namespace Torrito.Core.Model.Model.Devices.AppSpec.Enums
{
    public enum Unit
    {
        /// <summary>
        /// none is 0, the value an unset Unit field takes.
        /// </summary>
        none,
        gramm,
        kilogramm,
        liter,
        wattPerHour,
        kilowattPerHour,
        celsius,
        farenheit,
        kelvin,
        roundsPerMinute,
        pair,
        piece,
        percent,
        second,
        minute,
        hour,
        lbs
    }
}
