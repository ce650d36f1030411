/*
 * Host kinds with explicit values; Unknown is 0, the default of any unset field.
 */
namespace Torrito.Core.Model.Enums
{
    public enum HostTypeEnum
    {
        Unknown = 0,
        XGW2000 = 1,
        XGW3000 = 2,
        WIFI = 3,
        QIVICON = 4
    }
}
