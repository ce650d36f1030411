/*
 * Edits an appliance's display name: the bound ApplianceName is length-checked as it changes, and
 * ChangeApplianceNameAsync sends it to the device cloud service, reporting the outcome through
 * NameSuccessfullyChanged or NameChangeFailed. Without a network it instead raises the base
 * no-connection event carrying a retry. IsDeviceConnected separately asks the cloud service for
 * the device and checks its status.
 */
using System;
using System.Threading.Tasks;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Exceptions;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Logging;

namespace Torrito.Settings.ViewModels.MyAppliancesDetails
{
    public class MyAppliancesChangeNameViewModel : ViewModelBase
    {
        private readonly IDeviceCloudService _deviceCloudService;
        private readonly IConnectivity _connectivityService;

        /// <summary>
        /// Localization keys, resolved through Localize each time one of the title properties is
        /// read.
        /// </summary>
        internal const string AppAppliancesEditNameTableHeaderInfo = "APP__APPLIANCE_SETTINGS_HEADLINE_APPLIANCE_NAME__INFO";
        internal const string AppAppliancesEditNameLabelInfo = "APP__APPLIANCE_SETTINGS_SECTIONHEADER_APPLIANCE_NAME__INFO";
        internal const string AppAppliancesEditNameButtonSendInfo = "APP__APPLIANCE_SETTINGS_BUTTON_APPLIANCE_NAME__INFO";

        public event EventHandler NameSuccessfullyChanged;
        public event EventHandler<string> NameChangeFailed;

        public string ChangeNameHeaderTitle => AppAppliancesEditNameTableHeaderInfo.Localize();
        public string ChangeNameLabelTitle => AppAppliancesEditNameLabelInfo.Localize();
        public string ChangeNameButtonTitle => AppAppliancesEditNameButtonSendInfo.Localize();

        public string OldApplianceName { get; set; }

        private string _applianceName;

        public string ApplianceName
        {
            get => _applianceName;
            // Validity is recomputed only when SetProperty reports a change: a 20-character name
            // is valid, a 21-character one is not. Until the first assignment IsApplianceNameValid
            // stays false.
            set
            {
                if (SetProperty(ref _applianceName, value))
                {
                    IsApplianceNameValid = value.Length <= 20;
                }
            }
        }


        private bool _isApplianceNameValid;

        public bool IsApplianceNameValid
        {
            get => _isApplianceNameValid;
            set => SetProperty(ref _isApplianceNameValid, value);
        }

        public MyAppliancesChangeNameViewModel(IDeviceCloudService deviceCloudService, IConnectivity connectivityService)
            : base(null)
        {
            _deviceCloudService = deviceCloudService;
            _connectivityService = connectivityService;
        }

        public async Task ChangeApplianceNameAsync(string fabricationNumber)
        {
            // If ApplianceName was never set, the old name is sent unchanged.
            var name = ApplianceName ?? OldApplianceName;

            if (!_connectivityService.NetworkConnectionAvailable)
            {
                // The retry reruns the whole method, including this connectivity check, with the
                // same fabrication number.
                TriggerNoActiveNetworkConnectionEvent(this, new NoActiveNetworkConnectionEventArguments()
                {
                    RetryLoadingDataMethod = () => ChangeApplianceNameAsync(fabricationNumber),
                    NavigateBack = NavigateBackModeEnum.NoNavigation
                });
                return;
            }

            try
            {
                IsDataLoaded = false;
                IsDataLoading = true;

                await _deviceCloudService.ChangeDeviceNameAsync(name, fabricationNumber);

                NameSuccessfullyChanged?.Invoke(this, EventArgs.Empty);

                IsDataLoading = false;
                IsDataLoaded = true;
            }
            catch (BaseException e)
            {
                // Cloud-layer exceptions report their localized message, any other exception its
                // raw Message below; neither is rethrown.
                NameChangeFailed?.Invoke(this, e?.LocalizedMessage);
            }
            catch (Exception e)
            {
                NameChangeFailed?.Invoke(this, e.Message);
            }
            finally
            {
                // Runs after success too, so IsDataLoaded ends false on every path.
                IsDataLoaded = false;
                IsDataLoading = false;
            }
        }

        public async Task<bool> IsDeviceConnected(string fabricationNumber)
        {
            try
            {
                var device = await _deviceCloudService.GetDeviceAsync(fabricationNumber);

                // A missing device and a status of 255 both count as not connected.
                return device != null && device.DeviceState.Status != 255;
            }
            catch (RestResponseException e)
            {
                // Only REST response failures are logged and mapped to false; other exceptions
                // reach the caller.
                LogService.Instance.Error(nameof(MyAppliancesChangeNameViewModel), e.StackTrace);
                return false;
            }
        }
    }
}
