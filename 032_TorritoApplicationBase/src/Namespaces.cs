// Files of the screen parts import these Torrito.Application.Base namespaces but use no type of
// them. C# only knows a namespace that holds a type, so each gets one internal marker type here
// and nothing else.

namespace Torrito.Application.Base.App
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.Attributes
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.DependencyInjection
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.DialogBox.TextDialog
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.Factories
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.Mvvm
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.Navigation
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.T12ElectricalOvenViewModels
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.Threading
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.ViewModels.Dialog
{
    internal static class NamespaceMarker
    {
    }
}
