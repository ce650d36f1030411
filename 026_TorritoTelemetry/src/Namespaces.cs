// Files of the other parts import these Torrito.Telemetry namespaces but use no type of them. C#
// only knows a namespace that holds a type, so each gets one internal marker type here and
// nothing else.

namespace Torrito.Telemetry.TelemetryEnhancer
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Telemetry.TelemetryInterfaces
{
    internal static class NamespaceMarker
    {
    }
}
