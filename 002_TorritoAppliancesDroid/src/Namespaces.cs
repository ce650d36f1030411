// Files of this part import these namespaces but use no type of them. C# only knows a namespace
// that holds a type, so each gets one internal marker type here.

namespace Appliances_Droid
{
    /// <summary>
    /// Static, so it can never be instantiated, and internal, so it adds no public type to the
    /// assembly; its empty body is all that is needed for the namespace to exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Droid.Adapters.DeviceSelection
{
    /// <summary>
    /// Each marker sits in its own namespace, so the single class name NamespaceMarker can repeat
    /// across all these blocks without a clash, whereas two of them in one namespace would not
    /// compile.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Droid.Base.Dictionary
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Droid.Enums
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Dialogs
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Programs
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Droid.Utils
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.NSSD
{
    /// <summary>
    /// Torrito.Appliances.NSSD gets its own marker, separate from the ones in NSSD.Configuration,
    /// NSSD.Specification and NSSD.Specification.ValueTypes further down, since each dotted name is
    /// a distinct namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Services.Logging
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.DeviceDetailsViewModels
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Autostart
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.Hobs
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceTypeCategories
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.State
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.TempControl.TempControlDetails
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.I18n
{
    /// <summary>
    /// If another file in the assembly declares a real type in one of these namespaces, the
    /// declarations merge and the marker simply sits beside that type.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.Languages
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.UI
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.ViewModels.DeviceDetails
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.Base.Controls
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.Base.Dialogs
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.Base.ViewModels
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.Base.Views.BaseViews
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.BaseViews.Controls
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.BaseViews.RotaryButton
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.Extensions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Objects
{
    /// <summary>
    /// Removing a marker can break every file whose using directive names this namespace, if
    /// nothing else in the compilation declares that namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Static
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Binding
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Resources
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Logging.Interface
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Order.Model
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Shared
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.NSSD.Configuration
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.NSSD.Specification
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Autostart.ProgramSchedulerViewModels
{
    /// <summary>
    /// A deeply nested namespace is declared by its full dotted name in one block; no enclosing
    /// namespace blocks are needed.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.ViewModels.DeviceDetails.Hobs.Items
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Base.ViewModels.DeviceDetails.TabViewModels
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.Base.Controls.DatePickers
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.BaseViews.Controls.Buttons
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.BaseViews.Controls.EditText
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Objects.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Static.Converter
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Binding.DNSSD
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Core.Resources.Resource
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Shared.Communication
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.NSSD.Specification.ValueTypes
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.BaseViews.Controls.EditText.Validation
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Binding.DNSSD.Droid
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Shared.Communication.Utility
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Appliances.Droid.BaseViews.TextViews
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torrito.Application.Droid.Fragments
{
    /// <summary>
    /// A further imported namespace would follow the same pattern: a new namespace block holding
    /// one internal static NamespaceMarker.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
