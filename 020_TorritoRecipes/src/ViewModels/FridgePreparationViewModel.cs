/*
 * Builds a map from each cooling appliance in the device repository to its super-cool and
 * super-freeze switch items, and sends each switch change to the appliance over a new cloud
 * connection. Init runs once, from the constructor, and fills the map from each device's current
 * status. Every switch item is passed SwitchValueChanged, which sets IsLoading, runs
 * SwitchDeviceState and turns the switch back off if the write did not succeed. After a successful
 * write, UpdateRepository asks the repository to refresh its devices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Recipes.ViewModels.Items.FridgePreparation;

namespace Torrito.Recipes.ViewModels
{
	public class FridgePreparationViewModel
		: BaseContentHoldingViewModel<IDictionary<Device, List<CoolingSwitchViewModel>>>
	{
		private IDictionary<Device, List<CoolingSwitchViewModel>> _content;
		private readonly IDeviceRepository _deviceRepository;
		private readonly IRestClient _restClient;
		private bool _isLoading;

		/// <summary>
		/// A new list is returned on every read, so changing the returned list does not change the
		/// filter used by Init. These three types are also the only ones that the switch in Init
		/// handles.
		/// </summary>
		public static List<DeviceTypeEnum> Types
		{
			get
			{
				return new List<DeviceTypeEnum>
				{
					DeviceTypeEnum.Refrigerator_Freezer,
					DeviceTypeEnum.DifferentialCoolingFridge,
					DeviceTypeEnum.DifferentialCoolingFreezerFridge
				};
			}
		}

		/// <summary>
		/// This field hides the base Headline, so only code that uses this type as
		/// FridgePreparationViewModel reads this localized text.
		/// </summary>
		public new string Headline = "APP__RECIPES_COOLING_DEVICE_HEADLINE_APPLIANCES__INFO".Localize();

		public static string SuperCoolString
		{
			get { return "APP__RECIPES_ACTIVATE_SUPER_COOL__INFO".Localize(); }
		}

		public static string SuperFreezeString
		{
			get { return "APP__RECIPES_ACTIVATE_SUPER_FREEZE__INFO".Localize(); }
		}

		public string CoolingHintText
		{
			get { return "APP__RECIPES_HINT_SUPER_COOL__INFO".Localize(); }
		}

		public string FreezingHintText
		{
			get { return "APP__RECIPES_HINT_SUPER_FREEZE__INFO".Localize(); }
		}

		/// <summary>
		/// Only Init sets this. Devices are the keys, so each appliance appears at most once, and
		/// its switches keep the order in which Init added them.
		/// </summary>
		public override IDictionary<Device, List<CoolingSwitchViewModel>> Content
		{
			get { return _content; }
		}

		public bool IsLoading
		{
			get { return _isLoading; }
			set { SetProperty(ref _isLoading, value, "IsLoading"); }
		}

		/// <summary>
		/// Init reads the repository right away, so Content reflects only the devices that are
		/// managed at construction time.
		/// </summary>
		public FridgePreparationViewModel(IDeviceRepository deviceRepository, IRestClient restClient)
		{
			_deviceRepository = deviceRepository ?? throw new ArgumentNullException("deviceRepository");
			_restClient = restClient ?? throw new ArgumentNullException("restClient");

			ModuleTitle = "APP__RECIPES_COOLING_DEVICE_HEADLINE__INFO".Localize();
			Init();
		}

		private void Init()
		{
			_content = new Dictionary<Device, List<CoolingSwitchViewModel>>();
            // Entries with a null Device or DeviceIdentification are dropped here, so the later
            // DeviceType reads never dereference null.
            List<ManagedDevice> managedDevicesByType = _deviceRepository.ManagedDevices
                .Where(item=>item.Device?.DeviceIdentification != null && Types.Contains(item.Device.DeviceIdentification.DeviceType))
                .ToList();

			// With no matching devices, Content stays an empty dictionary and no change
			// notification is raised.
			if (!managedDevicesByType.Any())
				return;

			foreach (var managedDevice in managedDevicesByType)
			{
				var viewModels = new List<CoolingSwitchViewModel>();
				// A programmed, waiting appliance counts as active for both the cooling and the freezing switch.
				var isCoolingActive = (managedDevice.Device.DeviceState?.Status == StatusEnum.SUPERCOOLING) ||
				                      (managedDevice.Device.DeviceState?.Status == StatusEnum.PROGRAMMED_WAITING_TO_START);
				// For example, a freezer-fridge in SUPERFREEZING gets a cool switch that is off
				// and a freeze switch that is on, while a null DeviceState leaves both switches
				// off.
				var isFreezingActive = (managedDevice.Device.DeviceState?.Status == StatusEnum.SUPERFREEZING) ||
				                       (managedDevice.Device.DeviceState?.Status == StatusEnum.PROGRAMMED_WAITING_TO_START);
				// A fridge-freezer gets only a super-cool switch, DifferentialCoolingFridge only a
				// super-freeze switch, and the freezer-fridge type gets both, cool first.
				switch (managedDevice.Device.DeviceIdentification.DeviceType)
				{
					case DeviceTypeEnum.Refrigerator_Freezer:
						viewModels.Add(new CoolingSwitchViewModel(StatusEnum.SUPERCOOLING, SuperCoolString,
							isCoolingActive, SwitchValueChanged, managedDevice.Device));
						break;
					case DeviceTypeEnum.DifferentialCoolingFridge:
						viewModels.Add(new CoolingSwitchViewModel(StatusEnum.SUPERFREEZING, SuperFreezeString,
							isFreezingActive, SwitchValueChanged, managedDevice.Device));
						break;
					case DeviceTypeEnum.DifferentialCoolingFreezerFridge:
						viewModels.Add(new CoolingSwitchViewModel(StatusEnum.SUPERCOOLING, SuperCoolString,
							isCoolingActive, SwitchValueChanged, managedDevice.Device));
						viewModels.Add(new CoolingSwitchViewModel(StatusEnum.SUPERFREEZING, SuperFreezeString,
							isFreezingActive, SwitchValueChanged, managedDevice.Device));
						break;
				}
				// This uses indexer assignment, so a device that appears twice keeps only its last
				// list instead of throwing.
				_content[managedDevice.Device] = viewModels;
			}
			OnPropertyChanged("Content");
		}

		/// <summary>
		/// vm.On is sent as the start flag, so its current value is treated as the requested state.
		/// </summary>
		private void SwitchValueChanged(CoolingSwitchViewModel vm)
		{
			if (vm == null)
				throw new ArgumentNullException("vm");

			var device = vm.Device ?? throw new ArgumentNullException("Device");

			// This is set before the write starts and is cleared only inside the continuation
			// below.
			IsLoading = true;

			// The continuation runs on all outcomes. Result is read only when the task ran to
			// completion, because reading it on a faulted or cancelled task would rethrow. On failure or false, the
			// switch goes back off. IsLoading is cleared either way.
			SwitchDeviceState(vm.On, device, vm.Type).ContinueWith(task =>
			{
				if (task.Status != TaskStatus.RanToCompletion || !task.Result)
				{
					Debugger.Break();
					vm.On = false;
				}

				IsLoading = false;
			})
			.ConfigureAwait(false);
		}

		/// <summary>
		/// Opens a connection, reads the appliance's extended details, and writes the start flag to
		/// the action of the requested feature. It returns false when that write did not run to
		/// completion. A type other than the two handled here writes nothing and returns true.
		/// </summary>
		private async Task<bool> SwitchDeviceState(bool start, Device device, StatusEnum type)
		{
			var cloudConnection = CloudDeviceConnectionFactory.GetNewConnection(_restClient, device);
			var extendedDetails = await cloudConnection.GetExtendedDetailsAsync<FridgeFreezer>();
			switch (type)
			{
				case StatusEnum.SUPERFREEZING:
					var freezeWrite = cloudConnection.WriteAppSpecRequestAsync(extendedDetails.IsSuperFreezingActive.RestActions, start);
					// The continuation runs whatever the outcome, so UpdateRepository can decide
					// from the write's status. The write's own status is checked on the next line.
					await freezeWrite.ContinueWith(UpdateRepository);
					if (freezeWrite.Status != TaskStatus.RanToCompletion)
						return false;
					break;
				case StatusEnum.SUPERCOOLING:
					var coolWrite = cloudConnection.WriteAppSpecRequestAsync(extendedDetails.IsSuperCoolingActive.RestActions, start);
					await coolWrite.ContinueWith(UpdateRepository);
					if (coolWrite.Status != TaskStatus.RanToCompletion)
						return false;
					break;
			}
			return true;
		}

		/// <summary>
		/// Refreshes the repository only after a completed write, so device states read later
		/// include the change.
		/// </summary>
		private async Task UpdateRepository(Task result)
		{
			if (result.Status == TaskStatus.RanToCompletion)
				await _deviceRepository.ForceDeviceUpdateAsync();
			else if (result.Status == TaskStatus.Canceled ||
					 result.Status == TaskStatus.Faulted)
				Debugger.Break();
		}
	}
}
