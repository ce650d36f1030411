using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Reactive.Threading.Tasks;
using System.Collections;

using Torrito.Core.Serialization.CacheExtensions;
using Splat;

namespace Torrito.Core.Serialization
{
    /// <summary>
    /// Combines the key-value contract with byte, download, bitmap, metadata, composite and
    /// database utility operations into one service.
    /// </summary>
    public interface ICacheService :
        IKeyValueCacheService,
        IByteCacheExtension,
        IByteDownloadCacheExtension,
        IBitmapCacheExtension,
        IBitmapDownloadCacheExtension,
        IMetadataCacheExtension,
        ICompositeCacheExtension,
        IDatabaseUtilityCacheExtension
    {

        /// <summary>
        /// Unlike InvalidateAllAsync this returns nothing to await, so callers cannot tell when the
        /// clear has finished.
        /// </summary>
        void ClearCache();
    }


    /// <summary>
    /// Every method takes an optional cancellation token; the default token never cancels.
    /// </summary>
    public interface IKeyValueCacheService
    {
        //
        // GetObject functions
        //

        /// <summary>
        /// Gets an object out of the cache.
        /// </summary>
        /// <returns>A Future result representing the object.</returns>
        /// <param name="key">The key to look under.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The type of the object to retrieve.</typeparam>
        Task<T> GetObjectAsync<T>(string key, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will get all the cached objects in this cache.
        /// </summary>
        /// <returns>A Future with a list of all the items in the cache.</returns>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The object type to retrieve.</typeparam>
        Task<IEnumerable<T>> GetAllObjectsAsync<T>(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will get multiple objectss underneath their keys.
        /// </summary>
        /// <returns>A future that returns a dictionary of keys as keys and the retrieved objects as values..</returns>
        /// <param name="keys">The keys of the values to retrieve.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The type of the objects to retrieve.</typeparam>
        Task<IDictionary<string, T>> GetObjectsAsync<T>(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken));

        //
        // InsertObject functions
        //

        /// <summary>
        /// Inserts a new value into the database, overwriting any value if already present.
        /// </summary>
        /// <returns>A Future result representing the insert.</returns>
        /// <param name="key">The key to overwrite.</param>
        /// <param name="value">The new value to insert.</param>
        /// <param name="absoluteExpiration">An optional expiration date.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The type of the object to insert.</typeparam>
        Task InsertObjectAsync<T>(string key, T value, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will save a batch of objects to the cache.
        /// </summary>
        /// <returns>An Future representing the action.</returns>
        /// <param name="keyValuePairs">A dictionary of keys as keys and objects as values.</param>
        /// <param name="absoluteExpiration">An optional expiration date.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The type of the objects to insert.</typeparam>
        Task InsertObjectsAsync<T>(IDictionary<string, T> keyValuePairs, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));

        //
        // Invalidate functions
        //

        /// <summary>
        /// Used to remove an object from the cache. You should use this
        /// method any time you want the cache entry to "go away" - for
        /// example, when a user logs out.
        /// </summary>
        /// <returns>A Future result representing the invalidation.</returns>
        /// <param name="key">The key to invalidate.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task InvalidateAsync(string key, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will remove a batch of objects from the cache.
        /// </summary>
        /// <returns>An Future representing the action.</returns>
        /// <param name="keys">The keys to remove from the cache.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task InvalidateAsync(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Used to remove an object with a matching type from the cache.
        /// You should use this method any time you want the cache entry
        /// to "go away" - for example, when a user logs out. Throws if
        /// the object at the given key does not match the type provided.
        /// </summary>
        /// <returns>A Future representing the action.</returns>
        /// <param name="key">The key to invalidate.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The expected type of the item to remove.</typeparam>
        Task InvalidateObjectAsync<T>(string key, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will remove a series of keys, but only if they match the
        /// provided type. All other keys are ignored. Throws if the object
        /// at the given key does not match the type provided.
        /// </summary>
        /// <returns>An Future representing the action.</returns>
        /// <param name="keys">The keys to remove from the cache.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The expected type of the items to remove.</typeparam>
        Task InvalidateObjectsAsync<T>(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will remove all items from the cache.
        /// </summary>
        /// <returns>An Future representing the action.</returns>
        /// <param name="ct">An optional cancellation token.</param>
        Task InvalidateAllAsync(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will remove all items of the given type from the cache.
        /// </summary>
        /// <returns>A future representing the action.</returns>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The type of the items to remove.</typeparam>
        Task InvalidateAllObjectsAsync<T>(CancellationToken ct = default(CancellationToken));
    }
}
