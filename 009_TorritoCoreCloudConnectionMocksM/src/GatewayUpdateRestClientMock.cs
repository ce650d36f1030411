/*
 * Extends the base REST client mock so gateway-update traffic is answered locally. A GET whose URI
 * contains Update and that carries a Host header gets an embedded JSON file named after that
 * header value. A PUT with a Host header gets a canned reply saying the update is in progress.
 * Every other request is handed to BaseRestClientMock unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.dto.Gateway;
using Torrito.Core.CloudConnection.REST.Mocks;
using Newtonsoft.Json;

namespace Torrito.Core.CloudConnection.Mocks.Mocks
{
    public class GatewayUpdateRestClientMock : BaseRestClientMock
    {
        /// <summary>
        /// Matched as a case-sensitive substring, so any URI containing Update qualifies.
        /// </summary>
        private const string _updateUri = "Update";
        public override async Task<RestResponse> GetAsync(string resourceURI, Device device = null,
            Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false,
            CancellationToken ct = default(CancellationToken))
        {
            if (resourceURI.Contains(_updateUri) && extraHeaders != null && extraHeaders.ContainsKey("Host"))
            {
                var hostName = extraHeaders["Host"];

                var jsonString = string.Empty;
                // For Host gw1 in an assembly named Mocks this becomes Mocks.Resources.gw1.json,
                // so each test gateway needs its own embedded file.
                var embeddedResourceName =
                    $"{typeof(GatewayUpdateRestClientMock).GetTypeInfo().Assembly.GetName().Name}.Resources.{hostName}.json";
                using (var stream = typeof(GatewayUpdateRestClientMock).GetTypeInfo().Assembly.GetManifestResourceStream(embeddedResourceName))
                {
                    if (stream == null)
                    {
                        throw new FileNotFoundException("There's no testdata. Maybe you forgot to set BuildAction to EmbeddedResource?", embeddedResourceName);
                    }
                    using (var reader = new StreamReader(stream))
                    {
                        jsonString = await reader.ReadToEndAsync();
                    }
                }
                // The file content is returned raw with status 200, and parsing is left to the
                // caller.
                return new RestResponse(200, jsonString);
            }

            return await base.GetAsync(resourceURI, device, extraHeaders, callerHandlesUnauthorized, ct);
        }

        public override Task<RestResponse> PutAsync(string resourceURI, string content, Device device = null,
            Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false,
            CancellationToken ct = default(CancellationToken))
        {
            // URI and body are ignored here; the Host header alone selects the canned answer.
            if (extraHeaders?.ContainsKey("Host") == true)
            {
                var answerDto = new GatewayUpdateInformationDto()
                {
                    Success = new GatewayUpdateSuccessInformationDto()
                    {
                        UpdateInProgress = true
                    }
                };

                var list = new List<GatewayUpdateInformationDto>();
                list.Add(answerDto);
                // Serialized as a JSON array holding that single entry.
                var responseString = JsonConvert.SerializeObject(list);
                return Task.FromResult(new RestResponse(200, responseString));
            }
            return base.PutAsync(resourceURI, content, device, extraHeaders, callerHandlesUnauthorized, ct);
        }
    }
}
