/*
 * Carries out pairing with an appliance over its local HTTP API, and with the cloud through the
 * injected REST and device services. Each appliance call builds its own PairingRestClient and
 * serializes the body with PairingJsonService. The call then succeeds either on transport status
 * alone or only when the reply parses as a non-empty result list with no Failure entries. The
 * update calls also sign requests with the group key and send group id and signature as
 * authorization; StartApplianceUpdate encrypts its body, and both decrypt and check the reply
 * against its X-Signature. The cloud calls catch every exception and return a false success flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;
using Torrito.Logging;

namespace Torrito.Appliances.Services.Pairing
{
    public class PairingRestService : IPairingRestService
    {
        /// <summary>
        /// The cloud calls go through _cloudRestClient or _deviceCloudService; the appliance calls
        /// use only the JSON and crypto services plus a new PairingRestClient each time.
        /// </summary>
        readonly IRestClient _cloudRestClient;
        readonly PairingJsonService _jsonService;
        readonly ICryptographyService _cryptoService;
        readonly IDeviceCloudService _deviceCloudService;

        public PairingRestService(IRestClient cloudRestClient, PairingJsonService jsonService, ICryptographyService cryptoService, IDeviceCloudService deviceCloudService)
        {
            _cloudRestClient = cloudRestClient;
            _jsonService = jsonService;
            _cryptoService = cryptoService;
            this._deviceCloudService = deviceCloudService;
        }

        #region - Appliance REST Calls -

        /// <summary>
        ///     Asynchronously gets the available wifi networks from an appliance.
        /// </summary>
        public async Task<(bool, List<WifiNetwork>)> GetWifiNetworks(string applianceBaseURL)
        {
            (string responseBody, bool responsestatus) restResponse = await new PairingRestClient(BuildRestURL(applianceBaseURL, "WLAN/Scan/"), HttpVerb.GET)
                .WithAcceptHeader("application/vnd.torrito.v1 + json")
                .BuildRequest()
                .RequestWithStringResponse();

            // On failure the list is null; on success it is the parsed Items, or null if TryParse
            // fails, so a true flag alone does not guarantee a list.
            return (restResponse.responsestatus,
                restResponse.responsestatus ? _jsonService.TryParse<WifiNetworkList>(restResponse.responseBody)?.Items : null);
        }

        /// <summary>
        ///     Asynchronously sends the credentials for a target network to an appliance.
        /// </summary>
        public async Task<bool> SendWifiCredentials(string applianceBaseURL, WifiNetwork targetNetwork)
        {
            string url = BuildRestURL(applianceBaseURL, "WLAN/");

            // Only SSID, Password and Security are copied, so anything else set on targetNetwork
            // stays out of the request; null ones are also dropped during serialization.
            WifiNetwork credentialsPackage = new WifiNetwork
            {
                SSID = targetNetwork.SSID,
                Password = targetNetwork.Password,
                Security = targetNetwork.Security
            };

            string credentialsJson = _jsonService.ConvertObjectToJson(credentialsPackage);

            (string responseBody, bool responseStatus) restResponse =
                await new PairingRestClient(url, HttpVerb.PUT)
                .WithContentType("application / vnd.torrito.v1 + json; charset = utf - 8")
                .WithAcceptHeader("application/vnd.torrito.v1 + json")
                .WithBody(credentialsJson)
                .BuildRequest()
                .RequestWithStringResponse();

            // A 409 or 204 also arrives here as success, so the body must still parse as a
            // non-empty result list without failures for the call to return true.
            if (!restResponse.responseStatus || restResponse.responseBody == null)
            {
                return false;
            }

            List<WifiNetworkCredentialsResult> resultList = _jsonService.TryParse<List<WifiNetworkCredentialsResult>>(restResponse.responseBody);

            return CheckSuccessState(resultList);
        }

        /// <summary>
        ///   Sends the Torrito cloud tan to an appliance, to associate it with the current users cloud account.
        /// </summary>
        public async Task<bool> SendTanToAppliance(string applianceBaseURL, string tan, HostType hostType)
        {
            string restURL;

            // Each host type exposes the TAN endpoint under a different path; an unknown type
            // throws before any request is made.
            switch (hostType)
            {
                case HostType.Appliance:
                    restURL = "Security/Cloud/TAN/";
                    break;
                case HostType.XGW3000:
                    restURL = "Rest/Security/Cloud/";
                    break;
                case HostType.Qivicon:
                    restURL = "TorritoRest/Security/Cloud/";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(hostType));
            }

            string url = BuildRestURL(applianceBaseURL, restURL);

            TanDto dto = new TanDto { Tan = tan };

            string json = _jsonService.ConvertObjectToJson(dto);

            (string responseBody, bool responseStatus) restResponse =
                await new PairingRestClient(url, HttpVerb.POST)
                .WithAcceptHeader("application/json")
                .WithContentType("application/json")
                .WithBody(json)
                .BuildRequest()
                .RequestWithStringResponse();

            // Only the transport status decides the result; the reply body is not read by this
            // method.
            return restResponse.responseStatus;
        }

        /// <summary>
        ///   Gets the current update state (needsUpdate) and the update file version (if an update is required) of an appliance.
        /// </summary>
        public async Task<(bool success, UpdateInformation updateInformation)> GetUpdateInformation(string applianceBaseURL, ApplianceGroup group)
        {
            HttpVerb httpVerb = HttpVerb.GET;
            string restURL = "Update/";
            string dateString = DateTime.Now.ToString("R"); //Use RFC1123 date format. dd MMM yyyy HH':'mm':'ss

            string acceptHeader = "application/vnd.torrito.v1 + json";
            string queryString = string.Empty;
            string contentBody = string.Empty;

            string messageToSign = httpVerb + "\n" + applianceBaseURL + "/" + restURL + "\n" + queryString + "\n"
                + acceptHeader + "\n" + dateString + "\n" + contentBody;

            string computedSignature = _cryptoService.ComputeSignature(messageToSign, group.Key);

            // This is sent as the parameter of the TorritoH256 Authorization header; for example,
            // group id 7 and signature abc become 7:abc.
            string authToken = group.Id + ":" + computedSignature;

            (HttpResponseMessage, bool) result = await new PairingRestClient(BuildRestURL(applianceBaseURL, restURL), httpVerb)
                .WithDateTimeHeader(dateString)
                .WithTorritoAuthorizationHeader(authToken)
                .WithHostHeader(applianceBaseURL)
                .WithAcceptHeader(acceptHeader)
                .BuildRequest()
                .RequestWithHttpResponseMessage();
            string decryptedResponseString = null;

            if (result.Item2)
            {
                // GetResponseSignature throws UnauthorizedAccessException when X-Signature is
                // missing; the reply signature is used both to decrypt and to verify.
                string counterpartSignature = GetResponseSignature(result.Item1);

                byte[] encryptedData = await result.Item1.Content.ReadAsByteArrayAsync();

                // Decryption uses the first 64 characters of the group key and the first 32
                // characters of the reply signature.
                decryptedResponseString = Decrypt(group.Key, counterpartSignature, encryptedData);

                // CheckMessageSignature throws on a mismatch, so the decrypted text is only parsed
                // after it matches the reply signature; the response is then disposed here because
                // RequestWithHttpResponseMessage left it open.
                CheckMessageSignature(result.Item1, group.Key, counterpartSignature, decryptedResponseString);

                result.Item1.Dispose();
            }

            // Parse, not TryParse, is used, so malformed decrypted JSON reaches the caller as a
            // JsonException.
            return (result.Item2, result.Item2 ? _jsonService.Parse<UpdateInformation>(decryptedResponseString) : null);
        }

        /// <summary>
        ///   Starts the update on the appliance.
        /// </summary>
        public async Task<bool> StartApplianceUpdate(string applianceBaseURL, ApplianceGroup group)
        {
            bool success = false;

            HttpVerb httpVerb = HttpVerb.PUT;

            string restURL = "Update/";
            string dateString = DateTime.Now.ToString("R"); //Use RFC1123 date format. dd MMM yyyy HH':'mm':'ss

            string acceptHeader = "application/vnd.torrito.v1 + json";
            string contentType = "application / vnd.torrito.v1 + json; charset = utf - 8";
            string queryString = string.Empty;

            // Null properties are omitted, and the padded form of this JSON is what gets both
            // signed and encrypted below.
            string plainBodyContentString = _jsonService.ConvertObjectToJson(new UpdateInProgressState(true), false);
            string encryptedContentString = _cryptoService.AddPaddingIfNeccessary(plainBodyContentString);

            // Unlike the GET signature, the third line here is the Content-Type value and the last
            // line is the padded body: PUT, address/Update/, content type, Accept, date, body.
            string messageToSign = httpVerb + "\n" + applianceBaseURL + "/" + restURL + "\n" + contentType + "\n"
                + acceptHeader + "\n" + dateString + "\n" + encryptedContentString;

            string computedSignature = _cryptoService.ComputeSignature(messageToSign, group.Key);

            string authToken = group.Id + ":" + computedSignature;

            string url = BuildRestURL(applianceBaseURL, "Update/");

            // The first 32 characters of this request's own signature serve as encryption input
            // with the first 64 characters of the key, while the reply is decrypted with the
            // reply's own X-Signature.
            byte[] encryptedBody = Encrypt(group.Key, computedSignature, encryptedContentString);

            (HttpResponseMessage, bool) result = await new PairingRestClient(url, httpVerb)
                .WithDateTimeHeader(dateString)
                .WithTorritoAuthorizationHeader(authToken)
                .WithAcceptHeader(acceptHeader)
                .WithContentType(contentType)
                .WithEncryptedBody(encryptedBody)
                .BuildRequest()
                .RequestWithHttpResponseMessage();

            if (result.Item2)
            {
                string counterpartSignature = GetResponseSignature(result.Item1);

                byte[] encryptedData = await result.Item1.Content.ReadAsByteArrayAsync();

                string decryptedResponseString = Decrypt(group.Key, counterpartSignature, encryptedData);

                CheckMessageSignature(result.Item1, group.Key, counterpartSignature, decryptedResponseString);

                // Success requires the decrypted reply to parse as a non-empty list in which no
                // entry carries a Failure.
                List<UpdateInProgressResult> resultList = _jsonService.TryParse<List<UpdateInProgressResult>>(decryptedResponseString);

                success = CheckSuccessState(resultList);

                result.Item1.Dispose();
            }

            return success;
        }

        #endregion

        #region - Cloud REST Calls -

        /// <summary>
        ///     Asynchronously gets the Torrito cloud tan from cloud for the current user.
        /// </summary>
        public async Task<(bool success, string tan)> GetTanFromCloud()
        {
            try
            {
                // Only a 200 counts as success; if that body fails to parse, the flag is still
                // true but the TAN is null.
                RestResponse response = await _cloudRestClient.GetAsync("TAN/", null, null);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return (true, _jsonService.TryParse<TanDto>(response.Body)?.Tan);
                }

                LogFailure($"received status code {response.StatusCode}");
                return (false, null);
            }
            catch (Exception ex)
            {
                LogFailure($"failed with exception {ex}");
                return (false, null);
            }
        }

        /// <summary>
        ///     Gets the host list for the user from cloud.
        /// </summary>
        public async Task<(bool success, IList<Host> hosts)> GetHostsFromCloud()
        {
            try
            {
                List<Host> hosts = await _deviceCloudService.GetHostsAsync();
                // An empty list is reported as failure, so a true result always comes with at
                // least one host.
                if (hosts == null || !hosts.Any())
                {
                    this.LogFailure("No hosts found in cloud");
                    return (false, null);
                }

                return (true, hosts);
            }
            catch (Exception ex)
            {
                LogFailure($"failed with exception {ex}");
                return (false, null);
            }
        }

        /// <summary>
        ///     Gets the group key Id list for the user from cloud.
        /// </summary>
        public async Task<(bool success, List<GroupKeyIdDto> groupKeyIdList)> GetGroupListFromCloud()
        {
            try
            {
                RestResponse response = await _cloudRestClient.GetAsync("GroupKeyId/", null, null);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // As with the TAN, a 200 whose body fails to parse returns true together with
                    // a null list.
                    return (true, _jsonService.TryParse<List<GroupKeyIdDto>>(response.Body));
                }

                LogFailure($"received status code {response.StatusCode}");
                return (false, null);
            }
            catch (Exception ex)
            {
                LogFailure($"failed with exception {ex}");
                return (false, null);
            }
        }
        #endregion

        #region - REST Helpers -

        /// <summary>
        ///     Asynchronously enable group mode on an appliance.
        /// </summary>
        public async Task<bool> EnableApplianceGroupMode(string applianceBaseURL, ApplianceGroup group)
        {
            string url = BuildRestURL(applianceBaseURL, "Security/Commissioning/");

            // The group key and id are sent as plain JSON; the reply must parse as a
            // GroupKeyIdResult list without failures.
            LocalGroupKeyIdDto credentialsPackage = new LocalGroupKeyIdDto
            {
                GroupKey = group.Key,
                GroupID = group.Id
            };

            string credentialsJson = _jsonService.ConvertObjectToJson(credentialsPackage);

            (string responseBody, bool responseStatus) restResponse =
                await new PairingRestClient(url, HttpVerb.PUT)
                .WithAcceptHeader("application/json")
                .WithContentType("application/json")
                .WithBody(credentialsJson)
                .BuildRequest()
                .RequestWithStringResponse();

            if (!restResponse.responseStatus || restResponse.responseBody == null)
            {
                return false;
            }

            List<GroupKeyIdResult> resultList = _jsonService.TryParse<List<GroupKeyIdResult>>(restResponse.responseBody);

            return CheckSuccessState(resultList);
        }

        /// <summary>
        ///     Registers an appliance in the group list in the Torrito cloud. An appliance may only be registered in one group at the same time.
        /// </summary>
        public async Task<(bool IsSuccess, bool IsAlreadyPaired)> RegisterApplianceGroupInCloud(string applianceHostname, ApplianceGroup group, HostType hostType)
        {
            HostGroupKeyIdDto stateChange = new HostGroupKeyIdDto()
            {
                Host = applianceHostname,
                GroupKey = group.Key,
                GroupId = group.Id
            };

            try
            {
                // The result is (true, true) for 204 and for 404 on non-appliance hosts. It is
                // (false, false) only for 503, and (false, true) for any other status or
                // exception.
                RestResponse response = await _cloudRestClient.PutAsync(
                    "GroupKeyId/", _jsonService.ConvertObjectToJson(stateChange, false), null, null);

                if (response.StatusCode == HttpStatusCode.NoContent)     // same group Id -> expect 204
                {
                    return (true, true);
                }
                else if ((response.StatusCode == HttpStatusCode.NotFound) && (hostType != HostType.Appliance))   // xgw/qivicon cannot be registered in cloud
                {
                    LogInfo($"{response.StatusCode}: {response.Body}");
                    return (true, true);
                }
                else if (response.StatusCode == HttpStatusCode.ServiceUnavailable)   // host not known in cloud -> expect 503
                {
                    LogInfo($"{response.StatusCode}: {response.Body}");
                    return (false, false);  // retry with delay
                }
                else
                {
                    LogFailure($"received status code {response.StatusCode}");
                    return (false, true);
                }
            }
            catch (Exception ex)
            {
                LogFailure($"failed with exception {ex}");
                return (false, true);
            }
        }

        string BuildRestURL(string baseURL, string restURL)
        {
            baseURL = $"http://{baseURL}/{restURL}";
            return baseURL;
        }

        /// <summary>
        /// All three overloads apply the same rule: a null or empty list fails, and a single entry
        /// with a non-null Failure fails the whole list.
        /// </summary>
        bool CheckSuccessState(List<WifiNetworkCredentialsResult> list)
        {
            if (list == null || list.Count == 0)
            {
                return false;
            }

            foreach (WifiNetworkCredentialsResult resultItem in list)
            {
                if (resultItem.Failure != null)
                {
                    return false;
                }
            }

            return true;
        }

        bool CheckSuccessState(List<GroupKeyIdResult> list)
        {
            if (list == null || list.Count == 0)
            {
                return false;
            }

            foreach (GroupKeyIdResult resultItem in list)
            {
                if (resultItem.Failure != null)
                {
                    return false;
                }
            }

            return true;
        }

        bool CheckSuccessState(List<UpdateInProgressResult> list)
        {
            if (list == null || list.Count == 0)
            {
                return false;
            }
            foreach (UpdateInProgressResult resultItem in list)
            {
                if (resultItem.Failure != null)
                {
                    return false;
                }
            }

            return true;
        }

        void LogFailure(string errorMessage, [CallerMemberName] string callerName = null)
        {
            // Both log helpers prefix the message with the calling method's name through
            // CallerMemberName.
            LogService.Instance.Error(this.GetType().FullName, $"{callerName}: {errorMessage}");
        }

        void LogInfo(string message, [CallerMemberName] string callerName = null)
        {
            LogService.Instance.Info(this.GetType().FullName, $"{callerName}: {message}");
        }

        string Decrypt(string key, string responseSignature, byte[] encryptedData)
        {
            // Substring throws ArgumentOutOfRangeException if the key is shorter than 64
            // characters or the signature shorter than 32.
            return _cryptoService.AESDecrypt(key.Substring(0, 64), responseSignature.Substring(0, 32), encryptedData);
        }

        byte[] Encrypt(string key, string computedSignature, string data)
        {
            return _cryptoService.AESEncrypt(key.Substring(0, 64), computedSignature.Substring(0, 32), data);
        }

        string GetResponseSignature(HttpResponseMessage response)
        {
            // When the header is absent, SingleOrDefault returns a default pair whose Value is
            // null, which the check below turns into UnauthorizedAccessException.
            IEnumerable<string> signatureResponse =
                response.Headers.SingleOrDefault(h => h.Key == "X-Signature").Value;
            if (signatureResponse == null || !signatureResponse.Any())
                throw new UnauthorizedAccessException("Failed to get response signature");

            string signature = signatureResponse.First();
            // The value is split at the first colon, so 7:abc gives abc; without a colon IndexOf
            // returns -1 and the whole value is kept.
            int signatureIndex = signature.IndexOf(":", 0, StringComparison.Ordinal);
            return signature.Substring(signatureIndex + 1);
        }

        void CheckMessageSignature(HttpResponseMessage response, string groupKey, string counterpartSignature,
            string decryptedResponseString)
        {
            int statusCodeValue = (int)response.StatusCode;
            MediaTypeHeaderValue contentType = response.Content.Headers.ContentType;
            string dateString = response.Headers.SingleOrDefault(h => h.Key == "Date")
                .Value.FirstOrDefault();

            // The reply's signed text is the numeric status, the Content-Type as formatted by
            // MediaTypeHeaderValue, the Date header and the decrypted body, joined with newlines;
            // for example: 200, the type, the date, then the JSON.
            string messageToSign = $"{statusCodeValue}\n{contentType}\n{dateString}\n{decryptedResponseString}";

            string computedSignature = _cryptoService.ComputeSignature(messageToSign, groupKey);
            // The computed and received signatures are compared ordinally; any difference throws,
            // so callers never get a body that failed this check.
            if (computedSignature != counterpartSignature)
                throw new UnauthorizedAccessException("Response signature check failed!");
        }

        #endregion
    }
}
