/*
 * Distinguishes a care status widget counting days (0) from cups (1).
 */
namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items
{
    public enum CareStatusWidgetType
    {
        DaysLeft = 0,
        CupsLeft = 1,
    }
}
