using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.GatewayUpdate;

namespace Torrito.Core.CloudConnection.REST.Interfaces
{
    /// <summary>
    /// The user's gateways and their firmware updates.
    /// </summary>
    public interface IGatewayService
    {
        /// <summary>
        /// The list read last, or null before the first read.
        /// </summary>
        IList<Gateway> Gateways { get; }

        Task<IList<Gateway>> GetGatewaysAsync(bool forceReload = false);

        /// <summary>
        /// Starts the update on every gateway that has one available.
        /// </summary>
        Task UpdateGateways(bool forceReload = true);

        Task ReloadGateways();

        Task<CloudStatusEnum> GetCloudStatus(string hostName);

        Task<bool> IsGatewayReachable(string hostname);
    }

    public interface IDeviceAutostartService
    {
        Task<List<Torrito.Core.Model.Model.RinsePlan>> GetAutostartRinsePlansAsync(string fabricationNumber);

        Task SaveAutostartRinsePlansAsync(string fabricationNumber, List<Torrito.Core.Model.Model.RinsePlan> editedRinsePlans);
    }
}
