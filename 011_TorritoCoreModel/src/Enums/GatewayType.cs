namespace Torrito.Core.Model.Enums
{
    public enum GatewayType
    {
        XGW2000 = 1,
        XGW3000 = 2,
        WifiXKM = 3,
        Qivicon = 4,
        Unrecognized = int.MaxValue
    }
}
