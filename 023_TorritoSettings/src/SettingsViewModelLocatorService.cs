/*
 * Creates the settings module's view models by comparing the requested type with a fixed set of
 * types and calling the matching constructor with services read from GlobalAppContext.Instance at
 * that moment. Only an exact type match counts, so a subclass or an unlisted type gets null. The
 * badge count view model is the one type not built fresh on each call: it is created on first
 * request and cached in this locator, and the overview, registration and update view models are
 * handed that same instance.
 */
using Torrito.Settings.ViewModels;
using Torrito.Settings.ViewModels.Base;
using Torrito.Settings.ViewModels.ChangePassword;
using Torrito.Settings.ViewModels.MyAppliancesDetails;
using Torrito.Settings.ViewModels.MyAppliancesDetails.CM7;
using Torrito.Settings.ViewModels.MyAppliancesInformations;
using Torrito.Settings.ViewModels.MyAppliancesNetworkSettings;
using Torrito.Settings.ViewModels.RegisterAppliances;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Settings.ViewModels.UpdateAppliances;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Order;
using Torrito.Order.ViewModels.Consumables;
using Torrito.UserAccount.ViewModels;
using Torrito.Settings.ViewModels.Gateways;

namespace Torrito.Settings
{
    public class SettingsViewModelLocatorService : IViewModelLocatorService
    {
        /// <summary>
        /// The as T casts cannot fail here because each branch builds exactly typeof(T); callers
        /// must check for null when T is not listed.
        /// </summary>
        public T CreateViewModelInstance<T>() where T : class, IViewModelBase
        {
            // Each call builds a new list view model; it does not start polling on its own, which
            // ActivatePolling does.
            if (typeof(T) == typeof(MyAppliancesListViewModel))
            {
                return new MyAppliancesListViewModel(
                    GlobalAppContext.Instance.DeviceRepository,
                    GlobalAppContext.Instance.PushNotificationConfigurationService,
                    GlobalAppContext.Instance.MainThreadDispatcher
                 ) as T;
            }
            
            // The CM7 details view model takes the same six services, in the same order, as the
            // generic details view model below.
            if (typeof(T) == typeof(CM7AppliancesDetailsViewModel))
            {
                return new CM7AppliancesDetailsViewModel(
                    GlobalAppContext.Instance.DeviceRepository,
                    GlobalAppContext.Instance.DeviceCloudService,
                    GlobalAppContext.Instance.PushNotificationConfigurationService,
                    GlobalAppContext.Instance.Connectivity,
                    GlobalAppContext.Instance.TelemetryService,
                    GlobalAppContext.Instance.RestClient
                ) as T;
            }

            // Only the closed type with DeviceDetails matches; any other type argument falls
            // through to null.
            if (typeof(T) == typeof(MyAppliancesDetailsViewModel<DeviceDetails>))
            {
                return new MyAppliancesDetailsViewModel<DeviceDetails>(
                    GlobalAppContext.Instance.DeviceRepository,
                    GlobalAppContext.Instance.DeviceCloudService,
                    GlobalAppContext.Instance.PushNotificationConfigurationService,
                    GlobalAppContext.Instance.Connectivity,
                    GlobalAppContext.Instance.TelemetryService,
                    GlobalAppContext.Instance.RestClient
                ) as T;
            }

            // Information and network settings both use the host network settings service; the
            // network settings view also gets connectivity.
            if (typeof(T) == typeof(MyAppliancesInformationsViewModel))
            {
                return new MyAppliancesInformationsViewModel(
                    GlobalAppContext.Instance.HostNetworkSettingsService
                ) as T;
            }

            // Renaming takes only the device cloud service and connectivity; no device is passed
            // in here.
            if (typeof(T) == typeof(MyAppliancesChangeNameViewModel))
            {
                return new MyAppliancesChangeNameViewModel(
                    GlobalAppContext.Instance.DeviceCloudService,
                    GlobalAppContext.Instance.Connectivity
                ) as T;
            }

            if (typeof(T) == typeof(MyAppliancesNetworkSettingsViewModel))
            {
                return new MyAppliancesNetworkSettingsViewModel(
                    GlobalAppContext.Instance.HostNetworkSettingsService,
                    GlobalAppContext.Instance.Connectivity
                ) as T;
            }
           
            // Asks this method for the badge count view model, so the overview shares the cached
            // instance with the registration and update screens.
            if (typeof(T) == typeof(SettingsOverviewViewModel))
            {
                return new SettingsOverviewViewModel(
                    GlobalAppContext.Instance.SettingsService,
                    GlobalAppContext.Instance.VersionService,
                    GlobalAppContext.Instance.LoginService,
                    GlobalAppContext.Instance.UserAccountDataService,
                    GlobalAppContext.Instance.Connectivity,
                    GlobalAppContext.Instance.WhatsNewService,
                    GlobalAppContext.Instance.PlatformHelper,
                    GlobalAppContext.Instance.EnvironmentService,
                    GlobalAppContext.Instance.SessionStore,
                    GlobalAppContext.Instance.SAPHostRegistrationService,
                    GlobalAppContext.Instance.GatewayService,
                    GlobalAppContext.Instance.DeviceRepository,
                    CreateViewModelInstance<SettingsBadgeCountViewModel>(),
                    GlobalAppContext.Instance.MainThreadDispatcher,
                    GlobalAppContext.Instance.TelemetryService
                    ) as T;
            }

            // Takes nine services, including the session store and telemetry, all read from the
            // global context when requested.
            if (typeof(T) == typeof(UserAccountViewModel))
            {
                return new UserAccountViewModel(
                    GlobalAppContext.Instance.UserAccountLayoutService,
                    GlobalAppContext.Instance.UserAccountDataService,
                    GlobalAppContext.Instance.SignUpService,
                    GlobalAppContext.Instance.CountryDetailsRepository,
                    GlobalAppContext.Instance.Connectivity,
                    GlobalAppContext.Instance.PlatformHelper,
                    GlobalAppContext.Instance.MainThreadDispatcher,
                    GlobalAppContext.Instance.SessionStore,
                    GlobalAppContext.Instance.TelemetryService
                    ) as T;
            }

            if (typeof(T) == typeof(ChangePasswordViewModel))
            {
                return new ChangePasswordViewModel(
                    GlobalAppContext.Instance.LoginService,
                    GlobalAppContext.Instance.Connectivity) as T;
            }

            // The success screens and the settings info view model take no services.
            if (typeof(T) == typeof(ChangePasswordSuccessfulViewModel))
            {
                return new ChangePasswordSuccessfulViewModel() as T;
            }

            // Lists unregistered appliances through the same host registration service whose count
            // feeds the badge.
            if (typeof(T) == typeof(UnregisteredAppliancesListViewModel))
            {
                return new UnregisteredAppliancesListViewModel(
                    GlobalAppContext.Instance.SAPHostRegistrationService,
                    GlobalAppContext.Instance.MainThreadDispatcher
                ) as T;
            }

            if (typeof(T) == typeof(RegisterApplianceSuccessfulViewModel))
            {
                return new RegisterApplianceSuccessfulViewModel() as T;
            }

            // Receives the cached badge count view model alongside the registration service.
            if (typeof(T) == typeof(RegisterApplianceViewModel))
            {
                return new RegisterApplianceViewModel(
                    GlobalAppContext.Instance.Connectivity, 
                    GlobalAppContext.Instance.SAPHostRegistrationService,
                    CreateViewModelInstance<SettingsBadgeCountViewModel>()
                ) as T;
            }

            // Also receives the cached badge count view model, plus the device repository and
            // gateway service.
            if (typeof(T) == typeof(UpdateAppliancesListViewModel))
            {
                return new UpdateAppliancesListViewModel(
                    GlobalAppContext.Instance.DeviceRepository, 
                    GlobalAppContext.Instance.GatewayService,
                    CreateViewModelInstance<SettingsBadgeCountViewModel>(),
                    GlobalAppContext.Instance.TelemetryService
                )as T; 
            }

            // Gets the browser service in addition to the gateway and device cloud services.
            if(typeof(T) == typeof(GatewayDetailViewModel))
            {
                return new GatewayDetailViewModel(
                    GlobalAppContext.Instance.GatewayService,
                    GlobalAppContext.Instance.BrowserService, GlobalAppContext.Instance.DeviceCloudService) as T;
            }

            if (typeof(T) == typeof(SettingsInfoViewModel))
            {
                return new SettingsInfoViewModel() as T;
            }

            if (typeof(T) == typeof(SettingsBadgeCountViewModel))
            {
                // Created lazily on first request and reused for every later request to this
                // locator instance; SettingsModule's ViewModelLocatorService property returns a
                // new locator on each read, so each such locator holds its own instance.
                return (_settingsBadgeCountViewModel ?? (_settingsBadgeCountViewModel = new SettingsBadgeCountViewModel(
                    GlobalAppContext.Instance.SAPHostRegistrationService,
                    GlobalAppContext.Instance.GatewayService,
                    GlobalAppContext.Instance.MainThreadDispatcher))) as T;
            }

            if (typeof(T) == typeof(ConsumablesOverviewViewModel))
            {
                // Delegates to a new order module locator, so the consumables view model is built
                // by that module's rules.
                return new OrderViewModelLocator().CreateViewModelInstance<ConsumablesOverviewViewModel>() as T;
            }

            if (typeof(T) == typeof(ShowroomModeAlertViewModel))
            {
                return new ShowroomModeAlertViewModel(GlobalAppContext.Instance.UserAccountDataService,
                    GlobalAppContext.Instance.UserAccountLayoutService,
                    GlobalAppContext.Instance.CountryDetailsRepository,
                    GlobalAppContext.Instance.PlatformHelper) as T;
            }
            // Unlisted types reach here and get null, since T is constrained to reference types.
            return default(T);
        }
        /// <summary>
        /// Backs the badge count cache; null until the first request for that type.
        /// </summary>
        private SettingsBadgeCountViewModel _settingsBadgeCountViewModel;
    }
}
