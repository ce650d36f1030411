// Files of this part import these namespaces of their own but use no type of them. C# only knows a
// namespace that holds a type, so each gets one internal marker type here.

namespace Torrito.Appliances.ModuleServices
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Properties
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Models.Network
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Services.Http
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.Abstractions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.SettingsViewModels
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.Pairing.Base
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.HeadingItems
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.Items.Appliance
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Heading
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Models
{
    internal static class NamespaceMarker
    {
    }
}
