// Files of this part and of part 001 import these namespaces but use no type of them. C# only knows
// a namespace of another assembly that holds a type, so each gets one internal marker type here.

namespace Torrito.Core.Appliances.Appliances
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Enums
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Identification
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Observer
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Properties
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Model.Actions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Model.Devices
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Model.Enums
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Model.Properties
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Model.Results
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Model.Appliances.Common
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Model.Appliances.DialogOven
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Appliances.Model.Appliances.T7DishWasher.ApplianceData
{
    internal static class NamespaceMarker
    {
    }
}
