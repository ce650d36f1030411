/*
 * Builds the body of a cloud write request and sends it. First, each "$n" placeholder in the
 * payload template is replaced as plain text. Then, for parameters that carry a JsonPath, the
 * template is parsed and the token at that path is replaced. The result goes by PUT or POST to the
 * device's resource. Values come from GetValue, so a parameter with both a placeholder and a
 * JsonPath is evaluated twice.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationWriter.Strategies
{
    /// <summary>
    /// Sends a JSON payload to "Devices/{fabrication number}{resource}", each payload parameter's
    /// value put in for its "$n" placeholder or placed at its JsonPath.
    /// </summary>
    internal class CloudWriteStrategy : IWriteStrategy
    {
        private IRestClient RestClient { get; }

        public CloudWriteStrategy(IRestClient restClient)
        {
            RestClient = restClient;
        }

        public async Task WriteAsync(Device device, IDomainProperty domainProperty, Rest restAction, Dictionary<ParameterName, object> parameters)
        {
            var payload = restAction.Payload;
            var payloadParameters = restAction.PayloadParameters ?? new List<PayloadParameter>();
            // "$n" takes payload parameter n (counted from 1) as decimal text, as the device
            // list's one-tap actions fill it; highest number first, so "$1" never eats "$10".
            for (var i = payloadParameters.Count - 1; i >= 0; i--)
            {
                // Only placeholders found in the template are evaluated. A parameter used only
                // through its JsonPath is not asked for a value here, so it cannot throw in this
                // loop.
                if (payload.Contains("$" + (i + 1)))
                {
                    payload = payload.Replace("$" + (i + 1), Convert.ToString(payloadParameters[i].GetValue(parameters, domainProperty), CultureInfo.InvariantCulture));
                }
            }
            if (payloadParameters.Any(p => p.JsonPath != null))
            {
                // Parsing comes after text substitution, so the template must be valid JSON once
                // its placeholders are filled.
                var json = JToken.Parse(payload);
                foreach (var parameter in payloadParameters.Where(p => p.JsonPath != null))
                {
                    var token = json.SelectToken(parameter.JsonPath)
                                ?? throw new ArgumentException($"{parameter.JsonPath} not found in payload {payload}");
                    // JToken.FromObject keeps the value's JSON type, so an int becomes a number
                    // and not a quoted string.
                    token.Replace(JToken.FromObject(parameter.GetValue(parameters, domainProperty)));
                }
                // Formatting.None writes compact JSON with no line breaks or indentation.
                payload = json.ToString(Formatting.None);
            }

            // Fabrication number "123" and resource "/State" give "Devices/123/State". No slash is
            // added between the two parts, so the resource has to bring its own.
            var url = "Devices/" + device.FabricationNumber + restAction.Resource;
            if (restAction.Method == HttpMethod.Put)
            {
                await RestClient.PutAsync(url, payload, device);
            }
            else if (restAction.Method == HttpMethod.Post)
            {
                await RestClient.PostAsync(url, payload, device);
            }
            else
            {
                // Any method other than PUT and POST, GET included, is rejected before anything is
                // sent.
                throw new NotSupportedException($"Write method {restAction.Method} is not supported");
            }
        }
    }
}
