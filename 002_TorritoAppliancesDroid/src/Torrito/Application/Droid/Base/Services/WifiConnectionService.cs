/*
 * Reports the current Wi-Fi network and switches the device to a given WPA network through
 * WifiManager, then polls to confirm the switch. ConnectToWifi reads the current network before
 * changing anything. VerifyWifiWasSwitched uses it to tell "still on the old network" from "moved
 * to the target".
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using Torrito.Appliances.Models;
using Torrito.Appliances.Services;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Droid.Base.Helpers;

namespace Torrito.Application.Droid.Base.Services
{
    public class WifiConnectionService : IWifiConnectionService
    {
        private WifiManager _wifiManager;
        private ConnectivityManager _connectivityManager;

        public WifiConnectionService()
        {
            var context = CurrentActivityHelper.CurrentContext;
            _wifiManager = (WifiManager)context.GetSystemService(Context.WifiService);
            _connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
        }

        public WifiNetworkViewModel ConnectedWifi()
        {
            if (!IsConnectedToWifiNetwork())
                return null;

            var info = _wifiManager.ConnectionInfo;
            // Android reports the SSID wrapped in double quotes, so "\"Home\"" becomes "Home" and
            // can be compared with plain names.
            return new WifiNetworkViewModel(new WifiNetwork
            {
                SSID = info.SSID.Replace("\"", ""), 
                RSSI = info.Rssi
            });
        }

        public async Task<bool> ConnectToWifi(string targetNetworkSSID, string targetNetworkPassword)
        {
            if (!_wifiManager.IsWifiEnabled)
                return false;

            var previousWifiSSID = ConnectedWifi()?.WifiNetwork.SSID;

            // Being on the target network already counts as success. With no current network, the
            // comparison against null is false.
            if (string.Equals(targetNetworkSSID, previousWifiSSID))
                return true;

            // WifiConfiguration expects the SSID and the pre-shared key wrapped in quotes.
            var wifiConfiguration = new WifiConfiguration
            {
                Ssid = $"\"{targetNetworkSSID}\"",
                PreSharedKey = $"\"{targetNetworkPassword}\""
            };

            var networkId = _wifiManager.AddNetwork(wifiConfiguration);

            _wifiManager.Disconnect();
            // Enabling with true disables the other saved networks, so the reconnect goes to this
            // one.
            _wifiManager.EnableNetwork(networkId, true);
            _wifiManager.Reconnect();

            var connectionResult =
                await VerifyWifiWasSwitched(targetNetworkSSID, previousWifiSSID);

            return connectionResult;
        }

        private async Task<bool> VerifyWifiWasSwitched(string targetWifiSSID, string previousWifiSSID)
        {
            // Makes up to three checks, three seconds apart, about nine seconds at most. Being on
            // the previous SSID at any check returns false at once, and being between networks
            // waits for the next check. With previous "Home" and target "Oven": "Home" at 3 s
            // returns false, while nothing at 3 s and "Oven" at 6 s returns true.
            var retryCount = 3;

            for (int ii = 0; ii < retryCount; ii++)
            {
                await Task.Delay(TimeSpan.FromSeconds(3));

                if (IsConnectedToSSID(previousWifiSSID))
                    return false;

                if (IsConnectedToSSID(targetWifiSSID))
                    return true;
            }

            return false;
        }

        public bool IsConnectedToSSID(string ssid)
        {
            // A null SSID, as when there was no previous network, never matches.
            if (ssid == null)
                return false;

            return ConnectedWifi()?.WifiNetwork.SSID == ssid;
        }

        private bool IsConnectedToWifiNetwork()
        {
            if (!_wifiManager.IsWifiEnabled)
                return false;

            var networkInfo = _connectivityManager.ActiveNetworkInfo;

            return networkInfo != null &&
                   networkInfo.Type == ConnectivityType.Wifi &&
                   networkInfo?.IsConnected == true;
        }
    }
}
