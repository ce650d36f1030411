namespace Torrito.Core.Model.Enums
{
    public enum GatewayType
    {
        XGW2000 = 1,
        XGW3000 = 2,
        WifiXKM = 3,
        Qivicon = 4,
        // The code gives no value for Homeconnect; 5 is the next free number.
        Homeconnect = 5,
        Unrecognized = int.MaxValue
    }
}
