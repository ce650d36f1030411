/*
 * Picks the connection type from the REST client: a MockedRestClient yields a
 * MockedCloudDeviceConnection, and any other client yields a plain CloudDeviceConnection.
 */
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;

namespace Torrito.Core.DomainMapping
{
    public static class CloudDeviceConnectionFactory
    {
        public static CloudDeviceConnection GetNewConnection(IRestClient restClient, Device currentDevice)
        {
            if(restClient is MockedRestClient)
            {
                return new MockedCloudDeviceConnection(restClient, currentDevice);
            }

            return new CloudDeviceConnection(restClient, currentDevice);
        }

    }
}
