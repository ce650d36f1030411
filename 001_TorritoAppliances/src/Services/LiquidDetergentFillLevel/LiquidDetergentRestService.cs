/*
 * Reads and writes a liquid detergent container's fill level in the cloud, keyed by an appliance's
 * fabrication number. SendDetergentLevelAsync checks its arguments, builds a JSON body with the
 * capacity, the current level and a fixed low-level threshold, and PUTs it to the number's path
 * under the endpoint. GetLiquidDetergentContainerAsync GETs the endpoint, reads the reply as a map
 * from fabrication number to container, and returns the entry for the given number. Failures
 * inside the REST calls come back as CloudException, but argument errors are thrown as they are.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Torrito.Appliances.Services.LiquidDetergentFillLevel
{
    public class LiquidDetergentRestService : ILiquidDetergentRestService
    {
        private IRestClient _restClient;
        /// <summary>
        /// Ends in a slash so a fabrication number can be appended directly to form the resource
        /// path.
        /// </summary>
        private string _endpoint = "ExternalDetergent/";

        /// <summary>
        /// Name of the request parameter that requires the estimated tank size in ml
        /// </summary>
        private string _detergentContainerSizeParameterName = "detergentMaxCapacity";

        /// <summary>
        /// Name of the request parameter that requires the current estimated fill level in ml
        /// </summary>
        private string _detergentLevelParameterName = "detergentLevel";

        /// <summary>
        /// Name of the request parameter that requires the minimal fill level in ml
        /// </summary>
        private string _detergentLevelThresholdParameterName = "detergentLevelThreshold"; 

        /// <summary>
        /// Constant value for the minimal fill level in ml
        /// </summary>
        private int _detergentLevelThresholdParameterConstant = 1100;

        public LiquidDetergentRestService(IRestClient restClient)
        {
            _restClient = restClient;
        }

        public async Task SendDetergentLevelAsync(string fabricationNumber, int currentDetergentMillilitres, int detergentContainerMillilitreSize)
        {
            if (string.IsNullOrEmpty(fabricationNumber))
            {
                throw new ArgumentNullException(nameof(fabricationNumber));
            }

            if (currentDetergentMillilitres < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(currentDetergentMillilitres), "Must be >= 0");
            }

            if (detergentContainerMillilitreSize < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(detergentContainerMillilitreSize), "Must be >= 0");
            }

            // Zero and equal values pass: both at 0, or 1000 of 1000, are accepted, while a
            // current level of 1200 in a 1000 container throws here.
            if (detergentContainerMillilitreSize < currentDetergentMillilitres)
            {
                throw new ArgumentOutOfRangeException(nameof(currentDetergentMillilitres), "Current fill level must be smaller or equal to container size");
            }

            // The threshold is always sent as 1100 ml, whatever container size the caller passes.
            var jsonObject = new JObject();
            jsonObject.Add(_detergentContainerSizeParameterName, detergentContainerMillilitreSize);
            jsonObject.Add(_detergentLevelParameterName, currentDetergentMillilitres);
            jsonObject.Add(_detergentLevelThresholdParameterName, _detergentLevelThresholdParameterConstant);
            var bodyJson = jsonObject.ToString();

            // The argument checks above run outside this try, so they reach the caller unwrapped;
            // only errors from the PUT become CloudException.
            try
            {
                await _restClient.PutAsync(
                    $"{_endpoint}{fabricationNumber}", bodyJson);
            }
            catch (Exception exception)
            {
                throw new CloudException(exception);
            }
        }


        public async Task<LiquidDetergentContainer> GetLiquidDetergentContainerAsync(string fabricationNumber)
        {
            if (string.IsNullOrEmpty(fabricationNumber))
            {
                throw new ArgumentNullException(nameof(fabricationNumber));
            }

            try
            {
                // The request goes to the endpoint alone, and the fabrication number is used only
                // to pick an entry from the returned map.
                var response = await _restClient.GetAsync($"{_endpoint}");
                // An empty reply means no container data, so callers must handle a null result as
                // well as exceptions.
                if (response.StatusCode == System.Net.HttpStatusCode.NoContent)
                {
                    return null;
                }
                
                var deserializedResponse = JsonConvert.DeserializeObject<Dictionary<string, LiquidDetergentContainer>>(response.Body);

                if (deserializedResponse.ContainsKey(fabricationNumber))
                {
                    return deserializedResponse[fabricationNumber];
                }

                // This is caught just below and rethrown inside a CloudException, so a missing
                // entry reaches the caller the same way as a network failure.
                throw new KeyNotFoundException($"Fabrication number {fabricationNumber} has no fill level on server");
            }
            catch (Exception exception)
            {
                throw new CloudException(exception);
            }
        }
    }
}
