// Files of this part import these namespaces but use no type of them (the one type that
// ConsumableItemViewHolder takes from Torrito.Appliances.Droid.Services stands lower). C# only
// knows a namespace that holds a type, so each gets one internal marker type here.

namespace Torrito.Appliances.Droid
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.Models
{
    internal static class NamespaceMarker
    {
    }
}
