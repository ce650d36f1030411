/*
 * Fetches response bodies through the REST client, optionally with a cache in front.
 * NoCachingRestClient sends each GET, adds an Accept-Language header when a language code was
 * given, and throws UnexpectedHttpStatusException unless the status is OK; it ignores expiration.
 * CachingRestClient first looks the URI up in the cache service and only on a missing key calls
 * the base request. It then stores the body with an absolute expiry of now plus expiration, or
 * null when none is given.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Recipes.Exceptions;
using Torrito.Core.Serialization;

namespace Torrito.Core.Recipes.Services
{
    public class NoCachingRestClient : ICachingRestClient
    {
        readonly IRestClient _restClient;
        readonly string _languageCode;

        public NoCachingRestClient([NotNull] IRestClient restClient, [CanBeNull] string languageCode = null)
        {
            if (restClient == null)
            {
                throw new ArgumentNullException(nameof(restClient));
            }
            _restClient = restClient;
            _languageCode = languageCode;
        }

        public virtual async Task<string> GetResponseBody(string uri, TimeSpan? expiration = null, CancellationToken ct = default(CancellationToken))
        {
            // Built on each call; with no language code the headers argument is null.
            var headers = _languageCode == null ? null : new System.Collections.Generic.Dictionary<string, string> { { "Accept-Language", _languageCode } };
            var response = await _restClient.GetAsync(uri, (Device)null, headers, false, ct);
            if (response == null || response.StatusCode != HttpStatusCode.OK)
            {
                // A null response maps to status 0, so the message reports 0 against the expected
                // OK.
                throw new UnexpectedHttpStatusException((HttpStatusCode)(response?.StatusCode ?? 0));
            }
            return response.Body;
        }

        public virtual async Task<string> GetInsecureResponseBody(string uri, TimeSpan? expiration = null, CancellationToken ct = default(CancellationToken))
        {
            var headers = _languageCode == null ? null : new System.Collections.Generic.Dictionary<string, string> { { "Accept-Language", _languageCode } };
            var response = await _restClient.GetInsecureAsync(uri, (Device)null, headers, ct);
            if (response == null || response.StatusCode != HttpStatusCode.OK)
            {
                throw new UnexpectedHttpStatusException((HttpStatusCode)(response?.StatusCode ?? 0));
            }
            return response.Body;
        }
    }

    public class CachingRestClient : NoCachingRestClient
    {
        private readonly ICacheService _cache;

        /// <summary>
        /// The base constructor gets no language code, so requests made through the caching client
        /// carry no Accept-Language header.
        /// </summary>
        public CachingRestClient([NotNull] IRestClient restClient, [NotNull] ICacheService cache)
            : base(restClient)
        {

            if (cache == null)
            {
                throw new ArgumentNullException(nameof(cache));
            }
            _cache = cache;
        }

        public override async Task<string> GetResponseBody(string uri, TimeSpan? expiration = null, CancellationToken ct = default(CancellationToken))
        {
            try
            {
                // Keyed by the URI alone and shared with GetInsecureResponseBody, so either method
                // can return a body the other cached. Any exception other than
                // KeyNotFoundException propagates.
                return await _cache.GetObjectAsync<string>(uri, ct);
            }
            catch (KeyNotFoundException)
            {
                // A failed request throws before the insert, so nothing is cached for that URI.
                var responseBody = await base.GetResponseBody(uri, expiration, ct);

                // A one-hour expiration fetched at time t expires at t plus one hour; a cache hit
                // never refreshes it.
                if (expiration.HasValue)
                    await _cache.InsertObjectAsync(uri, responseBody, DateTimeOffset.UtcNow + expiration, ct);
                else
                    await _cache.InsertObjectAsync(uri, responseBody, null, ct);

                return responseBody;
            }
        }

        public override async Task<string> GetInsecureResponseBody(string uri, TimeSpan? expiration = null, CancellationToken ct = default(CancellationToken))
        {
            try
            {
                return await _cache.GetObjectAsync<string>(uri, ct);
            }
            catch (KeyNotFoundException)
            {
                // Same miss path as GetResponseBody, but the fetch goes through the insecure
                // request.
                var responseBody = await base.GetInsecureResponseBody(uri, expiration, ct);

                if (expiration.HasValue)
                    await _cache.InsertObjectAsync(uri, responseBody, DateTimeOffset.UtcNow + expiration, ct);
                else
                    await _cache.InsertObjectAsync(uri, responseBody, null, ct);

                return responseBody;
            }
        }
    }
}
