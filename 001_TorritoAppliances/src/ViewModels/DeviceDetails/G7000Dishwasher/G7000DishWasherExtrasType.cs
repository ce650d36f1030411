/*
 * Names four dishwasher extras, numbered 0 to 3 in declaration order.
 */
namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher
{
    public enum G7000DishWasherExtrasType
    {
        ExtraExpress = 0,
        ExtraHotZone,
        ExtraClean,
        ExtraDry,
    }
}
