// Files of the other parts import these Torrito.Core.Cloud namespaces but use no type of them. C#
// only knows a namespace that holds a type, so each gets one internal marker type here and
// nothing else.

namespace Torrito.Core.Cloud.DataModels.Device.AutomaticHostRegistration
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Cloud.Appliances
{
    internal static class NamespaceMarker
    {
    }
}
