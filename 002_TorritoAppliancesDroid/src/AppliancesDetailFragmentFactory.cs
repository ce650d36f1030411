/*
 * Chooses and builds the details view model for one appliance from its device type, reading its
 * dependencies from the application-wide GlobalAppContext singleton. When the device repository is
 * the mocked one, the REST client for this call is swapped for a MockedRestClient built on that
 * same repository. The device is looked up by identifier before the switch, because some cases
 * test its concrete model (G7000 dishwasher, H7000 oven) or whether it is a demo device. The first
 * matching case decides the class, and unmatched types fall to a generic view model.
 */
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Services;
using Torrito.Core.Model;
using Torrito.Core.Model.Enums;
using System;
using Torrito.Telemetry;
using Torrito.Core.Appliances;
using Torrito.Logging;
using Torrito.Core.Model.Extensions;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven;
using Torrito.Appliances.ViewModels.DeviceDetails.T14Hobs;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker;
using Torrito.Appliances.ViewModels.DeviceDetails.T24WasherDryer;
using Torrito.Appliances.ViewModels.DeviceDetails.T27InductionHobs;
using Torrito.Appliances.ViewModels.DeviceDetails.T32WineCooler;
using Torrito.Appliances.ViewModels.DeviceDetails.T33WineCooler;
using Torrito.Appliances.ViewModels.DeviceDetails.T34WineCooler;
using Torrito.Appliances.ViewModels.T25WarmingDrawer;

namespace Torrito.Appliances.Droid
{
    /// <summary>
    /// Stateless and static: every branch returns a newly constructed view model, and nothing is
    /// kept between calls.
    /// </summary>
    public static class AppliancesDetailFragmentFactory
    {
        /// <summary>
        /// Builds the details view model for the given appliance type (the demo one for a demo
        /// appliance where there is one); a type without a screen gets the general information.
        /// </summary>
        public static ViewModelBase CreateDeviceDetailsViewModel(DeviceTypeEnum deviceType, string deviceIdentifier, ProtocolVersionEnum protocolVersion, System.Type type, TargetState targetState)
        {
            // All services are read from the GlobalAppContext singleton, so this must run after
            // that context has been filled.
            var mainThreadDispatcher = GlobalAppContext.Instance.MainThreadDispatcher;
            var deviceRepository = GlobalAppContext.Instance.DeviceRepository;
            var restClient = GlobalAppContext.Instance.RestClient;
            var deviceCloudService = GlobalAppContext.Instance.DeviceCloudService;
            var toastService = GlobalAppContext.Instance.ToastService;
            var telemetryService = GlobalAppContext.Instance.TelemetryService;
            var deviceAutoStartService = GlobalAppContext.Instance.DeviceAutostartService;
            var deviceConnectivity = GlobalAppContext.Instance.Connectivity;
            var appliancesConnections = GlobalAppContext.Instance.AppliancesConnections;
            var gPlatformHelper = GlobalAppContext.Instance.PlatformHelper;

            // With the mocked repository, only the local REST client is replaced, by a
            // MockedRestClient wrapping the same repository, session store and environment
            // service; the shared context keeps its own client.
            if (deviceRepository is MockedDeviceRepository)
            {
                restClient = new MockedRestClient(deviceRepository as MockedDeviceRepository, GlobalAppContext.Instance.SessionStore, GlobalAppContext.Instance.EnvironmentService, null);
            }

            // The device is resolved before the switch because the guarded cases and the demo
            // checks inspect its concrete type, so the identifier must belong to a managed device.
            var device = deviceRepository.GetManagedDevice(deviceIdentifier).Device;
            // Demo devices get the Demo variant in the branches that have one; the other branches
            // use the same class for demo and real devices.
            var isDemoDevice = device is DemoDevice;
            var isMockedDevice = device is MockedDevice;
            switch (deviceType)
            {
                case DeviceTypeEnum.WashingMachine:
                    // Only TargetState.START yields true; any other target state passes false. The
                    // washer-dryer case below makes the same comparison inline.
                    var isWash = targetState == TargetState.START;
                    return new T1WashingMachineViewModel(mainThreadDispatcher, deviceRepository, restClient,telemetryService, isWash);

                // This guarded case sits before the plain Dishwasher case because C# takes the
                // first matching case; G7000 models reach their own tab view model here, and an
                // unguarded case placed first would make this one unreachable, which the compiler
                // rejects.
                case DeviceTypeEnum.Dishwasher when device.IsG7000DishWasher():
                    return isDemoDevice
                        ? new G7000DishwasherDemoViewModel(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService)
                        : new G7000DishwasherTabViewModel(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService);

                case DeviceTypeEnum.Dishwasher:
                    return isDemoDevice
                        ? new T7DishWasherDemoViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
                        : new T7DishWasherViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.Semi_Professional_Dishwasher:
                    return new T8DishWasherViewModel(mainThreadDispatcher, deviceRepository, restClient,telemetryService);

                case DeviceTypeEnum.TumbleDryer:
                    return new T2TumbleDryerViewModel(mainThreadDispatcher, deviceRepository, restClient,telemetryService);

                case DeviceTypeEnum.Washer_Dryer:
                    return new T24WasherDryerViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService, targetState == TargetState.START);

                // Same ordering rule as the dishwashers: H7000 ovens are matched here, ahead of
                // the general ElectricalOven case.
                case DeviceTypeEnum.ElectricalOven when device.IsH7000Oven():
                    return isDemoDevice
                        ? new H7000OvenTabDemoViewModel(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService)
                        : new H7000OvenTabViewModel(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService);

                case DeviceTypeEnum.ElectricalOven:
                    return isDemoDevice
                        ? new T12ElectricalOvenDemoViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
                        : new T12ElectricalOvenViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.ElectricalOven_Microwave:
                    return new T13ElectricalOvenMicrowaveViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.SteamOven:
                    return new T15SteamOvenViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.SteamOvenCombination:
                    return new T31SteamOvenCombinationViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.SteamOven_Microwave:
                    return new T45SteamOvenMicrowaveViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.Hobs:
                    return isDemoDevice
                        ? new T14HobsDemoViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
                        : new T14HobsViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.InductionHobs:
                    return new T27InductionHobsViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.Hood:
                    return isDemoDevice
                        ? new T18HoodDemoViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
                        : new T18HoodViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.WarmerDrawer:
                    // The warming drawer's view model is built from the repository, REST client
                    // and toast service only, without the dispatcher or telemetry.
                    return new WarmingDrawerViewModel(deviceRepository, restClient, toastService);

                case DeviceTypeEnum.CoffeeMaker:
                    // The coffee maker also takes the push notification configuration service,
                    // read straight from the context, plus the connections and toast services.
                    return new CM7CoffeeMakerViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService, GlobalAppContext.Instance.PushNotificationConfigurationService, appliancesConnections, toastService);

                case DeviceTypeEnum.WineStorageCabinet:
                    return new T32WineStorageCabinetViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.WineTemperatureCabinet:
                    return isDemoDevice
                        ? new T33WineTemperatureCabinetDemoViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
                        : new T33WineTemperatureCabinetViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                case DeviceTypeEnum.WineTemperature_StorageCabinet:
                    return new T34WineTemperatureStorageCabinetViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);

                default:
                    // Types without a screen of their own keep the general information.
                    return new GenericDeviceDetailsViewModel(mainThreadDispatcher, deviceRepository, restClient, telemetryService);
            }            
        }
    }
}
