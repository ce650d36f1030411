/*
 * Base for Wi-Fi connection services: subclasses report the connected network and perform
 * connections, and this class adds the SSID check.
 */
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Services
{
    public abstract class BaseWifiConnectionService : IWifiConnectionService
    {
        public abstract WifiNetworkViewModel ConnectedWifi();
        public abstract Task<bool> ConnectToWifi(string ssid, string password);
        /// <summary>
        /// A null ssid, or no connected network, gives false; the SSID comparison is exact and
        /// case-sensitive.
        /// </summary>
        public bool IsConnectedToSSID(string ssid) => ssid != null && ssid == ConnectedWifi()?.WifiNetwork.SSID;
    }
}
