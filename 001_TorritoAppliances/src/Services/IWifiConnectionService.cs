using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Services
{
    public interface IWifiConnectionService
    {
        /// <summary>
        /// Checks if a device is already connected to a wifi
        /// </summary>
        /// <returns>
		/// The Wifi network device is connected to if at least one is found</returns>
        WifiNetworkViewModel ConnectedWifi();

        /// <summary>
        /// check if device is connected to given SSID
        /// </summary>
        /// <param name="ssid">ssid name</param>
        /// <returns>
        /// 'true' is client is connected to wifi for given ssid
        /// </returns>
        bool IsConnectedToSSID(string ssid);

		/// <summary>
        /// Ask the device to connect to a specified SSID
        /// </summary>
        /// <param name="ssid"></param>
        /// <param name="password"></param>
        /// <returns>True, if Device successfully connected to SSID</returns>
        Task<bool> ConnectToWifi(string ssid, string password);
    }
}
