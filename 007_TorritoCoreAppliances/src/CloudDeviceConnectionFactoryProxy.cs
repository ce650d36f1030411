/*
 * Wraps the static CloudDeviceConnectionFactory.GetNewConnection in a virtual instance method, so
 * a subclass can return a different connection.
 */
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping;

namespace Torrito.Core.Appliances
{
    public class CloudDeviceConnectionFactoryProxy
    {
        public virtual CloudDeviceConnection GetNewConnection(IRestClient restClient, Device currentDevice) => CloudDeviceConnectionFactory.GetNewConnection(restClient, currentDevice);
    }
}
