/*
 * Data type of a complex app, which ComplexAppDtoExtension copies onto ComplexApp.DataTypeComplex.
 */
namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public enum DataTypeComplex
    {
        settingsDOP1Version1,
        settingsDOP1Version3,
        settingsDOP2Version1,
        settingsDOP2Version2,
        mobileControlDWDOP1Version1,
        mobileControlDryerDOP1Version1,
    }
}
