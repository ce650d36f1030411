/*
 * Drives the network side of appliance pairing in two stages. The first stage sends the home Wi-Fi
 * credentials to the appliance and then switches this device onto that network. After
 * ScanForAppliance has found the appliance's mDNS record, JoinCloud optionally updates the
 * appliance software, gets a TAN from the cloud, sends it to the appliance, checks that the
 * appliance shows up in the cloud and registers it in a group. Each remote step is wrapped in a
 * private helper that retries a fixed number of times and logs its own name on failure. Every scan
 * uses a new scanner wrapper, which is stored in a shared field.
 */
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Miot.DataModels;
using Torrito.Core.ObjectModel;
using Torrito.Logging;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static Torrito.Appliances.Models.Pairing.PairingState;

namespace Torrito.Appliances.Services.Pairing
{
    public class PairingService
    {
        #region Private properties
        IPairingRestService _restService;
        IWifiConnectionService _wifiConnectionService;
        IGroupRegisterService _groupRegisterService;
        IPairingMdnsScannerWrapperProvider _mdnsScannerWrapperProvider;
        /// <summary>
        /// Replaced with a fresh wrapper before each scan, because a wrapper throws if
        /// FindMDNSRecord is called again while a search is still pending.
        /// </summary>
        private IPairingMdnsScannerWrapper _mdnsScannerWrapper;
        readonly TimeSpan _mdnsScannerTimeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Most steps try up to 3 times with no pause in between. Cloud polling uses 6 attempts,
        /// each after a 5 second delay, so it waits at least 30 seconds in total.
        /// </summary>
        private const int RetryCount = 3;
        private const int RetryCount_6 = 6;
        #endregion Private properties

        #region Life cycle
        public PairingService(IPairingRestService restService, IWifiConnectionService wifiConnectionService, IGroupRegisterService groupRegisterService, IPairingMdnsScannerWrapperProvider mdnsScannerWrapperProvider)
        {
            _restService = restService;
            _wifiConnectionService = wifiConnectionService;
            _groupRegisterService = groupRegisterService;
            _mdnsScannerWrapperProvider = mdnsScannerWrapperProvider;
        }
        #endregion Life cycle

        #region Public methods
        /// <summary>
        /// Performs the home network join process.
        /// </summary>
        /// <returns>An error message or null if sucessful</returns>
        public async Task<PairingError?> JoinHomeNetwork(WifiNetwork targetHomeNetwork, string applianceIPAddress)
        {
            // The credentials go to the appliance first, at applianceIPAddress. Only after the
            // appliance accepts them does this device switch networks. A failure in either step
            // gives the same JoinHomeNetworkError.
            var credentialsSuccessful = await SendHomeNetworkCredentialsToAppliance(applianceIPAddress, targetHomeNetwork);
            if (!credentialsSuccessful)
            {
                return PairingError.JoinHomeNetworkError;
            }

            var deviceSwitchSuccessful = await ConnectDeviceToHomeNetwork(targetHomeNetwork);
            if (!deviceSwitchSuccessful)
            {
                return PairingError.JoinHomeNetworkError;
            }

            return null;
        }

        /// <summary>
        /// Scans the network for the appliance
        /// </summary>
        /// <returns>The appliance's mDns object</returns>
        public async Task<MDNSRecordTorrito> ScanForAppliance(string applianceHostName = null)
        {
            _mdnsScannerWrapper = _mdnsScannerWrapperProvider.CreateMdnsScannerWrapper();
            var (result, applianceInHomeNetwork) = await _mdnsScannerWrapper.FindMDNSRecord(applianceHostName, _mdnsScannerTimeout);

            // A timeout returns a null record, and the short-circuiting || keeps IPAddress from
            // being read in that case. A record without an IP address is also treated as not
            // found.
            if (result == PairingMdnsScannerWrapper.Result.Timeout || string.IsNullOrEmpty(applianceInHomeNetwork.IPAddress) )
            {
                LogFailure();
                return null;
            }

            return applianceInHomeNetwork;
        }

        /// <summary>
        /// Performs the cloud join process.
        /// </summary>
        /// <returns>An error message or null if sucessful</returns>
        public async Task<(PairingError? PairingError, ApplianceGroup ApplianceGroup)> JoinCloud(MDNSRecordTorrito applianceInHomeNetwork, ApplianceGroup applianceGroup, bool gatewayPairing, string targetHomeNetworkSSID)
        {
            // A null SSID skips this check, because ValidateConnectedWifi returns true for null.
            var correctLocalHotspotWifiisConnected = ValidateConnectedWifi(targetHomeNetworkSSID);
            if (!correctLocalHotspotWifiisConnected)
            {
                return (PairingError.JoinHomeNetworkError, null);
            }

            ApplianceGroup group = applianceGroup;

            // An appliance already connected to the cloud skips the update and TAN steps. It is
            // only registered in a group when its record has no GroupID; otherwise the supplied
            // group is returned unchanged.
            if (applianceInHomeNetwork.ApplianceToCloudConnectionState == ApplianceToCloudConnectionState.Connected)
            {
                if (string.IsNullOrEmpty(applianceInHomeNetwork.GroupID))
                {
                    var cloudResult = await _groupRegisterService.ProcessApplianceCloudGroupModeIfNecassary(applianceInHomeNetwork.HostName, applianceInHomeNetwork.HostType, applianceGroup, RetryCount);
                    if (!cloudResult.isValid)
                    {
                        return (PairingError.JoinCloudError, cloudResult.group);
                    }

                    return (null, cloudResult.group);
                }

                return (null, applianceGroup);
            }

            var updateResult = await UpdateApplianceIfNecessary(applianceInHomeNetwork, applianceGroup);
            if (!updateResult.success)
            {
                return (PairingError.JoinCloudError, updateResult.group);
            }
            // When no update was needed, UpdateApplianceIfNecessary returns a null group, so from
            // here on group is null and the group registration below receives null.
            group = updateResult.group;

            // Step 1: Get a TAN from the cloud.
            var tanResult = await GetTanFromCloud();
            if (!tanResult.success)
            {
                return (PairingError.JoinCloudError, group);
            }

            // Step 2: Send the TAN to the appliance.
            var sendTanResult = await SendTanToAppliance($"{applianceInHomeNetwork.IPAddress}:{applianceInHomeNetwork.Port}", tanResult.value, applianceInHomeNetwork.HostType);
            if (!sendTanResult)
            {
                return (PairingError.JoinCloudError, group);
            }

            // Step 3: Make sure the appliance is now connected to the cloud.
            if (!gatewayPairing)
            {
                var connectStatus = await VerifyApplianceConnectedToCloud(applianceInHomeNetwork.HostName);
                if (!connectStatus)
                {
                    return (PairingError.JoinCloudError, group);
                }
            }

            var cloudRegisterResult = await _groupRegisterService.ProcessApplianceCloudGroupModeIfNecassary(applianceInHomeNetwork.HostName, applianceInHomeNetwork.HostType, group, RetryCount);
            // A failed registration is only an error while the cloud was reachable. If the cloud
            // was unreachable, the method logs a warning and still reports success with the
            // returned group.
            if (!cloudRegisterResult.isValid && cloudRegisterResult.cloudIsReachable)
            {
                return (PairingError.JoinCloudError, cloudRegisterResult.group);
            }

            if (!cloudRegisterResult.cloudIsReachable)
            {
                LogWarning("Register group for host in cloud failed due to cloud error");
            }

            return (null, cloudRegisterResult.group);
        }

        #region Private methods
        /// <summary>
        /// Returns (true, null) without touching the appliance when no update is needed. Otherwise
        /// it uses the given group, or gets or creates one. Group mode is enabled only if the
        /// appliance has no GroupID yet. It then fetches the update information, starts the update
        /// and rescans to confirm it. Each failure after a group exists returns that group with
        /// false.
        /// </summary>
        private async Task<(bool success, ApplianceGroup group)> UpdateApplianceIfNecessary(MDNSRecordTorrito appliance, ApplianceGroup applianceGroup)
        {
            if (!appliance.NeedsSoftwareUpdate)
            {
                return (true, null);
            }

            var group = applianceGroup ?? await _groupRegisterService.GetOrCreateGroupAsync();

            if (group is null)
            {
                return (false, null);
            }

            if (string.IsNullOrEmpty(appliance.GroupID))
            {
                var groupModeResult = await _groupRegisterService.EnableApplianceGroupMode($"{appliance.IPAddress}:{appliance.Port}", group);
                if (!groupModeResult) { return (false, null); }
            }

            // Step 1: Get the information about the update.
            var updateResult = await GetUpdateInformation($"{appliance.IPAddress}:{appliance.Port}", group);
            if (!updateResult.success)
            {
                return (false, group);
            }

            // Step 2: Start the update.
            var updateStarted = await StartApplianceUpdate($"{appliance.IPAddress}:{appliance.Port}", group);
            if (!updateStarted)
            {
                return (false, group);
            }

            // Step 3: Rescan and verify the appliance has now been updated.
            var updateVerified = await VerifyApplianceUpdate(appliance.HostName);
            if (!updateVerified)
            {
                return (false, group);
            }

            return (true, group);
        }

        private async Task<bool> SendHomeNetworkCredentialsToAppliance(string applianceAdress, WifiNetwork targetHomeNetwork)
        {
            // This is the retry pattern shared by the helpers below: up to RetryCount attempts
            // back to back, returning on the first success and logging once after the last
            // failure.
            for (int i = 0; i < RetryCount; i++)
            {
                var success = await _restService.SendWifiCredentials(applianceAdress, targetHomeNetwork);
                if (success)
                {
                    return true;
                }
            }

            LogFailure();
            return false;
        }

        private async Task<bool> ConnectDeviceToHomeNetwork(WifiNetwork targetHomeNetwork)
        {
            // If this device is already on the target SSID, no connection attempt is made.
            var alreadyConnected = ValidateConnectedWifi(targetHomeNetwork.SSID);
            if (alreadyConnected)
            {
                return true;
            }

            for (int i = 0; i < RetryCount; i++)
            {
                var connected = await _wifiConnectionService.ConnectToWifi(targetHomeNetwork.SSID, targetHomeNetwork.Password);
                if (connected)
                {
                    return true;
                }
            }

            LogFailure();
            return false;
        }

        private async Task<(bool success, String value)> GetTanFromCloud()
        {
            for (int i = 0; i < RetryCount; i++)
            {
                var (success, value) = await _restService.GetTanFromCloud();
                if (success)
                {
                    return (true, value);
                }
            }

            LogFailure();
            return (false, null);
        }

        private async Task<bool> SendTanToAppliance(string applianceAdress, string tan, HostType hostType)
        {
            for (int i = 0; i < RetryCount; i++)
            {
                var success = await _restService.SendTanToAppliance(applianceAdress, tan, hostType);
                if (success)
                {
                    return true;
                }
            }

            LogFailure();
            return false;
        }

        private async Task<bool> VerifyApplianceUpdate(string hostName)
        {
            for (int i = 0; i < RetryCount; i++)
            {
                // A new wrapper is made on each attempt. Each pass waits 20 seconds and then scans
                // for up to 30 seconds, so three failing passes take at least 150 seconds.
                _mdnsScannerWrapper = _mdnsScannerWrapperProvider.CreateMdnsScannerWrapper();
                // Seems we need to give the appliance a few seconds to store the new software before we do the update check.
                await Task.Delay(TimeSpan.FromSeconds(20));

                var (result, rescanned) = await _mdnsScannerWrapper.FindMDNSRecord(hostName, _mdnsScannerTimeout);

                // rescanned is null after a timeout, and null == false is false, so only a found
                // record whose NeedsSoftwareUpdate is false counts as updated.
                if (rescanned?.NeedsSoftwareUpdate == false)
                {
                    return true;
                }
            }

            LogFailure();
            return false;
        }

        private async Task<bool> VerifyApplianceConnectedToCloud(string hostName)
        {
            for (int i = 0; i < RetryCount_6; i++)
            {
                // Seems we need to give the appliance a few seconds to establish a connection with the cloud
                await Task.Delay(TimeSpan.FromSeconds(5));
                // A failed cloud call does not end the loop; it just uses up one of the 6
                // attempts.
                var (success, hosts) = await _restService.GetHostsFromCloud();
                if (success)
                {
                    // The appliance counts as connected only when its host name appears in the
                    // cloud's host list, compared with ordinal, case-sensitive string equality.
                    if (hosts.ToList().Exists(h => h.Hostname == hostName))
                    {
                        return true;
                    }
                }
            }

            LogFailure();
            return false;
        }

        private async Task<bool> StartApplianceUpdate(string applianceAdress, ApplianceGroup group)
        {
            for (int i = 0; i < RetryCount; i++)
            {
                var success = await _restService.StartApplianceUpdate(applianceAdress, group);
                if (success)
                {
                    return true;
                }
            }

            LogFailure();
            return false;
        }

        private async Task<(bool success, UpdateInformation updateInformation)> GetUpdateInformation(string applianceAdress, ApplianceGroup group)
        {
            for (int i = 0; i < RetryCount; i++)
            {
                var result = await _restService.GetUpdateInformation(applianceAdress, group);
                if (result.success)
                {
                    return result;
                }
            }

            LogFailure();
            return (false, null);
        }

        /// <summary>
        /// A null SSID is treated as a match, so callers without a target network pass the check.
        /// </summary>
        private bool ValidateConnectedWifi(string targetHomeNetworkSSID)
        {
            if (targetHomeNetworkSSID is null)
            {
                return true;
            }
            return _wifiConnectionService.IsConnectedToSSID(targetHomeNetworkSSID);
        }

        private void LogFailure([CallerMemberName] string callerName = null)
        {
            // CallerMemberName fills in the calling method's name, so a failure in GetTanFromCloud
            // is logged as "GetTanFromCloud failed.".
            LogService.Instance.Error(GetType().FullName, $"{callerName} failed.");
        }

        private void LogWarning(string message, [CallerMemberName] string callerName = null)
        {
            LogService.Instance.Warning(GetType().FullName, $"{callerName} - Warning: {message}");
        }

        #endregion Private methods
        #endregion Public methods
    }
}
