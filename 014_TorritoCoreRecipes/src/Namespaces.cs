// Files of the other parts import this Torrito.Core.Recipes namespace but use no type of it. C# only
// knows a namespace that holds a type, so it gets one internal marker type here and nothing else.

namespace Torrito.Core.Recipes.Shared
{
    internal static class NamespaceMarker
    {
    }
}
