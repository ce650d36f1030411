/*
 * Host kinds, for example a scan filter; Unrecognized sits at int.MaxValue.
 */
namespace Torrito.Appliances.Pairing.MDNS.Model
{
    public enum HostType
    {
        Appliance,
        XGW3000,
        Qivicon,
        WiFiXKM,
        Unrecognized = int.MaxValue
    }
}
