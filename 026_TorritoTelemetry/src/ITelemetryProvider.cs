/*
 * Contract for a telemetry backend that initializes itself and then sends keyed property records.
 */
using System.Collections.Generic;
using Torrito.Telemetry.Model;

namespace Torrito.Telemetry
{
    public interface ITelemetryProvider
    {
        bool Initalize();

        void Send(TelemetryKind kind, Dictionary<TelemetryProperty, string> properties, object payload = null);
	}
}
