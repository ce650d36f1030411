/*
 * Reads a device's variable values through one shared service instance. The connection's device
 * picks an appliance specification from a repository. That specification and the connection's REST
 * client build a reader that fetches the values. Any failure along this path is logged and becomes
 * an empty dictionary rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.ACL;
using Torrito.Core.Cloud.DataModels.ACL.Capabilities;
using Torrito.Core.Cloud.DataModels.ACL.Result;
using Torrito.Core.Cloud.DataModels.Comet;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using torrito.modelmapping;
using Torrito.Core.Model.Devices;
using Torrito.Logging;
using Torrito.Core.ApplianceSpecification.Reader;

namespace Torrito.Core.DomainMapping
{
    public class AppSpecService
    {
        /// <summary>
        /// Set on the first read of Instance and returned on every later read.
        /// </summary>
        private static AppSpecService _instance;
        private AppSpecRepository AppSpecRepository { get; }

        public static AppSpecService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AppSpecService();
                }
                return _instance;
            }
        }

        private AppSpecService()
        {
            AppSpecRepository = new AppSpecRepository();
        }


        /// <summary>
        /// The variables list, null by default, goes to the reader unchanged.
        /// </summary>
        public async Task<Dictionary<VariableName, IDomainProperty>> ReadDeviceValuesAsync(
            CloudDeviceConnection connection, List<Variable> variables = null)
        {
            try
            {
                // These exceptions are caught below, so a caller with a missing device or client
                // gets an empty dictionary.
                if (connection.Device == null) throw new ArgumentException("Missing device!");
                if (connection.RestClient == null) throw new ArgumentException("Missing RestClient!");

                var reader = LoadSpecificationResourceReader(connection.Device, connection.RestClient);
                var result = await reader.ReadData(connection.Device, variables);
                return result;
            }
            catch (Exception e)
            {
                // Only the exception message is logged, and the exception is not rethrown.
                LogService.Instance.Error("AppSpecService", "Could not load device: " + e.Message);
            }
            // Reached only from the catch block, since the try block always returns or throws.
            return new Dictionary<VariableName, IDomainProperty>();

        }

        internal SpecificationResourceReader LoadSpecificationResourceReader(Device device, IRestClient restClient)
        {
            var specification = GetAppSpecFor(device);
            // A device with no specification is reported as unsupported, and ReadDeviceValuesAsync
            // turns that into an empty result.
            if (specification == null)
            {
                LogService.Instance.Log("AppSpecService", $"Specification for Device {device.FabricationNumber} with Devicetype {device.DeviceIdentification.DeviceType} and Protocol {device.DeviceIdentification.ProtocolVersion}");
                throw new NotSupportedException($"Specification for Device {device.FabricationNumber} with Devicetype {device.DeviceIdentification.DeviceType} and Protocol {device.DeviceIdentification.ProtocolVersion}");
            }
            var reader = new SpecificationResourceReader(specification, restClient);
            return reader;
        }

        public AppSpec GetAppSpecFor(Device device)
        {
            // A null return here is what LoadSpecificationResourceReader treats as an unsupported
            // device.
            return AppSpecRepository.GetFor(device);
        }
    }
}
