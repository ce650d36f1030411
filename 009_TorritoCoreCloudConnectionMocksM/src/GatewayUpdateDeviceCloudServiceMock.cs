/*
 * Replaces the cloud host lookup with data read from a JSON file embedded in this assembly, so no
 * REST call is made. The text is deserialized into HostDto items, and each item is mapped to a
 * Host through ToModel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;
using Newtonsoft.Json;

namespace Torrito.Core.CloudConnection.Mocks.Mocks
{
    public class GatewayUpdateDeviceCloudServiceMock : DeviceCloudService
    {
        public GatewayUpdateDeviceCloudServiceMock(IRestClient restClient) : base(restClient)
        {
        }

        public override async Task<List<Host>> GetHostsAsync()
        {
            string dataString;
            // For an assembly named Mocks this resolves to Mocks.Resources.Hosts.json.
            var embeddedResourceName =
                $"{typeof(GatewayUpdateDeviceCloudServiceMock).GetTypeInfo().Assembly.GetName().Name}.Resources.Hosts.json";
            using (var stream = typeof(GatewayUpdateDeviceCloudServiceMock).GetTypeInfo().Assembly.GetManifestResourceStream(embeddedResourceName))
            {
                // A null stream means no file was embedded under that name, and this is reported
                // as a missing file.
                if (stream == null)
                {
                    throw new FileNotFoundException("There's no testdata. Maybe you forgot to set BuildAction to EmbeddedResource?", embeddedResourceName);
                }
                using (var reader = new StreamReader(stream))
                {
                    dataString = await reader.ReadToEndAsync();
                }
            }
            try
            {
                var hostDtos = JsonConvert.DeserializeObject<List<HostDto>>(dataString);
                return hostDtos.Select(x => x.ToModel()).ToList();
            }
            catch (JsonReaderException e)
            {
                throw new CloudException(e);
            }

        }
    }
}
