using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Akavache;

using Torrito.Core.Serialization;

using Splat;

namespace Torrito.Recipes.Services
{
    using System.Reactive.Linq;

    /// <summary>
    /// Wraps an IBlobCache so callers get Task-based methods; each async method checks the token
    /// only before the call starts, so cancelling later does not stop a fetch or write already
    /// under way.
    /// </summary>
    public class CacheService : ICacheService
    {
        internal const string CountryDetailsBlobKey = "CountryDetailsBlobKey";
        private const string SelectedCountryBlobKey = "SelectedCountryBlobKey";
        private const string UserLoginCredentialsBlobKey = "UserLoginCredentialsBlobKey";
        private readonly IBlobCache _cache;

        public CacheService(IBlobCache cache)
        {
            this._cache = cache;
        }

        public async Task<byte[]> DownloadUrlAsync(string url, IDictionary<string, string> headers = null,
                                                   Boolean                              fetchAlways = false,
                                                   DateTimeOffset?                      absoluteExpiration = null,
                                                   CancellationToken                    ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            // When fetchAlways is false a cached copy is returned if present; otherwise the data
            // is downloaded and stored.
            return await _cache.DownloadUrl(url, headers, fetchAlways, absoluteExpiration);
        }

        public async Task FlushAsync(CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await _cache.Flush();
        }

        public async Task<byte[]> GetAsync(string key, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.Get(key);
        }

        public async Task<T> GetObjectAsync<T>(string key, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.GetObject<T>(key);
        }

        public async Task<IEnumerable<T>> GetAllObjectsAsync<T>(CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.GetAllObjects<T>();
        }

        public async Task InsertObjectAsync<T>(string key, T value, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await this._cache.InsertObject(key, value, absoluteExpiration);
        }

        public async Task InvalidateObjectAsync<T>(string key, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await this._cache.InvalidateObject<T>(key);
        }

        public async Task<IBitmap> LoadImageFromUrlAsync(string url, Boolean           fetchAlways = false, float? desiredWidth = null,
                                                         float?   desiredHeight = null, DateTimeOffset? absoluteExpiration = null,
                                                         CancellationToken                              ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            try
            {
                // Surrounding whitespace is removed so the same address with stray spaces maps to
                // the same cached image.
                url = url.Trim();

                return await _cache.LoadImageFromUrl(url, fetchAlways, desiredWidth, desiredHeight, absoluteExpiration);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Being async void, callers cannot await completion or observe exceptions from this
        /// method.
        /// </summary>
        public async void ClearCache()
        {
            // Only keys present when GetAllKeys returns are considered, so entries added during
            // the loop survive this clear.
            foreach (var key in await this._cache.GetAllKeys())
            {
                // Saved login details and the selected country are kept by exact match, while
                // every key beginning with CountryDetailsBlobKey is kept by prefix, so per-country
                // entries such as that prefix plus a suffix also survive.
                if (key != UserLoginCredentialsBlobKey && key != SelectedCountryBlobKey
                    && !key.StartsWith(CountryDetailsBlobKey))
                {
                    // The returned observable is not awaited, so removals run in the background
                    // and may finish after ClearCache returns.
                    this._cache.Invalidate(key);
                }
            }
        }
    }
}
