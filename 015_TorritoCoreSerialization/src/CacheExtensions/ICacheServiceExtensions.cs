using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Splat;

namespace Torrito.Core.Serialization.CacheExtensions
{
    /// <summary>
    /// This protocol defines a cache extension for working with byte arrays,
    /// from the network or otherwise.
    /// </summary>
    public interface IByteCacheExtension
    {
        //
        // Get... functions
        //

        /// <summary>
        /// Gets byte data from the cache.
        /// </summary>
        /// <returns>A Future that returns the byte data.</returns>
        /// <param name="key">The key to retrieve.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task<byte[]> GetAsync(string key, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will get multiple byte arrays underneath their keys.
        /// </summary>
        /// <returns>A future that returns a dictionary of keys as keys and the retrieved objects as values..</returns>
        /// <param name="keys">The keys of the values to retrieve.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task<IDictionary<string, byte[]>> GetAsync(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken));

        //
        // Insert... functions
        //

        /// <summary>
        /// Inserts new binary data into the cache.
        /// </summary>
        /// <returns>A Future result representing the insert operation.</returns>
        /// <param name="key">The key to use.</param>
        /// <param name="data">Binary data to insert.</param>
        /// <param name="absoluteExpiration">An optional absolute expiration date.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task InsertAsync(string key, byte[] data, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will save a batch of byte arrays to the cache.
        /// </summary>
        /// <returns>An Future representing the action.</returns>
        /// <param name="keyValuePairs">A dictionary of keys as keys and objects as values.</param>
        /// <param name="absoluteExpiration">An optional absolute expiration date.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task InsertAsync(IDictionary<string, byte[]> keyValuePairs, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));
    }

    /// <summary>
    /// This cache protocol adds byte array downloading functionality.
    /// </summary>
    public interface IByteDownloadCacheExtension
    {
        //
        // DownloadUrl functions.
        //

        /// <summary>
        /// Downloads data from a URL and inserts it into the cache.
        /// </summary>
        /// <returns>A Future that returns a byte array.</returns>
        /// <param name="url">The Url to download.</param>
        /// <param name="headers">A dictionary of HTTP headers to send.</param>
        /// <param name="fetchAlways">If set to <c>true</c>, always download the Url.</param>
        /// <param name="absoluteExpiration">An optional absolute expiration date.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task<byte[]> DownloadUrlAsync(string url, IDictionary<string, string> headers = null, bool fetchAlways = false, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));
    }

    /// <summary>
    /// This protocol defines methods for working with images. All images retrieved
    /// and saved are converted to the current platform's bitmap format.
    /// </summary>
    public interface IBitmapCacheExtension
    {
        //
        // LoadImage functions
        //

        /// <summary>
        /// Gets an image out of the cache.
        /// </summary>
        /// <returns>The image.</returns>
        /// <param name="key">The key of the image to retrive.</param>
        /// <param name="desiredWidth">An optional desired maximum width.</param>
        /// <param name="desiredHeight">An optional desired maximum height.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task<IBitmap> LoadImageAsync(string key, float? desiredWidth = null, float? desiredHeight = null, CancellationToken ct = default(CancellationToken));
    }

    /// <summary>
    /// This protocol defines extended methods to work with immages using the network.
    /// </summary>
    public interface IBitmapDownloadCacheExtension
    {
        /// <summary>
        /// Downloads the given URL, saves it into the cache and creates a bitmap.
        /// </summary>
        /// <returns>An image.</returns>
        /// <param name="url">The URL to download.</param>
        /// <param name="fetchAlways">If set to <c>true</c>, always download the URL.</param>
        /// <param name="desiredWidth">An optional desired maximum width.</param>
        /// <param name="desiredHeight">An optional desired maximum height.</param>
        /// <param name="absoluteExpiration">An optional absolute expiration date.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task<IBitmap> LoadImageFromUrlAsync(string url, bool fetchAlways = false, float? desiredWidth = null, float? desiredHeight = null, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));
    }

    /// <summary>
    /// This protocol defines methods that combine multiple other methods into
    /// a single common operation.
    /// </summary>
    public interface ICompositeCacheExtension
    {
        /// <summary>
        /// This method will get an object from the cache by the given key, unless
        /// it doesn't exist (or has expired). When this happens, it will return
        /// the results of the fetch function instead. This is useful for
        /// performing on-demand fetches and letting the cache handle the caching.
        /// </summary>
        /// <returns>A Future that returns the cached item, or the results of the fetch function.</returns>
        /// <param name="key">The key to get from the local cache.</param>
        /// <param name="fetchFunc">A function to execute if the key does not
        /// exist or is expired.</param>
        /// <param name="absoluteExpiration">An optional key expiration
        /// time.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The type of the object to get or create.</typeparam>
        Task<T> GetOrFetchObjectAsync<T>(string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will get an object from the cache by the given key, unless
        /// it doesn't exist (or has expired). When this happens, it will return
        /// the results of the fetch function instead. This is useful for
        /// performing on-demand fetches and letting the cache handle the caching.
        /// </summary>
        /// <returns>A Future that returns the cached item, or the results of the fetch function.</returns>
        /// <param name="key">The key to get from the local cache.</param>
        /// <param name="fetchFunc">A function to execute if the key does not
        /// exist or is expired.</param>
        /// <param name="absoluteExpiration">An optional key expiration
        /// time.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The type of the object to get or create.</typeparam>
        Task<T> GetOrCreateObjectAsync<T>(string key, Func<T> fetchFunc, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will fetch the latest value based on the result of the
        /// fetchPredicate. This mechanism can be used to refresh cached items
        /// automatically after a certain amount of time. This method always
        /// returns an object, either a cached item or the results of fetchFunc
        /// </summary>
        /// <returns>The object.</returns>
        /// <param name="key">The key to insert into.</param>
        /// <param name="fetchFunc">A function that returns an object to be cached.</param>
        /// <param name="fetchPredicate">A test that determines whether fetchFunc
        /// should be hit or not. This Func is passed the "created at" date of
        /// the currently cached object and returns a boolean determining if the
        /// items should be refetched or not. Pass null for this function to
        /// always fetch</param>
        /// <param name="absoluteExpiration">An optional absolute expiration date.</param>
        /// <param name="ct">An optional cancellation token.</param>
        /// <typeparam name="T">The type of the object(s) to fetch/retrieve.</typeparam>
        Task<T> GetAndFetchLatestAsync<T>(string key, Func<Task<T>> fetchFunc, Func<DateTimeOffset, bool> fetchPredicate = null, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default(CancellationToken));
    }

    /// <summary>
    /// This protocol defines methods for working with metadata.
    /// </summary>
    public interface IMetadataCacheExtension
    {
        //
        // Get... functions
        //

        /// <summary>
        /// Returns all of the keys in the cache.
        /// </summary>
        /// <returns>A Future result with a list of keys.</returns>
        /// <param name="ct">An optional cancellation token.</param>
        Task<IEnumerable<string>> GetAllKeysAsync(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Returns the creation date of an object underneath a key.
        /// </summary>
        /// <returns>A Future that returns the item's creation date.</returns>
        /// <param name="key">The key to look up.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task<DateTimeOffset?> GetCreatedAtAsync(string key, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Returns the creation date of an object of the specified type underneath a key.
        /// </summary>
        /// <returns>A Future that returns the item's creation date.</returns>
        /// <param name="key">The key to look up.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task<DateTimeOffset?> GetObjectCreatedAtAsync<T>(string key, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method will get the creation dates of multiple items underneath
        /// their keys.
        /// </summary>
        /// <returns>A future that returns a dictionary of keys as keys and the retrieved objects as values.</returns>
        /// <param name="keys">The keys of the values to retrieve.</param>
        /// <param name="ct">An optional cancellation token.</param>
        Task<IDictionary<string, DateTimeOffset?>> GetCreatedAtAsync(IEnumerable<string> keys, CancellationToken ct = default(CancellationToken));
    }

    /// <summary>
    /// This protocol defines methods for working with the underlying cache database.
    /// </summary>
    public interface IDatabaseUtilityCacheExtension
    {
        //
        // Disk Management
        //

        /// <summary>
        /// This method block on the current thread until all pending items are
        /// written to the underlying cache in a durable ork.
        /// </summary>
        /// <returns>A Future result representing the action.</returns>
        /// <param name="ct">An optional cancellation token.</param>
        Task FlushAsync(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This method shrinks the total disk size of the underlying file by clearing out old entries.
        /// </summary>
        /// <returns>A Future result representing the action.</returns>
        /// <param name="ct">An optional cancellation token.</param>
        Task VacuumAsync(CancellationToken ct = default(CancellationToken));
    }

}
