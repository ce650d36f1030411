// Files of the other parts import these Torrito.Core namespaces but use no type of them (the log
// service, for one, is Torrito.Logging.LogService). C# only knows a namespace that holds a type, so
// each gets one internal marker type here and nothing else.

namespace Torrito.Core.Logging
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Utils
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.TaskExtension
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Constant
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Adapters
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Common.Collections
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Common.Localization
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Common.ShareProtocolDryingcabinet
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Common.ShareProtocolWashingmachine
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Devices
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Domain.Model
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Domain.Model.ApplianceActions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Enums
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Messaging
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Miot.DataModels
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Objects
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Service
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Telemetry.Data
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Urls.DevicePath
{
    internal static class NamespaceMarker
    {
    }
}
