/*
 * Distinguishes the two record types a provider receives: events and screen views.
 */
namespace Torrito.Telemetry.Model
{
    public enum TelemetryKind
    {
        Event = 0,
        ScreenView = 1
    }
}
