/*
 * Hosts the dishwasher detail screen as three tabs: the constructor pulls the appliances module's
 * view-model locator from the module registry, creates the appliance, autostart and status tab
 * view models, and publishes them as a list with the appliance tab selected. The appliance model
 * comes from the base class, typed as ApplianceTabModel, and the observer is registered for that
 * same type. Resetting the device only reports a forced update.
 */
using System.Collections.Generic;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;
using Torrito.Application.Base.ViewModels.Interfaces;
using System;
using Torrito.Application.Base.Services;
using Torrito.Application.Base;
using Torrito.Core.Structures;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher
{
	public class G7000DishwasherTabViewModel : BaseDeviceDetailsViewModel
	{
		private readonly ITabViewModel _applianceViewModel;
		private readonly ITabViewModel _autostartViewModel;
		private readonly ITabViewModel _consumablesViewModel;

		/// <summary>
		/// Order is fixed at construction: appliance, autostart, then the status tab held in the
		/// consumables field.
		/// </summary>
		private IList<ITabViewModel> _tabViewModels;

		public IList<ITabViewModel> TabViewModels
		{
			get
			{
				return _tabViewModels;
			}
			private set
			{
				SetProperty(ref _tabViewModels, value);
			}
		}

		/// <summary>
		/// Each access resolves the model through GetApplianceModel, so nothing is cached here.
		/// </summary>
		internal override ApplianceModel ApplianceModel => ApplianceTabModel;

		private ApplianceTabModel ApplianceTabModel => GetApplianceModel<ApplianceTabModel>();

		#region implemented abstract members BaseDeviceViewModel

		internal override void RegisterApplianceObserver()
		{
			RegisterApplianceObserver<ApplianceTabModel>();
		}

		#endregion

		public EventHandler<ConsumableEventArgs> OnReorderButtonTapped { get; set; }

		public G7000DishwasherTabViewModel(
			IMainThreadDispatcher mainThreadDispatcher,
			IDeviceRepository deviceRepository,
			IRestClient restClient,
			IAppliancesConnections appliancesConnections,
			ITelemetryService telemetryService) 
			: 
			base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, false)
		{
			// A missing registry, module entry or locator all end here, so construction fails with
			// ArgumentException before any tab exists.
			var locatorService = ModuleRegistry.Instance?.GetEntry<AppliancesModule>()?.ViewModelLocatorService;
			if (locatorService == null)
				throw new ArgumentException("Can not create ViewModellocator.");

			IViewModelLocatorService viewModelLocatorService = locatorService;
			_applianceViewModel = viewModelLocatorService.CreateViewModelInstance<Tabs.G7000ApplianceViewModel>();
            _autostartViewModel = viewModelLocatorService.CreateViewModelInstance<Tabs.G7000AutostartViewModel>();
            _consumablesViewModel = viewModelLocatorService.CreateViewModelInstance<Tabs.G7000StatusViewModel>();

			TabViewModels = new List<ITabViewModel>() { _applianceViewModel, _autostartViewModel, _consumablesViewModel };
            // Only the first tab is marked selected; the others keep whatever IsTabSelected value
            // their own construction gives them.
            _applianceViewModel.IsTabSelected = true;
		}

		public override void ResetDevice()
		{
			// Passes true to DeviceDidUpdate instead of clearing any state in this class.
			DeviceDidUpdate(true);
		}
	}
}
