/*
 * Display names usable as the Screen property value of screen-view records.
 */
namespace Torrito.Telemetry.Model
{
    public static class TelemetryScreen
    {
        public const string AppliancesList = @"Appliances List";
        public const string LaunchScreen = @"Launch Screen";
    }
}
