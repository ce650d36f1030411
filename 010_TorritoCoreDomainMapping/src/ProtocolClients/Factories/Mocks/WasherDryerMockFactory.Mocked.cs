/*
 * Produces WasherDryer details by first overwriting the device's identification and state with a
 * fixed snapshot and then passing that device through app-spec reading, property evaluation and
 * mapping over a MockedRestClient. Results are stored in a static dictionary keyed by fabrication
 * number, so the device is filled and mapped only on the first request for a number. The fill step
 * runs before the mapping step so that the connection and the AppSpecProperties built from the
 * device see the filled state.
 */
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Services;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Model.Model.Devices.AppSpec;
using Torrito.Core.Model.Devices.AppSpec;

namespace Torrito.Core.DomainMapping.ProtocolClients.Factories.Mocks
{
    public class WasherDryerMockFactory
    {
        /// <summary>
        /// Static and shared by all instances; entries are never removed.
        /// </summary>
        private static Dictionary<string, WasherDryer> _mockedDevicesForReadOnly = new Dictionary<string, WasherDryer>();

        public WasherDryerMockFactory()
        {
        }

        /// <summary>
        /// On a hit the device is neither changed nor read.
        /// </summary>
        public async Task<WasherDryer> GetMockedWasherDryerDeviceDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
                    {
                        if (!_mockedDevicesForReadOnly.ContainsKey(fabricationNumber))
                        {
                            // Changes the caller's device object in place, not a copy.
                            this.FillDeviceWithMockData(device);
                            WasherDryer deviceDetails = this.CreateEvaluatedDeviceDetailsFromDevice(device);
                            _mockedDevicesForReadOnly.Add(fabricationNumber, deviceDetails);
                        }
                        return _mockedDevicesForReadOnly[fabricationNumber];
                    });
        }

        private WasherDryer CreateEvaluatedDeviceDetailsFromDevice(Device device)
        {
            // The MockedRestClient is created with all four arguments null and is shared by the
            // connection and the AppSpecProperties below.
            MockedRestClient restClient = new MockedRestClient(null, null, null, null);
            CloudDeviceConnection connection = CloudDeviceConnectionFactory.GetNewConnection(restClient, device);

            // Result blocks the thread-pool thread until reading completes; a failure surfaces
            // wrapped in an AggregateException.
            var propertiesDict = AppSpecService.Instance.ReadDeviceValuesAsync(connection, null).Result;
            AppSpecProperties appspecProperties = new AppSpecProperties(restClient, device);
            // Evaluation fills EvaluatedProperties and EvaluatedActions, which feed the three
            // mapping passes that follow.
            appspecProperties.EvaluateProperties(propertiesDict);
            WasherDryer result = new WasherDryer();
            // DeviceDetails
            PropertyMapper.Map(appspecProperties.EvaluatedProperties, result, AppSpecDomainMapperFactory.GetDeviceDetailsMapAction());
            // WasherDryerProperties
            PropertyMapper.Map(appspecProperties.EvaluatedProperties, result, AppSpecDomainMapperFactory.GetWasherDryerPropertyMapAction());
            // Actions are mapped in their own pass, after both property passes.
            PropertyMapper.Map(appspecProperties.EvaluatedActions, result, AppSpecDomainMapperFactory.GetWasherDryerActionMapAction());
            return result;
        }

        /// <summary>
        /// Function support and XKM support are combined bit flags; the timings are a start
        /// duration of 3 h 37 min, 5 h 49 min remaining and zero elapsed, with status RUNNING.
        /// </summary>
        private void FillDeviceWithMockData(Device device)
        {
            device.DeviceIdentification.FunctionSupport = FunctionSupportEnum.XKMVisible | FunctionSupportEnum.XKMConnectable;
            device.DeviceIdentification.XKMSupport = XKMSupportEnum.SupportsWaitingTimes | XKMSupportEnum.SupportsCurrentEnergyConsumption | XKMSupportEnum.SupportsNutrientChoice; 
            device.DeviceState.ProgramId = 1;
            device.DeviceState.ProgramType = 0;
            device.DeviceState.InternalState = 3;
            device.DeviceState.ProcessAction = 2;
            device.DeviceState.StartDuration = new TimeSpan(3, 37, 0);
            device.DeviceState.RemainingTime = new TimeSpan(5, 49, 0);
            device.DeviceState.ElapsedTime = new TimeSpan();
            device.DeviceState.Status = StatusEnum.RUNNING;
            device.DeviceState.SmartGrid = SmartGrid.NaN;
            device.DeviceState.SpinningSpeed = 1600;
            device.DeviceState.Temperature = new int[] { -32768, -32768, -32768 };
            device.DeviceState.TargetTemperature = new int[] { 6000 };
            device.DeviceState.MobileControl = MobileControl.Disabled;
            device.DeviceState.DryingStep = 2;
            device.DeviceState.ProgramPhase = 256;
            device.DeviceState.ExtendedState = "00180104000004B00B06000100643A98000002BC002802BC00000000010004080000000300010000000000000000000000000000000000003714000006020300000102";
        }
    }
}
