/*
 * Lists the modes a rinse plan view can be in: create, view, edit or unknown.
 */
namespace Torrito.Appliances.Enums
{
    public enum RinsePlanViewOptions
    {
        Create,
        View,
        Edit,
        Unknown
    }
}
