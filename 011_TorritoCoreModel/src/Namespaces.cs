// Files of the other parts import these Torrito.Core.Model namespaces but use no type of them. C#
// only knows a namespace that holds a type, so each gets one internal marker type here and
// nothing else.

namespace Torrito.Core.Model.Command.AppSpecs
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.ApplianceSupport
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Model.Meta
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Autostart
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.DataModels.Localization
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Model.Devices.Appliance
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Localization
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Services
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Preview.Devices
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Devices.DryingMachine
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Devices.ProtocolTwinDos
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.ApplianceSpecification
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Model.Devices.Enums
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Test
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Model.Model.Devices.AppSpec.AppSpec
{
    internal static class NamespaceMarker
    {
    }
}
