/*
 * Loads an appliance's Wi-Fi name, signal strength and five IPv4 settings from the host network
 * settings service, lets the user edit the addresses with live validation, and sends them back.
 * LoadDataAsync fills the fields and copies each value into a matching _old field. Every address
 * setter recomputes IsFormValid over all fields, SendNetworkSettingsToAppliance pushes the current
 * values, and ResetNetworkSettingsToPreviosValues restores the copies. Both network operations
 * first check connectivity, toggle IsDataLoaded and IsDataLoading, and report results through
 * events instead of throwing.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Exceptions;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Settings.ViewModels.MyAppliancesNetworkSettings
{
    public class MyAppliancesNetworkSettingsViewModel : ViewModelBase
    {
        private readonly IConnectivity _connectivityService;
        private readonly IHostNetworkSettingsService _hostNetworkSettingsService;

        /// <summary>
        /// Hold the values as last loaded, for ResetNetworkSettingsToPreviosValues; a successful
        /// send does not update them.
        /// </summary>
        private string _oldIpAddress;
        private string _oldSubnetMask;
        private string _oldRouter;
        private string _oldDns1;
        private string _oldDns2;

        private string _connectedWiFiName;
        private int _connectedWiFiStrength;
        private string _ipAddress;
        private string _subnetMask;
        private string _router;
        private string _dns1;
        private string _dns2;
        /// <summary>
        /// Starts true so the form counts as valid before anything is loaded.
        /// </summary>
        private bool _isFormValid = true;

        public event EventHandler NetworkSettingsSuccessfullyChanged;
        public event EventHandler<string> NetworkSettingsChangeFailed;
        public event EventHandler<string> NetworkSettingsDataRetrivalFailed;

        public string ConnectedWiFiName
        {
            get { return _connectedWiFiName; }
            set { SetProperty(ref _connectedWiFiName, value); }
        }

        /// <summary>
        /// Holds the 0 to 3 value computed by GetStrengthForNetwork.
        /// </summary>
        public int ConnectedWiFiStrength
        {
            get { return _connectedWiFiStrength; }
            set { SetProperty(ref _connectedWiFiStrength, value); }
        }

        /// <summary>
        /// new hides an inherited member named IpAddress; code that reaches this object through the
        /// ViewModelBase type gets the inherited member, not this property.
        /// </summary>
        public new string IpAddress
        {
            get { return _ipAddress; }
            set
            {
                // IsFormValid reflects all five address fields together; one the appliance did not
                // report (null) is left out.
                if (SetProperty(ref _ipAddress, value))
                {
                    // Validation runs only when SetProperty reports a change, so assigning the
                    // same text again leaves IsFormValid as it was.
                    ValidateIPv4(value);
                }
            }
        }

        public string SubnetMask
        {
            get { return _subnetMask; }
            set
            {
                if (SetProperty(ref _subnetMask, value))
                {
                    ValidateIPv4(value);
                }
            }
        }

        public string Router
        {
            get { return _router; }
            set
            {
                if(SetProperty(ref _router, value))
                {
                    ValidateIPv4(value);
                }
            }
        }

        public string DNS1
        {
            get { return _dns1; }
            set
            {
                if(SetProperty(ref _dns1, value))
                {
                    ValidateIPv4(value);
                }
            }
        }

        public string DNS2
        {
            get { return _dns2; }
            set
            {
                if(SetProperty(ref _dns2, value))
                {
                    ValidateIPv4(value);
                }
            }
        }

        public bool IsFormValid
        {
            get { return _isFormValid; }
            set { SetProperty(ref _isFormValid, value); }
        }

        /// <summary>
        /// These three are fields localized once when the object is built, while the =&gt;
        /// properties localize again on every read.
        /// </summary>
        public string SubmenuTitle = "APP__APPLIANCES_NETWORK_EDIT_NETWORK_SETTINGS__INFO".Localize();
        public string SaveButtonTitle = "APP__APPLIANCES_NETWORK_BUTTON_LABEL_ANDROID__INFO".Localize();
        public string IpPlaceHolder => "0.0.0.0";
        public string Title => "APP__APPLIANCES_NETWORK_NAV_TITLE_LABEL__INFO".Localize();
        public string ApplianceWifiSignalSectionHeader => "APP__WIFI_SIGNAL_STRENGTH_SECTION_HEADER__INFO".Localize();
        public string NetworkSettingsSectionHeader => "APP__APPLIANCES_NETWORK_LIST2_HEADING__INFO".Localize();
        public string WeakSignalWarning => "APP__WIFI_SIGNAL_STRENGTH_WEAK_SIGNAL_DESCRIPTION_APPLIANCE_SETTINGS__INFO".Localize();
        public string WifiNameTitle => "APP__APPLIANCES_NETWORK_LIST1_ENTRY1__INFO".Localize();
        public string ManualNetworkSettingsTitle => "APP__APPLIANCES_NETWORK_LIST1_ENTRY2__INFO".Localize();
        public string IpAddressTitle => "APP__APPLIANCES_NETWORK_LIST2_ENTRY1__INFO".Localize();
        public string SubnetMaskTitle => "APP__APPLIANCES_NETWORK_LIST2_ENTRY2__INFO".Localize();
        public string RouterTitle => "APP__APPLIANCES_NETWORK_LIST2_ENTRY3__INFO".Localize();
        public string Dns1Title => "APP__APPLIANCES_NETWORK_LIST2_ENTRY4__INFO".Localize();
        public string Dns2Title => "APP__APPLIANCES_NETWORK_LIST2_ENTRY5__INFO".Localize();
        public string SendButtonTitle => "APP__APPLIANCES_NETWORK_BUTTON_LABEL__INFO".Localize();
        public string OkButtonTitle = "APP__DIALOG_OK_BUTTON".Localize();

        public string SettingsChangingWarning =>
           "APP__APPLIANCES_NETWORK_WARNING_MESSAGE__INFO".Localize();

        public string NetworkConfigureationAppliedTitle =>
            "APP__UPDATE_ALERT_SUCCESS_TITLE__INFO".Localize();

        public string NetworkConfigureationAppliedMessage =>
            "APP__UPDATE_ALERT_SUCCESS_DESCRIPTION__INFO".Localize();

        public string ConnectionFailedTitle =>
            "APP__STANDARD_ERROR_BEHAVIOUR_NO_CONNECTION_TITLE__INFO".Localize();

        public string RequestFailedTitle =>
            "APP__NETWORK_FAILURE_COMMUNICATION_ERROR_TITLE__INFO".Localize();

        public string RequestFailedSubtitle =>
            "APP__NETWORK_FAILURE_XKM_ERROR_RETRY_MESSAGE__INFO".Localize();

        public string RetryButtonTitle =>
            "APP__NETWORK_FAILURE_BUTTON_RETRY__INFO".Localize();

        public string CancelButtonTitle =>
            "APP__NETWORK_FAILURE_BUTTON_ABORT__INFO".Localize();

        public MyAppliancesNetworkSettingsViewModel(
            IHostNetworkSettingsService hostNetworkSettingsService, 
            IConnectivity connectivityService)
            :base(null)
        {
            _hostNetworkSettingsService = hostNetworkSettingsService;
            _connectivityService = connectivityService;
        }

        public async Task LoadDataAsync(string hostName)
        {
            try
            {
               
                // The check sits inside the try, so a failure of the connectivity service itself
                // is reported through NetworkSettingsDataRetrivalFailed.
                if (_connectivityService.NetworkConnectionAvailable == false)
                {
                    // The retry delegate repeats the whole load for the same host; this path
                    // returns without touching the loading flags.
                    TriggerNoActiveNetworkConnectionEvent(this,
                     new NoActiveNetworkConnectionEventArguments()
                     {
                         RetryLoadingDataMethod = () => LoadDataAsync(hostName),
                         NavigateBack = NavigateBackModeEnum.ViewModelAndView
                     });
                    return;
                }

                IsDataLoaded = false;
                IsDataLoading = true;

                // An exception here leaves the fields at their earlier values; a null result fails
                // on the next line and is reported like any other exception.
                var networkSettings = await _hostNetworkSettingsService.GetHostNetworkSettingsAsync(hostName);

                ConnectedWiFiStrength = GetStrengthForNetwork(networkSettings.RSSI);
                ConnectedWiFiName = networkSettings.SSID;

                // Each assignment goes through its setter and revalidates, and the same value is
                // kept in the matching _old field for a later reset.
                _oldIpAddress = IpAddress = networkSettings.IP;
                _oldSubnetMask = SubnetMask = networkSettings.Subnet;
                _oldRouter = Router = networkSettings.Gateway;
                _oldDns1 = DNS1 = networkSettings.DNS1;
                _oldDns2 = DNS2 = networkSettings.DNS2;

                IsDataLoading = false;
                IsDataLoaded = true;
            }
            catch (BaseException ex)
            {
                IsDataLoaded = IsDataLoading = false;
                // BaseException supplies its localized text; any other exception passes its raw
                // Message.
                NetworkSettingsDataRetrivalFailed?.Invoke(this, ex?.LocalizedMessage);
            }
            catch (Exception ex)
            {
                IsDataLoaded = IsDataLoading = false;
                NetworkSettingsDataRetrivalFailed?.Invoke(this, ex?.Message);
            }
        }

        public async Task SendNetworkSettingsToAppliance(string hostName)
        {
            // Unlike loading, this check is outside the try, so an exception from it reaches the
            // caller; the retry arguments also pass NavigateBackModeEnum.ViewModel where loading
            // passes ViewModelAndView.
            if (_connectivityService.NetworkConnectionAvailable == false)
            {
                TriggerNoActiveNetworkConnectionEvent(this,
                    new NoActiveNetworkConnectionEventArguments()
                    {
                        RetryLoadingDataMethod = () => SendNetworkSettingsToAppliance(hostName),
                        NavigateBack = NavigateBackModeEnum.ViewModel
                    });
                return;
            }

            try
            {
                IsDataLoaded = false;
                IsDataLoading = true;

                // The values are sent as they stand in the fields, with Router mapped to the
                // settings' Gateway entry.
                var data = new Core.Model.Model.HostNetworkSettings
                {
                    DNS1 = DNS1,
                    DNS2 = DNS2,
                    Gateway = Router,
                    IP = IpAddress,
                    Subnet = SubnetMask
                };

                await _hostNetworkSettingsService.SetHostNetworkSettingsAsync(data, hostName);
                // Raised before the loading flags are reset, so handlers still see IsDataLoading
                // true.
                NetworkSettingsSuccessfullyChanged?.Invoke(this, EventArgs.Empty);

                IsDataLoading = false;
                IsDataLoaded = true;
            }
            catch (BaseException ex)
            {
                IsDataLoaded = IsDataLoading = false;
                NetworkSettingsChangeFailed?.Invoke(this, ex.LocalizedMessage);
            }
            catch (Exception ex)
            {
                IsDataLoaded = IsDataLoading = false;
                NetworkSettingsChangeFailed?.Invoke(this, ex.Message);
            }
        }

        /// <summary>
        /// Each assignment runs its setter, so IsFormValid is recomputed for the restored values;
        /// before any load the copies are null, which clears the fields and leaves the form valid.
        /// </summary>
        public void ResetNetworkSettingsToPreviosValues()
        {
            IpAddress = _oldIpAddress;
            SubnetMask = _oldSubnetMask;
            Router = _oldRouter;
            DNS1 = _oldDns1;
            DNS2 = _oldDns2;
        }

        private void ValidateIPv4(string ipString)
        {
            // Null fields are dropped, and All over an empty sequence is true, so a form with no
            // reported values is valid; an empty string, unlike null, is checked and fails.
            IsFormValid = new[] { _ipAddress, _subnetMask, _router, _dns1, _dns2 }.Where(address => address != null).All(IsValidIPv4);
        }

        private bool IsValidIPv4(string ipString)
        {
            byte tempForParsing;

            if (string.IsNullOrEmpty(ipString))
            {
                return false;
            }

            // A valid value has exactly three dots giving four parts, each 0 to 255; a fifth part,
            // a part of 256, or an empty part from two adjacent dots fails.
            string[] splitValues = ipString.Split('.');
            if (splitValues.Length != 4)
            {
                return false;
            }

            return splitValues.All(r => byte.TryParse(r, out tempForParsing));
        }

        private int GetStrengthForNetwork(int rssi)
        {
            // Without this branch -100 would give 4; the guard caps the result at 3.
            if (rssi <= -100)
            {
                return 3;
            }
            // Integer division truncates toward zero, so -60 gives -2 and then 2, -99 gives 3 and
            // -20 gives 0; readings between -100 and 0 map to 0 through 3.
            return rssi / 25 * -1;
        }  
    }
}
