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

namespace Torrito.Appliances.Droid
{
    public static class AppliancesDetailFragmentFactory
    {
        /// <summary>
        /// Builds the details view model for the given appliance type. Device types other than
        /// washing machine, dishwasher and tumble dryer throw NotImplementedException.
        /// </summary>
        public static ViewModelBase CreateDeviceDetailsViewModel(DeviceTypeEnum deviceType, string deviceIdentifier, ProtocolVersionEnum protocolVersion, System.Type type, TargetState targetState)
        {
            var mainThreadDispatcher = GlobalAppContext.Instance.MainThreadDispatcher;
            var deviceRepository = GlobalAppContext.Instance.DeviceRepository;
            var restClient = GlobalAppContext.Instance.RestClient;
            var deviceCloudService = GlobalAppContext.Instance.DeviceCloudService;
            var toastService = GlobalAppContext.Instance.ToastService;
            var telemetryService = GlobalAppContext.Instance.TelemetryService;
            var deviceAutoStartService = GlobalAppContext.Instance.DeviceAutostartService;
            var deviceConnectivity = GlobalAppContext.Instance.Connectivity;
            var deviceAutoStartServiceTemp = GlobalAppContext.Instance.DeviceAutostartService;
            var appliancesConnections = GlobalAppContext.Instance.AppliancesConnections;
            var gPlatformHelper = GlobalAppContext.Instance.PlatformHelper;

            // With the mocked repository, the REST client is swapped for one backed by the same
            // mock data.
            if (deviceRepository is MockedDeviceRepository)
            {
                restClient = new MockedRestClient(deviceRepository as MockedDeviceRepository, GlobalAppContext.Instance.SessionStore, GlobalAppContext.Instance.EnvironmentService, null);
            }

            // Throws if the repository holds no managed device for this identifier.
            var device = deviceRepository.GetManagedDevice(deviceIdentifier).Device;
            var isDemoDevice = device is DemoDevice;
            var iseMockedDevice = device is MockedDevice;
            switch (deviceType)
            {
                case DeviceTypeEnum.WashingMachine:
                    // The washing machine view model is told to wash only when the target state is
                    // START.
                    var isWash = targetState == TargetState.START;
                    return new T1WashingMachineViewModel(mainThreadDispatcher, deviceRepository, restClient,telemetryService, isWash);

                case DeviceTypeEnum.Dishwasher:
                    return new T8DishWasherViewModel(mainThreadDispatcher, deviceRepository, restClient,telemetryService);

                case DeviceTypeEnum.TumbleDryer:
                    return new T2TumbleDryerViewModel(mainThreadDispatcher, deviceRepository, restClient,telemetryService);

                default:
                    throw new NotImplementedException();
            }            
        }
    }
}
