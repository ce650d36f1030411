/*
 * Wraps an Akavache IBlobCache in Task-returning methods. Each method checks its cancellation
 * token once, then forwards to the matching cache call and awaits the observable that call
 * returns, which gives that observable's last value. The token is not passed to the cache, so
 * cancelling after the check does not stop a call that has already started. All methods share the
 * one cache given to the constructor, so bytes, objects and images written through one method are
 * visible to the others. ClearCache walks every key and drops all entries except the login,
 * selected-country and country-detail ones.
 */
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

    public class CacheService : ICacheService
    {
        /// <summary>
        /// ClearCache uses this as a prefix, not an exact match, so any key that starts with this
        /// value survives a clear, whatever suffix follows it.
        /// </summary>
        internal const string CountryDetailsBlobKey = "CountryDetailsBlobKey";
        private const string SelectedCountryBlobKey = "SelectedCountryBlobKey";
        private const string UserLoginCredentialsBlobKey = "UserLoginCredentialsBlobKey";
        /// <summary>
        /// Every method forwards to this instance; it is set once in the constructor and never
        /// replaced.
        /// </summary>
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
            // With fetchAlways false, Akavache returns the bytes already cached for this URL if
            // there are any; otherwise it downloads them and stores them with the given
            // expiration.
            ct.ThrowIfCancellationRequested();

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

            // Akavache reports a missing key as a KeyNotFoundException from the observable, and
            // this await rethrows it to the caller.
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

            // Only objects stored as type T are returned, so values of other types in the same
            // cache are left out.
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

            // Use the same T the entry was inserted with, because the typed call targets the
            // object entry stored for that type and key.
            await this._cache.InvalidateObject<T>(key);
        }

        public async Task<IDictionary<string, T>> GetObjectsAsync<T>(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.GetObjects<T>(keys);
        }

        public async Task InsertObjectsAsync<T>(IDictionary<string, T> keyValuePairs, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await this._cache.InsertObjects(keyValuePairs, absoluteExpiration);
        }

        public async Task InvalidateAsync(string key, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            // This removes the raw entry under the exact key string. Objects written through
            // InsertObjectAsync<T> are removed with the typed InvalidateObjectAsync<T> instead.
            await this._cache.Invalidate(key);
        }

        public async Task InvalidateAsync(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await this._cache.Invalidate(keys);
        }

        public async Task InvalidateObjectsAsync<T>(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await this._cache.InvalidateObjects<T>(keys);
        }

        public async Task InvalidateAllAsync(CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await this._cache.InvalidateAll();
        }

        public async Task InvalidateAllObjectsAsync<T>(CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await this._cache.InvalidateAllObjects<T>();
        }

        public async Task<IDictionary<string, byte[]>> GetAsync(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.Get(keys);
        }

        public async Task InsertAsync(string key, byte[] data, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            // Any existing entry under the same key is replaced. A null absoluteExpiration stores
            // the entry with no expiry.
            await this._cache.Insert(key, data, absoluteExpiration);
        }

        public async Task InsertAsync(IDictionary<string, byte[]> keyValuePairs, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            await this._cache.Insert(keyValuePairs, absoluteExpiration);
        }

        public async Task<IEnumerable<string>> GetAllKeysAsync(CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.GetAllKeys();
        }

        public async Task<DateTimeOffset?> GetCreatedAtAsync(string key, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.GetCreatedAt(key);
        }

        public async Task<DateTimeOffset?> GetObjectCreatedAtAsync<T>(string key, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.GetObjectCreatedAt<T>(key);
        }

        public async Task<IDictionary<string, DateTimeOffset?>> GetCreatedAtAsync(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.GetCreatedAt(keys);
        }

        public async Task<T> GetOrFetchObjectAsync<T>(string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            // If the key holds a cached object, that object is returned and fetchFunc never runs.
            // Otherwise fetchFunc is awaited, its result is stored with absoluteExpiration, and
            // that result is returned.
            return await this._cache.GetOrFetchObject(key, fetchFunc, absoluteExpiration);
        }

        public async Task<T> GetOrCreateObjectAsync<T>(string key, Func<T> fetchFunc, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            // Works the same way as GetOrFetchObjectAsync, but the factory is synchronous and runs
            // only when the key is missing.
            return await this._cache.GetOrCreateObject(key, fetchFunc, absoluteExpiration);
        }

        /// <summary>
        /// The task ends with the latest value the observable gives: the fetched one when a fetch
        /// runs, else the cached one.
        /// </summary>
        public async Task<T> GetAndFetchLatestAsync<T>(string key, Func<Task<T>> fetchFunc, Func<DateTimeOffset, bool> fetchPredicate = null, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.GetAndFetchLatest(key, fetchFunc, fetchPredicate, absoluteExpiration).LastAsync();
        }

        public async Task VacuumAsync(CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            // Removes entries whose expiration time has passed, which frees the space they used.
            await this._cache.Vacuum();
        }

        /// <summary>
        /// The stand-in cache has no bitmap decoder, so this fails with NotSupportedException
        /// once the bytes are read.
        /// </summary>
        public async Task<IBitmap> LoadImageAsync(string key, float? desiredWidth = null, float? desiredHeight = null, CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            return await this._cache.LoadImage(key, desiredWidth, desiredHeight);
        }

        public async Task<IBitmap> LoadImageFromUrlAsync(string url, Boolean           fetchAlways = false, float? desiredWidth = null,
                                                         float?   desiredHeight = null, DateTimeOffset? absoluteExpiration = null,
                                                         CancellationToken                              ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            try
            {
                // Trimming first makes a URL with stray spaces map to the same cache entry as the
                // bare URL. For example, " a/b.png " and "a/b.png" share one entry. A null url
                // throws a NullReferenceException at this point.
                url = url.Trim();

                return await _cache.LoadImageFromUrl(url, fetchAlways, desiredWidth, desiredHeight, absoluteExpiration);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public async void ClearCache()
        {
            // The key list is read once, before the loop starts, so entries added while the loop
            // runs are not visited.
            foreach (var key in await this._cache.GetAllKeys())
            {
                // Three kinds of key are kept: the exact login-credentials key, the exact
                // selected-country key, and any key that begins with CountryDetailsBlobKey. For
                // example, a key made of CountryDetailsBlobKey plus a suffix is kept, while any
                // other key is invalidated.
                if (key != UserLoginCredentialsBlobKey && key != SelectedCountryBlobKey
                    && !key.StartsWith(CountryDetailsBlobKey))
                {
                    this._cache.Invalidate(key);
                }
            }
        }
    }
}
