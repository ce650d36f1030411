/*
 * Scans for Wi-Fi networks and raises WifiFound for each scan result, either for every network or
 * only for appliance hotspots. Each start method sets the filter flag, registers this object on
 * the current context as a receiver for scan-results broadcasts, and asks WifiManager to scan.
 * OnReceive then runs whenever the system delivers results, until StopScan or Dispose unregisters
 * the receiver.
 */
using System;
using Android.Content;
using Android.Net.Wifi;
using Torrito.Appliances.Models;
using Torrito.Appliances.Services;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Services.MDNS.DNSSD;
using Torrito.Logging;

namespace Torrito.Application.Droid.Base.Services
{
    public class WifiScannerService : BroadcastReceiver, IWifiScannerService
    {
        private WifiManager _wifiManager;
        private IntentFilter _wifiScanResultIntentFilter;
        /// <summary>
        /// OnReceive reads this flag, so the last start method called decides the filter for all
        /// later results.
        /// </summary>
        private bool _useTorritoSsidFilter;

        public WifiScannerService()
        {
            var context = CurrentActivityHelper.CurrentContext;
            _wifiManager = (WifiManager)context.GetSystemService(Context.WifiService);
            _wifiScanResultIntentFilter = new IntentFilter(WifiManager.ScanResultsAvailableAction);
        }

        public event EventHandler<WifiNetworkViewModel> WifiFound;

        public void StartScan()
        {
            _useTorritoSsidFilter = false;
            RegisterReceiver();
            _wifiManager.StartScan();
        }

        public void StartScanForTorritoSSIDs()
        {
            _useTorritoSsidFilter = true;
            RegisterReceiver();
            _wifiManager.StartScan();
        }

        private void RegisterReceiver()
        {
            CurrentActivityHelper.CurrentContext.RegisterReceiver(this, _wifiScanResultIntentFilter);
        }

        public void StopScan()
        {
            UnregisterReceiver();
        }

        private void UnregisterReceiver()
        {
            try
            {
                CurrentActivityHelper.CurrentContext.UnregisterReceiver(this);
            }
            catch (Java.Lang.IllegalArgumentException exc)
            {
                // Android throws IllegalArgumentException when the receiver is not registered, so
                // StopScan and Dispose can be called repeatedly; the failure is only logged as a
                // warning.
                LogFailure($"Cannot unregister unregistered broadcastreceiver: {exc}");
            }
        }

        public void Dispose()
        {
            UnregisterReceiver();
            base.Dispose();
        }

        public override void OnReceive(Context context, Intent intent)
        {
            var results = _wifiManager.ScanResults;

            // Each result is raised on its own with no de-duplication, so the same SSID can arrive
            // more than once, in one broadcast or across scans.
            foreach (var result in results)
            {
                var network = new WifiNetwork { SSID = result.Ssid };
                var model = new WifiNetworkViewModel(network);

                // Whether a network is an appliance hotspot is decided by the view model's
                // IsApplianceHotspot.
                if (!_useTorritoSsidFilter)
                {
                    WifiFound?.Invoke(this, model);
                }
                else if (model.IsApplianceHotspot)
                {
                    WifiFound?.Invoke(this, model);
                }
            }
        }

        private void LogFailure(string errorMessage, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null)
        {
            LogService.Instance.Warning(this.GetType().FullName, $"{callerName}: {errorMessage}");
        }
    }
}
