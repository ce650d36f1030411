/*
 * Backs the oven's appliance tab: GetApplianceServices finds this device's services by fabrication
 * number across the cloud hosts, and GetOvenPicture then uses the camera entry of those services
 * to load a picture into ImageData. The picture call depends on Services being set first, through
 * that method or the public setter, and returns silently otherwise. Failures are reported as
 * English text in CameraError rather than as exceptions. No program selection is offered for this
 * appliance.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Appliances.Extensions;
using Torrito.Appliances.ViewModels.DeviceDetails.Items.Appliance;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Model.Appliances.T12Oven;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Extensions;
using Torrito.Telemetry;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Appliances.ModuleServices;

namespace Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven.Tabs
{
	public class H7000ApplianceViewModel : BaseMobileControlDeviceViewModel, ITabViewModel
	{
		public string TabTitle => StringLocalizationExtensions.Localize("APP__MOBILE_CONTROL_TAB_APPLIANCE__INFO");

		private readonly IDeviceCloudService _deviceCloudService;
		private bool _isTabSelected;
		public bool IsTabSelected 
		{ 
			get{ return _isTabSelected;}
			set{ SetProperty(ref _isTabSelected, value); }
		}

		private byte[] _imageData;
		public byte[] ImageData
		{
			get { return _imageData; }
			set { SetProperty(ref _imageData, value); }
		}

		private string _cameraError;
		public string CameraError 
		{
			get { return _cameraError; }
			set { SetProperty(ref _cameraError, value); }
		}

		public ICommand TabSelectedCommand
		{
			get;
			set;
		}

		internal H7000ApplianceModel H7000ApplianceModel => GetApplianceModel<H7000ApplianceModel>();

		internal override ApplianceModel ApplianceModel => H7000ApplianceModel;

		public Core.Model.DataModels.Services Services
		{
			get;
			set;
		}

		public string OkButtonLabel => StringLocalizationExtensions.Localize("APP__DIALOG_OK_BUTTON");

		public H7000ApplianceViewModel(
			IMainThreadDispatcher mainThreadDispatcher,
			IDeviceRepository deviceRepository,
			IRestClient restClient,
			IAppliancesConnections appliancesConnections,
			ITelemetryService telemetryService,
			IToastService toastService,
			IDeviceCloudService deviceCloudService)
			: base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, toastService)
		{
			_deviceCloudService = deviceCloudService;
		}

		#region implemented abstract members of BaseDeviceDetailsViewModel

		public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
		{
			// Returning null means this tab provides no program selection view model.
			return null;
		}

		#endregion

		#region implemented abstract members BaseDeviceViewModel

		internal override void RegisterApplianceObserver()
		{
			RegisterApplianceObserver<H7000ApplianceModel>();
		}

		#endregion

		public async Task GetOvenPicture()
		{
			// No services or no camera entry ends the call without touching CameraError or
			// ImageData.
			if (Services?.Camera == null)
				return;

			if (!Services.Camera.Activated)
			{
				CameraError = "Camera is not activated.";
				return;
			}

			if (!Services.Camera.Available)
			{
				CameraError = "Camera is not available.";
				return;
			}

			// A null result from the cloud service is the only fetch failure handled here; the
			// earlier ImageData stays in place.
			var bytes = await _deviceCloudService.GetPictureAsync(Services.Camera.Href);
			if (bytes == null)
			{
				CameraError = "Camera picture is not available.";
				return;
			}

			// CameraError keeps any earlier message even when a picture arrives.
			ImageData = bytes;

		}

		public async Task GetApplianceServices()
		{
			var hosts = await _deviceCloudService.GetHostsAsync();
			// Picks the first host whose device list contains this device's fabrication number;
			// the next line searches that host again to reach the device itself.
			var host = hosts?.FirstOrDefault(x => x.Devices.FirstOrDefault(d => d.FabricationNumber == Device.FabricationNumber) != null);
            // No hosts or no match sets Services to null, replacing any earlier value and turning
            // a later GetOvenPicture call into a no-op.
            Services =  host?.Devices.FirstOrDefault(x => x.FabricationNumber == Device.FabricationNumber)?.Services;
		}
    }
}
