/*
 * Tests how TelemetryService hands events and screen views to its provider. RecordingProvider
 * stores every Send call in order, and its constructor flag decides whether Initalize succeeds.
 * SetProvider only adopts a provider that initializes, and a successful adoption itself sends a
 * registration event before anything else.
 */
using System.Collections.Generic;
using Torrito.Telemetry;
using Torrito.Telemetry.Model;
using Xunit;

namespace Torrito.Tests
{
    public class TelemetryTests
    {
        /// <summary>
        /// Records each Send call in order; Initalize returns the flag given to the constructor.
        /// </summary>
        private class RecordingProvider : BaseTelemetryProvider
        {
            private readonly bool _initializes;
            public readonly List<(TelemetryKind Kind, Dictionary<TelemetryProperty, string> Properties)> Sent =
                new List<(TelemetryKind, Dictionary<TelemetryProperty, string>)>();

            public RecordingProvider(bool initializes = true)
            {
                _initializes = initializes;
            }

            public override bool Initalize()
            {
                return _initializes;
            }

            public override void Send(TelemetryKind kind, Dictionary<TelemetryProperty, string> properties, object payload = null)
            {
                Sent.Add((kind, properties));
            }
        }

        [Fact]
        public void EventsAndScreensReachTheProvider()
        {
            var provider = new RecordingProvider();
            var service = new TelemetryService();
            service.SetProvider(provider);
            service.SendEvent("Start pressed");
            service.SendScreenView(TelemetryScreen.AppliancesList);

            // Three sends: the registration that SetProvider sends, then the event, then the
            // screen view.
            Assert.Equal(3, provider.Sent.Count);
            Assert.Equal(TelemetryAction.TelemetryRegistration, provider.Sent[0].Properties[TelemetryProperty.Action]);
            Assert.Equal(TelemetryScreen.LaunchScreen, provider.Sent[0].Properties[TelemetryProperty.Screen]);
            Assert.Equal(TelemetryKind.Event, provider.Sent[1].Kind);
            Assert.Equal("Start pressed", provider.Sent[1].Properties[TelemetryProperty.Name]);
            Assert.Equal(TelemetryKind.ScreenView, provider.Sent[2].Kind);
            // The screen view carries the screen's display text, "Appliances List".
            Assert.Equal("Appliances List", provider.Sent[2].Properties[TelemetryProperty.Screen]);
        }

        [Fact]
        public void ProviderThatFailsToInitializeIsNotAdopted()
        {
            var working = new RecordingProvider();
            var failing = new RecordingProvider(false);
            var service = new TelemetryService();
            // Sent before any provider is set, so nothing receives it.
            service.SendEvent("dropped");
            service.SetProvider(working);
            // The failing provider's Initalize returns false, so the working one stays in place.
            service.SetProvider(failing);
            service.SendEvent(new Dictionary<TelemetryProperty, string> { { TelemetryProperty.Name, "kept" } });

            Assert.Empty(failing.Sent);
            // Sent[0] is working's registration event; Sent[1] is the event sent after both
            // SetProvider calls.
            Assert.Equal("kept", working.Sent[1].Properties[TelemetryProperty.Name]);
            Assert.Throws<System.ArgumentNullException>(() => service.SetProvider(null));
        }
    }
}
