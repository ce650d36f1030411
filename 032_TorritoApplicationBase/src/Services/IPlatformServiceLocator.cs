using Torrito.Core.Model;
using Torrito.Telemetry;

namespace Torrito.Application.Base.Services
{
    /// <summary>
    /// The services that the platform provides.
    /// </summary>
    public interface IPlatformServiceLocator
    {
        ITelemetryService TelemetryService { get; }

        ISerializationService SerializationService { get; }

        IPlatformHelper PlatformHelper { get; }
    }
}
