/*
 * Keys ComplexApps in DeviceFunctions, and it has one member.
 */
namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public enum ComplexAppName
    {
        mobileControl,
    }
}
