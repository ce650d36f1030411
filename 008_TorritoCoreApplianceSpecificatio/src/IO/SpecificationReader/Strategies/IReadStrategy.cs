/*
 * Declares one asynchronous read operation: given a device and a list of variables, an
 * implementation returns domain properties keyed by variable name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Cloud.DataModels.Device;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationReader.Strategies
{
    internal interface IReadStrategy
    {
        /// <summary>
        /// Being a dictionary, the result holds at most one property per VariableName.
        /// </summary>
        Task<Dictionary<VariableName, IDomainProperty>> GetDataAsync(Device device, List<Variable> variables);
    }
}
