/*
 * Declares an oven appliance model that adds no members to MobileControlModel.
 */
namespace Torrito.Core.Appliances.Model.Appliances.T12Oven
{
    public class H7000ApplianceModel : MobileControlModel
    {
    }
}
