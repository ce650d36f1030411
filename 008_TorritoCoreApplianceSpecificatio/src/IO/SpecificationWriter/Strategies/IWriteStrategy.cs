/*
 * Declares one asynchronous operation for writing a domain property to a device through a given
 * REST action.
 */
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationWriter.Strategies
{
    internal interface IWriteStrategy
    {
        /// <summary>
        /// Parameters are keyed by ParameterName and carry untyped object values.
        /// </summary>
        Task WriteAsync(Device device, IDomainProperty domainProperty, Torrito.Core.Model.Devices.Rest restAction, Dictionary<ParameterName, object> parameters);
    }
}
