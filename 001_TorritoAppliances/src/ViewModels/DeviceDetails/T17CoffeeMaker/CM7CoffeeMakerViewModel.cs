/*
 * Builds the coffee machine's detail screen from three tab view models, which the appliances
 * module's view model locator creates in the constructor, and observes the appliance through its
 * CM7TabModel. Loading a device passes that device and its fabrication number on to the beans tab,
 * so the tab works on the same appliance as this screen. Resetting runs the device update path
 * again. Push settings come from the cloud service, and a device with no stored settings gets a
 * new default entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.DeviceDetails.CM7;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Model.Push;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker
{
    /// <summary>
    /// Hosts the coffee machine's three tabs: drinks, beans and status. The drinks tab comes first
    /// and is selected on open.
    /// </summary>
    public class CM7CoffeeMakerViewModel : BaseDeviceDetailsViewModel
    {
        private readonly IPushNotificationConfigurationService _pushNotificationConfigurationService;
        /// <summary>
        /// Kept in a field because LoadDevice hands the device to the beans tab later; the other
        /// two tabs can only be reached through TabViewModels.
        /// </summary>
        private readonly CM7BeansViewModel _beansViewModel;
        private IList<ITabViewModel> _tabViewModels;

        public IList<ITabViewModel> TabViewModels
        {
            get => _tabViewModels;
            private set => SetProperty(ref _tabViewModels, value);
        }

        /// <summary>
        /// Resolves to CM7TabModel, the same model type that RegisterApplianceObserver registers,
        /// so the two must stay matched.
        /// </summary>
        internal override ApplianceModel ApplianceModel => GetApplianceModel<CM7TabModel>();

        public CM7CoffeeMakerViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService,
            IPushNotificationConfigurationService pushNotificationConfigurationService, IAppliancesConnections appliancesConnections, IToastService toastService, bool useNoScheduler = false)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, useNoScheduler)
        {
            _pushNotificationConfigurationService = pushNotificationConfigurationService ?? throw new ArgumentNullException(nameof(pushNotificationConfigurationService));

            // Throws when the registry or its AppliancesModule entry is missing, so this view
            // model can only be built once the module is registered.
            var viewModelLocatorService = ModuleRegistry.Instance?.GetEntry<AppliancesModule>()?.ViewModelLocatorService ?? throw new ArgumentException("Can not create ViewModellocator.");
            var drinksViewModel = viewModelLocatorService.CreateViewModelInstance<CM7DrinksViewModel>();
            _beansViewModel = viewModelLocatorService.CreateViewModelInstance<CM7BeansViewModel>();
            var statusViewModel = viewModelLocatorService.CreateViewModelInstance<CM7StatusViewModel>();

            // The list order is the tab order, so index 1 is the beans tab.
            TabViewModels = new List<ITabViewModel> { drinksViewModel, _beansViewModel, statusViewModel };
            drinksViewModel.IsTabSelected = true;
        }

        internal override void RegisterApplianceObserver()
        {
            RegisterApplianceObserver<CM7TabModel>();
        }

        /// <summary>
        /// The beans tab loads its list for the device that this screen shows.
        /// </summary>
        public override void LoadDevice(string identifier)
        {
            base.LoadDevice(identifier);

            // A null Device leaves the beans tab unchanged. Loading the same device again skips
            // the assignment: a second LoadDevice call with the same identifier leaves the beans
            // tab as it was.
            if (Device != null && _beansViewModel.Device != Device)
            {
                _beansViewModel.FabricationNumber = Device.FabricationNumber;
                _beansViewModel.Device = Device;
            }
        }

        public override void ResetDevice()
        {
            // Nothing is cleared here; the reset only calls DeviceDidUpdate with true.
            DeviceDidUpdate(true);
        }

        /// <summary>
        /// The device's push settings from the cloud; a device the cloud holds none for gets the
        /// defaults (both messages off).
        /// </summary>
        public async Task<PushConfigurationDevice> GetPushConfigurationAsync(string fabricationNumber)
        {
            // Reads the configurations of all devices and picks one by exact fabrication number
            // match. A null list or no match gives the default entry.
            var configurations = await _pushNotificationConfigurationService.GetPushConfiguration();
            return configurations?.FirstOrDefault(d => d.FabricationNumber == fabricationNumber) ?? new PushConfigurationDevice(fabricationNumber);
        }
    }
}
