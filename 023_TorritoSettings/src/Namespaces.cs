// GatewayDetailViewModel imports these namespaces of this part but uses no type of them. C# only
// knows a namespace that holds a type, so each gets one internal marker type here and nothing else.

namespace Torrito.Settings.Style
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Settings.ViewModels.ToolCommItems
{
    internal static class NamespaceMarker
    {
    }
}
