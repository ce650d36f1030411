/*
 * Builds and sends one HTTP request to an appliance through a fluent builder. The With* methods
 * only store values in fields, BuildRequest turns them into a single HttpRequestMessage, and one
 * of the two Request* methods then sends it with a new HttpClient and a ten-second timeout.
 * RequestWithStringResponse reads the body as text and accepts more status codes, while
 * RequestWithHttpResponseMessage passes the unread response to the caller. Network errors and
 * timeouts are logged and reported as a false status, and argument errors are rethrown.
 */
using Torrito.Logging;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace Torrito.Appliances.Services.Pairing
{
    public class PairingRestClient
    {
        /// <summary>
        /// This field is static, so every instance shares it; both Request methods turn it into
        /// HttpClient.Timeout.
        /// </summary>
        private static int _requestTime = 10;//In seconds

        HttpVerb _method;
        private readonly String _url;

        string _contentType;
        string _acceptHeader;
        string _body;
        byte[] _encryptedBody;
        string _dateString;
        string _host;
        Dictionary<string, string> _extraHeaders;
        AuthenticationHeaderValue _authorization;
        /// <summary>
        /// The message stays null until BuildRequest runs; if a Request method is called first,
        /// SendAsync throws ArgumentNullException, which the ArgumentException handler logs and
        /// rethrows.
        /// </summary>
        HttpRequestMessage _httpRequestMessage;

        public PairingRestClient(String endpointUrl, HttpVerb method)
        {
            this._url = endpointUrl;
            this._method = method;
            this._extraHeaders = new Dictionary<string, string>();
        }

        public PairingRestClient WithContentType(string contentType)
        {
            this._contentType = contentType;
            return this;
        }

        public PairingRestClient WithAcceptHeader(string acceptHeader)
        {
            this._acceptHeader = acceptHeader;
            return this;
        }

        public PairingRestClient WithBody(string body)
        {
            this._body = body;
            return this;
        }

        public PairingRestClient WithEncryptedBody(byte[] encryptedBody)
        {
            this._encryptedBody = encryptedBody;
            return this;
        }

        public PairingRestClient WithDateTimeHeader(string dateTimeFormatted)
        {
            this._dateString = dateTimeFormatted;
            return this;
        }

        public PairingRestClient WithTorritoAuthorizationHeader(string authToken)
        {
            // The scheme name is fixed and the token is passed through unchanged;
            // PairingRestService builds it as group id, a colon, then the signature.
            this._authorization = new AuthenticationHeaderValue("TorritoH256", authToken);
            return this;
        }

        public PairingRestClient WithHostHeader(string host)
        {
            this._host = host;
            return this;
        }

        public PairingRestClient WithExtraHeader(string headerName, string headerContent)
        {
            // Dictionary.Add throws ArgumentException if the same header name is added twice on
            // one builder.
            _extraHeaders.Add(headerName, headerContent);
            return this;
        }

        public PairingRestClient BuildRequest()
        {
            // GetHttpMethod throws ArgumentOutOfRangeException for any verb other than GET, POST
            // or PUT.
            _httpRequestMessage = new HttpRequestMessage(GetHttpMethod(_method), _url);

            // TryAddWithoutValidation skips value parsing, so nonstandard values such as the
            // vendor media types containing spaces are added as given;
            // HttpRequestHeader.Accept.ToString() yields the header name Accept.
            if (_acceptHeader != null)
                _httpRequestMessage.Headers.TryAddWithoutValidation(HttpRequestHeader.Accept.ToString(), _acceptHeader);

            if (_dateString != null)
                _httpRequestMessage.Headers.TryAddWithoutValidation(HttpRequestHeader.Date.ToString(), _dateString);

            if (_authorization != null)
                _httpRequestMessage.Headers.Authorization = _authorization;

            if (_host != null)
                _httpRequestMessage.Headers.Host = _host;

            foreach (var kv in _extraHeaders)
                _httpRequestMessage.Headers.TryAddWithoutValidation(kv.Key, kv.Value);

            // A string body is attached only for POST and PUT; on a GET it is ignored.
            if (!string.IsNullOrEmpty(_body))
            {
                if (_method == HttpVerb.POST || _method == HttpVerb.PUT)
                    _httpRequestMessage.Content = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(_body));
            }
            // This is checked after the string body, so when both are set the encrypted bytes
            // replace the string as the content.
            if (_encryptedBody != null)
            {
                if (_method == HttpVerb.POST || _method == HttpVerb.PUT)
                {
                    _httpRequestMessage.Content = new ByteArrayContent(_encryptedBody);
                    _httpRequestMessage.Content.Headers.TryAddWithoutValidation("Content-Length", _encryptedBody.Length.ToString());
                }
            }
            // Important to add the content-type after adding any content for proper serialization
            if (_contentType != null)
                _httpRequestMessage.Content?.Headers.TryAddWithoutValidation("Content-Type", _contentType);

            return this;
        }

        public async Task<(string responseBody, bool responsestatus)> RequestWithStringResponse()
        {
            // Each call creates a new client. An HttpRequestMessage can be sent only once, so
            // sending again needs another BuildRequest.
            var _httpClient = new HttpClient(new HttpClientHandler());
            _httpClient.Timeout = TimeSpan.FromSeconds(_requestTime);

            string responseValue = null;
            bool responseStatus = false;

            LogInfo($"RequestMessage: {_httpRequestMessage}");

            try
            {
                using (HttpResponseMessage response = await _httpClient.SendAsync(_httpRequestMessage))
                {
                    LogInfo($"ResponseMessage: {response}");

                    // Besides 200, both 409 Conflict and 204 NoContent count as success and have
                    // their body read; any other status returns a null body and a false status
                    // without reading content.
                    if (response.StatusCode != HttpStatusCode.OK
                     && response.StatusCode != HttpStatusCode.Conflict
                     && response.StatusCode != HttpStatusCode.NoContent)
                    {
                        LogError($"Request failed. Received HTTP {response.StatusCode} on response: {response}");
                        return (responseValue, responseStatus);
                    }

                    responseValue = await response.Content.ReadAsStringAsync();
                    responseStatus = true;
                }
            }
            catch (HttpRequestException ex)// Network failure during send
            {
                LogError(ex.Message);
            }
            catch (WebException ex)// Webexception happened 
            {
                LogError(ex.Message);
            }
            catch (TaskCanceledException ex)// HttpClient timeout occured
            {
                LogError(ex.Message);
            }
            catch (ArgumentException ex)
            {
                // Argument errors, including the null message of an unbuilt request, are logged
                // and propagated instead of becoming a false status.
                LogError(ex.Message);
                throw ex;
            }

            return (responseValue, responseStatus);
        }

        public async Task<(HttpResponseMessage responseBody, bool responsestatus)> RequestWithHttpResponseMessage()
        {
            var _httpClient = new HttpClient(new HttpClientHandler());
            _httpClient.Timeout = TimeSpan.FromSeconds(_requestTime);

            HttpResponseMessage responseValue = null;
            bool responseStatus = false;

            LogInfo($"RequestMessage: {_httpRequestMessage}");

            try
            {
                // The response is not wrapped in using, because on success it is returned and the
                // caller must read and dispose it.
                HttpResponseMessage response = await _httpClient.SendAsync(_httpRequestMessage);

                LogInfo($"ResponseMessage: {response}");

                // Only 200 counts as success here, unlike the string variant, which also accepts
                // 409 and 204.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    LogError($"Request failed. Received HTTP {response.StatusCode} on response: {response}");
                    return (responseValue, responseStatus);
                }

                responseValue = response;
                responseStatus = true;
            }
            catch (HttpRequestException ex)// Network failure during send
            {
                LogError(ex.Message);
            }
            catch (WebException ex)// Webexception happened 
            {
                LogError(ex.Message);
            }
            catch (TaskCanceledException ex)// HttpClient timeout occured
            {
                LogError(ex.Message);
            }
            catch (ArgumentException ex)
            {
                LogError(ex.Message);
                throw ex;
            }

            return (responseValue, responseStatus);
        }

        /// <summary>
        /// Maps the local verb enum onto HttpMethod; each of the three HttpVerb members has a case.
        /// </summary>
        HttpMethod GetHttpMethod(HttpVerb httpMethod)
        {
            switch (httpMethod)
            {
                case HttpVerb.GET:
                    return HttpMethod.Get;

                case HttpVerb.POST:
                    return HttpMethod.Post;

                case HttpVerb.PUT:
                    return HttpMethod.Put;

                default:
                    throw new ArgumentOutOfRangeException(nameof(httpMethod));
            }
        }

        void LogInfo(string message, [CallerMemberName] string callerName = null)
        {
            // CallerMemberName fills in the calling method, giving log lines of the form "Method:
            // message" under the type's full name.
            LogService.Instance.Info(this.GetType().FullName, $"{callerName}: {message}");
        }

        void LogError(string message, [CallerMemberName] string callerName = null)
        {
            LogService.Instance.Error(this.GetType().FullName, $"{callerName}: {message}");
        }
    }

    public enum HttpVerb
    {
        GET,
        POST,
        PUT
    }
}
