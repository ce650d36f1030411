using System;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Services
{
    /// <summary>
    /// Found networks arrive through WifiFound, possibly many times per scan until StopScan.
    /// </summary>
    public interface IWifiScannerService
    {
        /// <summary>
        /// Invokes event with every found wifi network available.
        /// </summary>
        event EventHandler<WifiNetworkViewModel> WifiFound;

        /// <summary>
        /// Continously scans for newly available wireless networks
        /// </summary>
        void StartScan();

        /// <summary>
        /// Continously scans for newly available Torrito wireless networks
        /// </summary>
        void StartScanForTorritoSSIDs();

        /// <summary>
        /// Stops all kinds of wifi scans.
        /// </summary>
        void StopScan();
    }
}
