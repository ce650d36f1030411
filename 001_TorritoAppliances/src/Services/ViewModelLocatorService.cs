/*
 * Builds view models on request for XAML binding by comparing the requested type T against a fixed
 * chain of concrete types and constructing the match with the dependencies it needs. On each call,
 * before any type test runs, it gathers shared services from GlobalAppContext and the
 * AppliancesModule entry from ModuleRegistry. It also builds a new cryptography, pairing REST and
 * group registration chain. The first branch whose type equals T returns, and an unlisted type
 * yields null. Each view model takes a different subset of the gathered services, so the
 * constructor argument lists need care when a signature changes.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Appliances.Services.Pairing;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.CloudConnection.REST.Push;
using Torrito.Order.ViewModels;
using Torrito.Telemetry;

namespace Torrito.Appliances.Services
{
    /// <summary>
    /// Service to resolve viewmodel instances for xaml usage.
    /// </summary>
    public class ViewModelLocatorService : Torrito.Application.Base.Services.IViewModelLocatorService
    {
        /// <summary>
        /// Matching uses exact Type equality, so a base class or subclass of a listed view model
        /// does not match and ends in null. Because the match is exact, each "as T" cast cannot
        /// fail. The where constraint only keeps T a reference type implementing IViewModelBase.
        /// </summary>
        public T CreateViewModelInstance<T>() where T : class, Torrito.Application.Base.ViewModels.Interfaces.IViewModelBase
        {
            // These reads happen on every call before any type test, so each request touches every
            // property, including ones that only a single branch uses.
            var mainThreadDispatcher = GlobalAppContext.Instance.MainThreadDispatcher;
            var deviceRepository = GlobalAppContext.Instance.DeviceRepository;
            var sessionStore = GlobalAppContext.Instance.SessionStore;
            var restClient = GlobalAppContext.Instance.RestClient;
            var connectionService = GlobalAppContext.Instance.AppliancesConnections;
            var deviceCloudService = GlobalAppContext.Instance.DeviceCloudService;
            // Used by a single branch, CM7BeansViewModel, for its BeansListService.
            var appliancesModule = ModuleRegistry.Instance.GetEntry<AppliancesModule>();
            var telemetryService = GlobalAppContext.Instance.TelemetryService;
            var toastService = GlobalAppContext.Instance.ToastService;
            var platformHelper = GlobalAppContext.Instance.PlatformHelper;
            var autostartService = GlobalAppContext.Instance.DeviceAutostartService;
            var connectivity = GlobalAppContext.Instance.Connectivity;
            // A new CryptographyService over a new CryptoProvider is created per call; only
            // DeviceListViewModel ends up using it, through groupRegisterService.
            var cryptoService = new CryptographyService(new Pairing.Cryptography.CryptoProvider());
            // PairingRestService reads RestClient and DeviceCloudService straight from the global
            // context, which are the same properties already held in restClient and
            // deviceCloudService.
            var pairingService = new PairingRestService(GlobalAppContext.Instance.RestClient, new PairingJsonService(), cryptoService, GlobalAppContext.Instance.DeviceCloudService);
            // Created per call, so each DeviceListViewModel gets its own group registration
            // service rather than one shared across requests.
            var groupRegisterService = new GroupRegisterService(cryptoService, pairingService);
            // Needed only by CM7CoffeeMakerViewModel.
            var pushNotificationConfigurationService = GlobalAppContext.Instance.PushNotificationConfigurationService;

            if (typeof(T) == typeof(ShellViewModel))
            {
                // ShellViewModel takes no dependencies.
                return new ShellViewModel() as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceListViewModel))
            {
                // The only branch that uses groupRegisterService and the local deviceCloudService.
                return new Appliances.ViewModels.DeviceListViewModel(mainThreadDispatcher, deviceRepository, connectionService, sessionStore, telemetryService, deviceCloudService, groupRegisterService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.GenericDeviceDetailsViewModel))
            {
                // The common argument set for appliance detail screens is dispatcher, device
                // repository, REST client and telemetry, in that order; most branches below reuse
                // it.
                return new Appliances.ViewModels.GenericDeviceDetailsViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T1WashingMachineViewModel))
            {
                // The trailing false is a fixed constructor argument. The same literal goes to
                // CM7CoffeeMakerViewModel, T24WasherDryerViewModel and H7000OvenTabViewModel, so
                // every instance from this locator gets that value.
                return new Appliances.ViewModels.T1WashingMachineViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService, false) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T2TumbleDryerViewModel))
            {
                return new Appliances.ViewModels.T2TumbleDryerViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T7DishWasherViewModel))
            {
                return new Appliances.ViewModels.T7DishWasherViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T8DishWasherViewModel))
            {
                return new Appliances.ViewModels.T8DishWasherViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T12ElectricalOvenViewModel))
            {
                return new Appliances.ViewModels.T12ElectricalOvenViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T13ElectricalOvenMicrowaveViewModel))
            {
                return new Appliances.ViewModels.T13ElectricalOvenMicrowaveViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T14Hobs.T14HobsViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.T14Hobs.T14HobsViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T15SteamOvenViewModel))
            {
                return new Appliances.ViewModels.T15SteamOvenViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T17CoffeeMaker.T17CoffeeMakerViewModel))
            {
                // T17CoffeeMakerViewModel keeps the common set, while the CM7 view models below
                // also take connectionService and toastService.
                return new Appliances.ViewModels.T17CoffeeMaker.T17CoffeeMakerViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7CoffeeMakerViewModel))
            {
                // Takes the widest set in the T17 group: push notification configuration, the
                // connection service and the toast service come on top of the common four,
                // followed by the fixed false.
                return new Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7CoffeeMakerViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService, pushNotificationConfigurationService, connectionService, toastService, false) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs.CM7DrinksViewModel))
            {
                // CM7DrinksViewModel and the two drink pop-ups below place connectionService
                // before telemetryService and end with toastService, which is a different order
                // from CM7CoffeeMakerViewModel.
                return new Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs.CM7DrinksViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, toastService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.CM7.CM7BeansViewModel))
            {
                // Built without dispatcher or repository; its bean list source comes from the
                // AppliancesModule entry fetched at the top.
                return new Appliances.ViewModels.DeviceDetails.CM7.CM7BeansViewModel(restClient, appliancesModule.BeansListService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs.CM7StatusViewModel))
            {
                // Same arguments as the drink view models, plus platformHelper at the end.
                return new Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs.CM7StatusViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, toastService, platformHelper) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp.CM7DrinkPopUpTeaViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp.CM7DrinkPopUpTeaViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, toastService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp.CM7DrinkPopUpCoffeeViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp.CM7DrinkPopUpCoffeeViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, toastService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T25WarmingDrawer.WarmingDrawerViewModel))
            {
                // WarmingDrawerViewModel takes only the repository, REST client and toast service,
                // with no dispatcher or telemetry.
                return new Appliances.ViewModels.T25WarmingDrawer.WarmingDrawerViewModel(deviceRepository, restClient, toastService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T18HoodViewModel))
            {
                return new Appliances.ViewModels.T18HoodViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T19FridgeViewModel))
            {
                return new Appliances.ViewModels.T19FridgeViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T20FreezerViewModel))
            {
                return new Appliances.ViewModels.T20FreezerViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T21FridgeFreezerViewModel))
            {
                return new Appliances.ViewModels.T21FridgeFreezerViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T24WasherDryer.T24WasherDryerViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.T24WasherDryer.T24WasherDryerViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService, false) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T27InductionHobs.T27InductionHobsViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.T27InductionHobs.T27InductionHobsViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.T31SteamOvenCombinationViewModel))
            {
                return new Appliances.ViewModels.T31SteamOvenCombinationViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T32WineCooler.T32WineStorageCabinetViewModel))
            {
                // The three wine cabinet types all take the common four arguments and nothing
                // else.
                return new Appliances.ViewModels.DeviceDetails.T32WineCooler.T32WineStorageCabinetViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T33WineCooler.T33WineTemperatureCabinetViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.T33WineCooler.T33WineTemperatureCabinetViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.T34WineCooler.T34WineTemperatureStorageCabinetViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.T34WineCooler.T34WineTemperatureStorageCabinetViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }

            if (typeof(T) == typeof(Appliances.ViewModels.T45SteamOvenMicrowaveViewModel))
            {
                // T45 follows the common argument set; the blank line above has no effect on the
                // chain.
                return new Appliances.ViewModels.T45SteamOvenMicrowaveViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService) as T;
            }
            if (typeof(T) == typeof(FinishOrderViewModel))
            {
                // Comes from the Order namespace and receives only the dispatcher.
                return new FinishOrderViewModel(mainThreadDispatcher) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceList.EmptyDeviceListViewModel))
            {
                // Gestalt comes from GlobalAppConfiguration, a separate singleton from
                // GlobalAppContext, and both values are read only inside this branch.
                var platformGestalt = GlobalAppConfiguration.Instance.Gestalt;
                var appCallbackService = GlobalAppContext.Instance.AppCallbackService;
                return new Appliances.ViewModels.DeviceList.EmptyDeviceListViewModel(platformGestalt, appCallbackService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.HobsTimer.HobsTimerViewModel))
            {
                // This view model and the temperature-control and info view models below take no
                // arguments, except the two custom temperature-control ones, which take the cache
                // service.
                return new Appliances.ViewModels.DeviceDetails.HobsTimer.HobsTimerViewModel() as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.TempControl.TempControlViewViewModel))
            {
                return new Appliances.ViewModels.TempControl.TempControlViewViewModel() as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.TempControl.TempControlRecommendationsViewModel))
            {
                return new Appliances.ViewModels.TempControl.TempControlRecommendationsViewModel() as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.TempControl.TempControlHelpViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.TempControl.TempControlHelpViewModel() as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.TempControl.TempControlCustomViewModel))
            {
                // Both custom temperature-control view models read CacheService directly from the
                // global context; it is not among the locals gathered at the top.
                return new Appliances.ViewModels.TempControl.TempControlCustomViewModel(GlobalAppContext.Instance.CacheService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.TempControl.AddOrEditCustomTempControlViewModel))
            {
                return new Appliances.ViewModels.TempControl.AddOrEditCustomTempControlViewModel(GlobalAppContext.Instance.CacheService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.General.DeviceDetailsInfoViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.General.DeviceDetailsInfoViewModel() as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.G7000DishwasherTabViewModel))
            {
                // The G7000 tab and its status view model add connectionService to the common set;
                // the appliance tab also takes toastService.
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.G7000DishwasherTabViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.G7000ApplianceViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.G7000ApplianceViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, toastService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.G7000AutostartViewModel))
            {
                // The autostart tab additionally takes the autostart service, connectivity and
                // platform helper.
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.G7000AutostartViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, toastService, autostartService, connectivity, platformHelper) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.G7000StatusViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.G7000StatusViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.RemoteStartHelpViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.RemoteStartHelpViewModel() as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart.G7000RinsePlanViewModel))
            {
                // The rinse plan takes autostartService first and then the dispatcher-led set,
                // unlike the autostart tab, where the autostart service comes after toastService.
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart.G7000RinsePlanViewModel(autostartService, mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, toastService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.WeekplanOverviewViewModel))
            {
                // Reads DeviceRepository from the global context again; it is the same property
                // already held in deviceRepository.
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.WeekplanOverviewViewModel(GlobalAppContext.Instance.DeviceRepository, autostartService) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart.G7000RepetitionViewModel))
            {
                // From here on the chain uses "else if"; since every earlier branch returns, "if"
                // and "else if" behave the same.
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart.G7000RepetitionViewModel() as T;
            }
            else if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ZoomedWeekplanOverviewViewModel))
            {
                // The zoomed week plan takes the same two dependencies as the non-zoomed one.
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ZoomedWeekplanOverviewViewModel(GlobalAppContext.Instance.DeviceRepository, autostartService) as T;
            }
            else if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.G7000Dishwasher.NotificationSelectionViewModel))
            {
                return new Appliances.ViewModels.DeviceDetails.G7000Dishwasher.NotificationSelectionViewModel() as T;
            }

            else if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.H7000Oven.H7000OvenTabViewModel))
            {
                // The oven tab gets connectionService and the fixed false argument.
                return new Appliances.ViewModels.DeviceDetails.H7000Oven.H7000OvenTabViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, false) as T;
            }
            if (typeof(T) == typeof(Appliances.ViewModels.DeviceDetails.H7000Oven.Tabs.H7000ApplianceViewModel))
            {
                // A second read of DeviceCloudService, the same property captured in
                // deviceCloudService at the top.
                var deviceCloudService2 = GlobalAppContext.Instance.DeviceCloudService;
                return new Appliances.ViewModels.DeviceDetails.H7000Oven.Tabs.H7000ApplianceViewModel(mainThreadDispatcher, deviceRepository, restClient, connectionService, telemetryService, toastService, deviceCloudService2) as T;
            }
            else
            {
                // This else belongs only to the H7000ApplianceViewModel test, but every earlier
                // matching branch has already returned. Reaching it therefore means T is not
                // listed, so callers receive null and must handle it.
                return null;
            }
        }

    }
}
