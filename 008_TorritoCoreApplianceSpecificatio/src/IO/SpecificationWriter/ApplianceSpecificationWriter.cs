/*
 * Writes values to an appliance: for each domain property with its parameters, every REST action
 * of that property is handed in turn to a write strategy that the factory picks for that action.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.ApplianceSpecification.IO.SpecificationWriter.Strategies;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationWriter
{
    public class ApplianceSpecificationWriter
    {
        /// <summary>
        /// Created once per writer over the given REST client, and consulted anew for every REST
        /// action.
        /// </summary>
        private WriteStrategyFactory WriteStrategyFactory { get; }

        public ApplianceSpecificationWriter(IRestClient restClient)
        {
            WriteStrategyFactory = new WriteStrategyFactory(restClient);
        }

        /// <summary>
        /// Writes the parameters to the appliance
        /// </summary>
        /// <param name="device">The device</param>
        /// <param name="writeValues">Key=Domain property values=parameters</param>
        /// <returns>Result of the write call</returns>
        public async Task WriteAsync(Device device, Dictionary<IDomainProperty, Dictionary<ParameterName, object>> writeValues)
        {
            foreach (KeyValuePair<IDomainProperty, Dictionary<ParameterName, object>> entry in writeValues)
            {
                IDomainProperty property = entry.Key;
                Dictionary<ParameterName, object> parameters = entry.Value;

                // A property with null RestActions stops the whole call with
                // InvalidOperationException; writes already awaited for earlier entries are not
                // undone.
                if (property.RestActions == null)
                {
                    throw new System.InvalidOperationException($"There are no rest actions.");
                }

                foreach (Rest restAction in property.RestActions)
                {
                    // Each write is awaited before the next starts, so actions run in list order,
                    // and an exception from any strategy ends the method without running the
                    // remaining actions.
                    await WriteStrategyFactory.Create(restAction)
                        .WriteAsync(device, property, restAction, parameters);
                }
            }
        }
    }
}
