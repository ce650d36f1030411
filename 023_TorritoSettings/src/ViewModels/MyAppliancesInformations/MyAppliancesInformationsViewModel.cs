/*
 * Builds the read-only information list for one appliance. Init validates its arguments, fills
 * Content with a name row, a remote access row and type, serial and material number rows, and then
 * announces the new list. The remote access row starts out showing the error text. GetRemoteAccess
 * updates it later, and because Init starts that method without awaiting it, Init returns before
 * the host's cloud status is known. Each Init call rebuilds the list from scratch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.ListItems;
using Torrito.Core.CloudConnection.REST.Interfaces;

namespace Torrito.Settings.ViewModels.MyAppliancesInformations
{
  public class MyAppliancesInformationsViewModel : ViewModelBase
  {
    private readonly IHostNetworkSettingsService _hostNetworkSettingsService;

    private KeyValueItemViewModel _remoteAccessViewModel;

    private string RemoteAccessTitle => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1__INFO".Localize();

    private string TypeTitle => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY3__INFO".Localize();

    private string SerialNumberTitle => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY4__INFO".Localize();

    private string MaterialNumberTitle => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY5__INFO".Localize();

    private string ChangeApplianceNameTitle => "APP__APPLIANCE_SETTINGS_SECTIONHEADER_APPLIANCE_NAME__INFO".Localize();

    // Remote access
    private string RemoteAccessConnected => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1_VALUE1__INFO".Localize();

    private string RemoteAccessNotConnected => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1_VALUE2__INFO".Localize();

    private string RemoteAccessError => "APP__APPLIANCES_DEVICENAME_PLACEHOLDER_MATERIALNUMBER__INFO".Localize();

    public IList<INotifyPropertyChanged> Content { get; private set; }

    public MyAppliancesInformationsViewModel(IHostNetworkSettingsService hostNetworkSettingsService)
    {
      // The service is required because every Init starts a remote access lookup through it.
      if(hostNetworkSettingsService == null)
        throw new ArgumentNullException(nameof(hostNetworkSettingsService));

      _hostNetworkSettingsService = hostNetworkSettingsService;
    }



    public void Init(Core.Cloud.DataModels.Device.Device device, string hostname)
    {
      if(device == null)
      {
        throw new ArgumentNullException(nameof(device));
      }
      // Whitespace-only hostnames are rejected as well as null or empty ones, since the hostname
      // is passed to the remote access lookup.
      if(string.IsNullOrWhiteSpace(hostname))
      {
        throw new ArgumentException("parameter has to be filled", nameof(hostname));
      }

      // The row is kept in a field so GetRemoteAccess can replace its value once the status
      // arrives; until then it shows the error text.
      _remoteAccessViewModel = new KeyValueItemViewModel(RemoteAccessTitle, RemoteAccessError);
      // The name row shows the device name when it is non-empty and otherwise the device type
      // display string; the label rows pass null through when the identification or label is
      // missing.
      var content = new List<INotifyPropertyChanged>
                    {
                      new TextSubtitleItemViewModel(ChangeApplianceNameTitle, !string.IsNullOrEmpty(device.DeviceIdentification?.DeviceName) ? device.DeviceIdentification?.DeviceName : device.DeviceIdentification?.DeviceType_DisplayString()),
                      _remoteAccessViewModel,
                      new KeyValueItemViewModel(TypeTitle, device.DeviceIdentification?.DeviceIdentificationLabel?.TechnologyType),
                      new KeyValueItemViewModel(SerialNumberTitle, device.DeviceIdentification?.DeviceIdentificationLabel?.FabricationNumber),
                      new KeyValueItemViewModel(MaterialNumberTitle, device.DeviceIdentification?.DeviceIdentificationLabel?.MaterialNumber)
                    };
      Content = content;
      OnPropertyChanged(nameof(Content));

      // The lookup is started without awaiting, so Init returns while it is still running; the
      // continuation runs only if the task faults, and it does nothing.
      GetRemoteAccess(hostname).ContinueWith(task => { }, TaskContinuationOptions.OnlyOnFaulted);
    }

    private async Task GetRemoteAccess(string hostname)
    {
      var remoteAccessState = string.Empty;

      try
      {
        var cloudStatus = (await _hostNetworkSettingsService.GetRemoteAccessAsync(hostname)).CloudStatus;
        // Only NotConnected and Connected get their own text; any other state, and any exception
        // from the service, shows the error text.
        switch(cloudStatus)
        {
          case Connectivity.RemoteAccessState.NotConnected:
            remoteAccessState = RemoteAccessNotConnected;
            break;
          case Connectivity.RemoteAccessState.Connected:
            remoteAccessState = RemoteAccessConnected;
            break;
          default:
            remoteAccessState = RemoteAccessError;
            break;
        }
      }
      catch(Exception)
      {
        remoteAccessState = RemoteAccessError;
      }

      // All three outcomes are written here, after the awaited call completes.
      _remoteAccessViewModel.Value = remoteAccessState;
    }
  }
}
