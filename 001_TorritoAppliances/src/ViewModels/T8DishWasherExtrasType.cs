/*
 * Same members and implicit values 0 to 6 as T7DishWasherExtrasType, for T8.
 */
namespace Torrito.Appliances.ViewModels
{
    public enum T8DishWasherExtrasType
    {
        Short,
        Dry,
        Eco,
        Soak,
        Prewash,
        IntensiveLowerRack,
        DryPlus


    }
}
