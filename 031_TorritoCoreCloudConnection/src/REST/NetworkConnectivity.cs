using System.Net.NetworkInformation;
using Torrito.Core.CloudConnection.REST.Interfaces;

namespace Torrito.Core.CloudConnection.REST
{
    /// <summary>
    /// Asks the operating system whether any network connection is up.
    /// </summary>
    public class NetworkConnectivity : IConnectivity
    {
        public bool NetworkConnectionAvailable => NetworkInterface.GetIsNetworkAvailable();
    }
}
