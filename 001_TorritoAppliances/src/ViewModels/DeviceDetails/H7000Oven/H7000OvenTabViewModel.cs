/*
 * Tab-based detail screen for the H7000 oven. It creates one appliance tab through the module's
 * view model locator and marks that tab selected. It also exposes the device model as an
 * ApplianceTabModel and registers the appliance observer for that same model type.
 */
using System;
using System.Collections.Generic;
using Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven.Tabs;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven
{
    public class H7000OvenTabViewModel : BaseDeviceDetailsViewModel
    {
        private readonly ITabViewModel _applianceViewModel;
        private IList<ITabViewModel> _tabViewModels;

        public IList<ITabViewModel> TabViewModels
        {
            get => _tabViewModels;
            private set => SetProperty(ref _tabViewModels, value);
        }

        internal override ApplianceModel ApplianceModel => ApplianceTabModel;
        /// <summary>
        /// GetApplianceModel is called again on every access, so the value reflects the current
        /// model and is not cached.
        /// </summary>
        private ApplianceTabModel ApplianceTabModel => GetApplianceModel<ApplianceTabModel>();

        public H7000OvenTabViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService, bool useNoScheduler = false)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, useNoScheduler)
        {
            // Throws ArgumentException if the registry, the AppliancesModule entry or its locator
            // service is missing. The constructor cannot finish without it.
            var viewModelLocatorService = ModuleRegistry.Instance?.GetEntry<AppliancesModule>()?.ViewModelLocatorService ?? throw new ArgumentException("Can not create ViewModellocator.");
            _applianceViewModel = viewModelLocatorService.CreateViewModelInstance<H7000ApplianceViewModel>();

            // The appliance tab is the only entry, and it starts selected.
            TabViewModels = new List<ITabViewModel> { _applianceViewModel };
            _applianceViewModel.IsTabSelected = true;
        }

        internal override void RegisterApplianceObserver()
        {
            // Uses the same model type that ApplianceTabModel reads, so observer and accessor
            // refer to the same model.
            RegisterApplianceObserver<ApplianceTabModel>();
        }
    }
}
