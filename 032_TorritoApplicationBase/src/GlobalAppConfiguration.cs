using Torrito.Application.Base.Enums;

namespace Torrito.Application.Base
{
    /// <summary>
    /// The configuration of the running app, readable from everywhere.
    /// </summary>
    public static class GlobalAppConfiguration
    {
        public static IApplicationConfiguration Instance { get; set; }

        public static bool IsPro => Instance?.Gestalt == ApplicationGestalt.Application_Pro;

        public static bool IsHome => Instance?.Gestalt == ApplicationGestalt.Application_Home;
    }
}
