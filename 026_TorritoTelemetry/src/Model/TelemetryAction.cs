/*
 * String constants usable as the Action property value of telemetry records.
 */
namespace Torrito.Telemetry.Model
{
    public class TelemetryAction
    {
        public const string SelectedDevice = @"SelectedDevice";
        public const string TelemetryRegistration = @"TelemetryRegistration";
    }
}
