using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Services;
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Cloud.Dop2
{
    /// <summary>
    /// Reads and writes DOP2 objects of an appliance through the cloud.
    /// </summary>
    public interface IDop2Client
    {
        /// <summary>
        /// Reads instances of one object; the answer's RawBody is the DOP2 message.
        /// </summary>
        Task<RestResponse> GetInstanceAsync(Device device, string unit, string objectId, string firstInstance, string instanceCount);

        Task<RestResponse> WriteMessageAsync(Device device, string unit, string objectId, byte[] payload);

        /// <summary>
        /// Reads a resource given as "unit/objectId" (leading "/DOP2/" allowed) and parses it.
        /// </summary>
        Task<Dop2Message<Dop2Object>> GetAsDop2MessageAsync(Device device, string resource);

        /// <summary>
        /// Like GetAsDop2MessageAsync, but a program list spread over several reads is joined into one message.
        /// </summary>
        Task<Dop2Message<Dop2Object>> GetInstancesWithProgramListListHandlingAsync(Device device, string resource);
    }
}
