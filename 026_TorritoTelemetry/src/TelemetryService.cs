/*
 * Holds at most one telemetry provider and routes every send to it; until a provider is set, each
 * send call does nothing because each uses a null-conditional call. SetProvider adopts a provider
 * only when its Initalize returns true, then immediately sends a registration event through it, so
 * records reach a provider only after it is set.
 */
using System;
using System.Collections.Generic;
using Torrito.Telemetry.Model;

namespace Torrito.Telemetry
{
    public class TelemetryService : ITelemetryService
    {
        #region fields
        /// <summary>
        /// Null until SetProvider succeeds; a failed Initalize leaves any previously adopted
        /// provider in place.
        /// </summary>
        private ITelemetryProvider _telemetryProvider;
        #endregion

        #region ITelemetryService
        public void SetProvider(ITelemetryProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            // If Initalize returns false, nothing is stored or sent and no error is raised.
            if (provider.Initalize())
            {
                _telemetryProvider = provider;
                // The registration event's Screen, Category and Action texts equal
                // TelemetryScreen.LaunchScreen, TelemetryCategory.AppStart and
                // TelemetryAction.TelemetryRegistration.
                _telemetryProvider?.Send(TelemetryKind.Event, new Dictionary<TelemetryProperty, string> { {TelemetryProperty.Name, "Telemetry Registration provider" },
                                                                                                           {TelemetryProperty.Screen, "Launch Screen" },
                                                                                                           {TelemetryProperty.Category, "AppStart" },
                                                                                                           {TelemetryProperty.Action, "TelemetryRegistration" } });
            }
        }

        public void Send(TelemetryKind kind, Dictionary<TelemetryProperty, string> properties, object payload = null)
        {
            _telemetryProvider?.Send(kind, properties, payload);
        }

        /// <summary>
        /// Wraps the name in a new map under TelemetryProperty.Name; for example, SendEvent("Tap")
        /// sends an Event whose map holds Name = Tap.
        /// </summary>
        public virtual void SendEvent(string name)
        {
            _telemetryProvider?.Send(TelemetryKind.Event, new Dictionary<TelemetryProperty, string>
            {
                { TelemetryProperty.Name, name }
            }, null);
        }

        public virtual void SendEvent(Dictionary<TelemetryProperty, string> properties)
        {
            _telemetryProvider?.Send(TelemetryKind.Event, properties, null);
        }

        public virtual void SendScreenView(string screenName)
        {
            _telemetryProvider?.Send(TelemetryKind.ScreenView, new Dictionary<TelemetryProperty, string>
            {
                { TelemetryProperty.Screen, screenName }
            }, null);
        }

        public virtual void SendScreenView(Dictionary<TelemetryProperty, string> properties)
        {
            _telemetryProvider?.Send(TelemetryKind.ScreenView, properties, null);
        }
        #endregion
    }
}
