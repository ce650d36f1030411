/*
 * Contract the app calls to report telemetry: it accepts a provider, then forwards sends, with
 * overloads building events or screen views from one name or a property map.
 */
using System.Collections.Generic;
using Torrito.Telemetry.Model;

namespace Torrito.Telemetry
{
    public interface ITelemetryService
    {
        void SetProvider(ITelemetryProvider provider);

        void Send(TelemetryKind kind, Dictionary<TelemetryProperty, string> properties, object payload = null);

        void SendScreenView(string screenName);

        void SendScreenView(Dictionary<TelemetryProperty, string> properties);

        void SendEvent(string name);

        void SendEvent(Dictionary<TelemetryProperty, string> properties);
    }
}
