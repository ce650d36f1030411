/*
 * Lists the devices that the host registration service reports as unregistered and tracks which
 * one the user selected. GetUnregisteredDevices clears Devices, awaits the service and wraps each
 * device in a nested ItemViewModel row. The continue button is enabled only while a row is
 * selected.
 */
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Client.TestIds;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Settings.ViewModels.Base;

namespace Torrito.Settings.ViewModels.RegisterAppliances
{
  public class UnregisteredAppliancesListViewModel : ApplianceListBaseViewModel
  {
    private readonly ISAPHostRegistrationService _sapHostRegistrationService;
    private readonly IMainThreadDispatcher       _mainThreadDispatcher;
    private ApplianceItemBaseViewModel _selectedApplianceType;

    public string PageTitle => "APP__APPLIANCE_REGISTRATION_CONTENT_HEADING__INFO".Localize();
    public string NavigationBarTitle => "APP__APPLIANCE_REGISTRATION_NAV_TITLE_ANDROID__INFO".Localize();
    public string RegisterButtonText => "APP__APPLIANCE_REGISTRATION_STEP_TWO_BUTTON_LABEL2_ANDROID__INFO".Localize();
    public string RegistrationInfoText => "APP__APPLIANCE_REGISTRATION_CONTENT_DESCRIPTION__INFO".Localize();
    /// <summary>
    /// This value is recomputed on each read; the SelectedApplianceType setter raises its change
    /// notification because it has no field of its own.
    /// </summary>
    public bool ContinueButtonEnabled => SelectedApplianceType != null;

    public ApplianceItemBaseViewModel SelectedApplianceType
    {
      get => _selectedApplianceType;
      set
      {
        if(SetProperty(ref _selectedApplianceType, value))
        {
          OnPropertyChanged(nameof(ContinueButtonEnabled));
        }
      }
    }

    public UnregisteredAppliancesListViewModel(ISAPHostRegistrationService sapHostRegistrationService, IMainThreadDispatcher mainThreadDispatcher) : base(mainThreadDispatcher)
    {
      _sapHostRegistrationService = sapHostRegistrationService;
      _mainThreadDispatcher = mainThreadDispatcher;
    }

    public async Task GetUnregisteredDevices()
    {
      // The list is cleared before the await, so it stays empty while the request runs and remains
      // empty if the request throws.
      Devices.Clear();
      // This call passes false, while RegisterApplianceViewModel passes true after a registration;
      // what the argument changes is up to the service.
      var unregisteredDevices = await _sapHostRegistrationService.GetUnregisteredDevices(false);
      foreach(var device in unregisteredDevices)
      {
        Devices.Add(new ItemViewModel(_mainThreadDispatcher,device));
      }
    }

    /// <inheritdoc />
    public class ItemViewModel : ApplianceItemBaseViewModel
    {
      private readonly Device _device;

      public override Device MyAppliance => _device;

      /// <summary>
      /// Shows the device name when it is non-empty and otherwise the device type display string; a
      /// null device yields null.
      /// </summary>
      public override string DeviceTypeText => !string.IsNullOrEmpty(_device?.DeviceIdentification?.DeviceName) ? _device?.DeviceIdentification?.DeviceName : _device?.DeviceIdentification?.DeviceType_DisplayString();

      public override string FabricationNumber => _device?.FabricationNumber;

      /// <summary>
      /// Hostname and HostType are not overridden, so these rows keep the base defaults of null and
      /// the enum's default value.
      /// </summary>
      public ItemViewModel(IMainThreadDispatcher mainThreadDispatcher, Device device) : base(mainThreadDispatcher)
      {
        _device = device;
      }
    }
  }
}
