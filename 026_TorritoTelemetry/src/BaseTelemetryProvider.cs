/*
 * Abstract base that implements the provider contract without behavior, leaving initialization and
 * sending to each concrete subclass.
 */
using System.Collections.Generic;
using Torrito.Telemetry.Model;

namespace Torrito.Telemetry
{
    public abstract class BaseTelemetryProvider : ITelemetryProvider
    {
        public abstract bool Initalize();

        public abstract void Send(TelemetryKind kind, Dictionary<TelemetryProperty, string> properties, object payload = null);
    }
}
