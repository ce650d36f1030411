/*
 * Dishwasher extras for T7, implicitly numbered from 0 (Short) to 6 (DryPlus).
 */
namespace Torrito.Appliances.ViewModels
{
    public enum T7DishWasherExtrasType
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
