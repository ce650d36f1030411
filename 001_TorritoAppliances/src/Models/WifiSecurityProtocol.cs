namespace Torrito.Appliances.Models
{
    /// <summary>
    /// Security protocols of wifi networks
    /// </summary>
    public enum WifiSecurityProtocol
    {
        /// <summary>
        /// Declaration order gives the numeric values.
        /// </summary>
        Open,
        WEP,
        WPA
    }
}
