/*
 * String constants usable as the Category property value of telemetry records.
 */
namespace Torrito.Telemetry.Model
{
    public static class TelemetryCategory
    {
        public const string AppStart = @"AppStart";
        public const string MobileControl = @"MobileControl";
    }
}
