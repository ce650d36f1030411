/*
 * Backs the appliance registration form: the view sets the fabrication number and purchase date,
 * and RegisterApplianceAsync registers the device through the host registration service.
 * Registration is allowed only once a purchase date is set. On success it reloads the unregistered
 * devices, refreshes the settings badge count and raises ApplianceRegisteredSuccessfully with
 * whether any unregistered devices remain. A BaseException instead raises ApplianceRegisterFailed
 * with a message.
 */
using System;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.DataModels.Device.AutomaticHostRegistration;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Exceptions;
using Torrito.Telemetry.TelemetryEnhancer;
using Torrito.Telemetry.TelemetryInterfaces;

namespace Torrito.Settings.ViewModels.RegisterAppliances
{
  public class RegisterApplianceViewModel : ViewModelBase
  {
    public event EventHandler<bool> ApplianceRegisteredSuccessfully;
    public event EventHandler<string> ApplianceRegisterFailed;

    private readonly IConnectivity _connectivityService;
    private readonly ISAPHostRegistrationService _sapHostRegistrationService;
    private readonly ISettingsBadgeCountViewModel _settingsBadgeCountViewModel;

    public string RegisterAppliancesTitle => "APP__APPLIANCE_REGISTRATION_CONTENT_HEADING__INFO".Localize();

    public string RegisterAppliancesDescription => "APP__APPLIANCE_REGISTRATION_CONTENT_DESCRIPTION__INFO".Localize();

    public string DateOfPurchaseText => "APP__APPLIANCE_REGISTRATION_STEP_TWO_LIST_ENTRY1__INFO".Localize();

    public string DateOfPurchaseDetailsText => "APP__APPLIANCE_REGISTRATION_STEP_TWO_LIST_ENTRY1_PLACEHOLDER__INFO".Localize();

    public string FabricationNumberText => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY4__INFO".Localize();

    public string RegisterApplianceButtonTitle => "APP__APPLIANCE_REGISTRATION_STEP_THREE_BUTTON_ACTIVE_LABEL__INFO".Localize();

    public string RegisterApplianceContinue => "APP__DEVICE_SCANNER_APPROVE_BUTTON_LABEL__INFO".Localize();

    public string NavigationBarTitle => "APP__APPLIANCE_REGISTRATION_NAV_TITLE_ANDROID__INFO".Localize();

    public string RegistrationErrorRetry => "APP__APPLIANCE_REGISTRATION_ERROR_ALERT_BUTTON_LABEL1__INFO".Localize();

    public string RegistrationErrorCancel => "APP__APPLIANCE_REGISTRATION_ERROR_ALERT_BUTTON_LABEL2__INFO".Localize();

    public string RegistrationErrorInfo => "APP__APPLIANCE_REGISTRATION_ERROR_ALERT_DESCRIPTION__INFO".Localize();

    public string FabricationNumber { get; set; }

    public string ApplianceName { get; set; }

    private DateTime? _dateOfPurchase;
    public DateTime? DateOfPurchase
    {
      get => _dateOfPurchase;
      set
      {
        // CanRegisterAppliance depends on the date, so its change is announced together with the
        // date's.
        if(SetProperty(ref _dateOfPurchase, value))
        {
          OnPropertyChanged(nameof(CanRegisterAppliance));
        }
      }
    }

    private bool _canRegisterAppliance;
    public bool CanRegisterAppliance
    {
      // The getter derives the value from whether a purchase date is set and writes it into the
      // field, so a value given to the setter lasts only until the next read; for example, setting
      // false while a date is set still reads true.
      get { return _canRegisterAppliance = _dateOfPurchase != null; }
      set { SetProperty(ref _canRegisterAppliance, value); }
    }

    public int UnregisteredDevicesCount { get; set; }

    public RegisterApplianceViewModel(IConnectivity connectivityService, ISAPHostRegistrationService sapHostRegistrationService,
                                      ISettingsBadgeCountViewModel settingsBadgeCountViewModel)
    {
      // All three services are required; a null one throws at construction rather than at first
      // use.
      _connectivityService = connectivityService ?? throw new ArgumentNullException(nameof(connectivityService));
      _sapHostRegistrationService = sapHostRegistrationService ?? throw new ArgumentNullException(nameof(sapHostRegistrationService));
      _settingsBadgeCountViewModel = settingsBadgeCountViewModel ?? throw new ArgumentNullException(nameof(settingsBadgeCountViewModel));
    }

    public async Task RegisterApplianceAsync()
    {
      // Because of this guard, DateOfPurchase is non-null when GetValueOrDefault is called below,
      // so the registration receives the date that was actually set.
      if(CanRegisterAppliance == false)
        return;

      if(_connectivityService.NetworkConnectionAvailable == false)
      {
        // The retry delegate is this method itself, so a retry repeats both the date check and the
        // connectivity check.
        TriggerNoActiveNetworkConnectionEvent(this, new NoActiveNetworkConnectionEventArguments()
                                                    {
                                                      RetryLoadingDataMethod = RegisterApplianceAsync,
                                                      NavigateBack = NavigateBackModeEnum.None
                                                    });
        return;
      }

      try
      {
        IsDataLoaded = false;
        IsDataLoading = true;

        // The calls run in sequence: register, reload the unregistered devices, then update the
        // badge count, so the badge update comes after the registration.
        await _sapHostRegistrationService.RegisterDevice(FabricationNumber, DateOfPurchase.GetValueOrDefault());
        var devices = await _sapHostRegistrationService.GetUnregisteredDevices(true);
        await _settingsBadgeCountViewModel.UpdateAsync();

        // For example, two devices still unregistered gives true, and none gives false.
        bool moreDevices = devices.Count > 0;
        ApplianceRegisteredSuccessfully?.Invoke(this, moreDevices);

        IsDataLoading = false;
        IsDataLoaded = true;
      }
      catch(BaseException e)
      {
        IsDataLoaded = false;
        IsDataLoading = false;
        // LocalizedMessage is used when it is non-empty; otherwise Message is used.
        var message = string.IsNullOrEmpty(e?.LocalizedMessage) ? e?.Message : e?.LocalizedMessage;
        ApplianceRegisterFailed?.Invoke(this, message);
      }
    }
  }
}
