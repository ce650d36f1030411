// Stand-in for the Akavache library (not served by NuGet): the bulk, composite and maintenance
// calls on a blob cache, done through its single-key members: several keys at once, read or fetch
// and store, invalidate all, and vacuum (drops the expired entries).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;

namespace Akavache
{
    public static class BlobCacheExtensions
    {
        /// <summary>Only the keys that hold a live entry are in the result.</summary>
        public static IObservable<IDictionary<string, byte[]>> Get(this IBlobCache blobCache, IEnumerable<string> keys)
        {
            return Collect(blobCache, keys, key => blobCache.Get(key));
        }

        public static IObservable<Unit> Insert(this IBlobCache blobCache, IDictionary<string, byte[]> keyValuePairs, DateTimeOffset? absoluteExpiration = null)
        {
            return ForEach(keyValuePairs, pair => blobCache.Insert(pair.Key, pair.Value, absoluteExpiration));
        }

        public static IObservable<IDictionary<string, T>> GetObjects<T>(this IBlobCache blobCache, IEnumerable<string> keys)
        {
            return Collect(blobCache, keys, key => blobCache.GetObject<T>(key));
        }

        public static IObservable<Unit> InsertObjects<T>(this IBlobCache blobCache, IDictionary<string, T> keyValuePairs, DateTimeOffset? absoluteExpiration = null)
        {
            return ForEach(keyValuePairs, pair => blobCache.InsertObject(pair.Key, pair.Value, absoluteExpiration));
        }

        public static IObservable<Unit> Invalidate(this IBlobCache blobCache, IEnumerable<string> keys)
        {
            return ForEach(keys, blobCache.Invalidate);
        }

        public static IObservable<Unit> InvalidateObjects<T>(this IBlobCache blobCache, IEnumerable<string> keys)
        {
            return ForEach(keys, blobCache.InvalidateObject<T>);
        }

        public static IObservable<Unit> InvalidateAll(this IBlobCache blobCache)
        {
            return blobCache.GetAllKeys().SelectMany(keys => blobCache.Invalidate(keys));
        }

        public static IObservable<Unit> InvalidateAllObjects<T>(this IBlobCache blobCache)
        {
            return blobCache.GetAllKeys().SelectMany(keys => blobCache.InvalidateObjects<T>(keys));
        }

        public static IObservable<IDictionary<string, DateTimeOffset?>> GetCreatedAt(this IBlobCache blobCache, IEnumerable<string> keys)
        {
            return ForAll(keys, async key => (key, await blobCache.GetCreatedAt(key)));
        }

        /// <summary>Reading the keys drops the expired entries.</summary>
        public static IObservable<Unit> Vacuum(this IBlobCache blobCache)
        {
            return blobCache.GetAllKeys().Select(_ => Unit.Default);
        }

        /// <summary>The stored object, or else the fetched one, which is then stored.</summary>
        public static IObservable<T> GetOrFetchObject<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.GetObject<T>(key).Catch<T, KeyNotFoundException>(_ => FetchAndStore(blobCache, key, fetchFunc, absoluteExpiration).ToObservable());
        }

        public static IObservable<T> GetOrCreateObject<T>(this IBlobCache blobCache, string key, Func<T> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.GetOrFetchObject(key, () => Task.FromResult(fetchFunc()), absoluteExpiration);
        }

        /// <summary>
        /// The stored object first, if any, then the fetched one, when nothing is stored or
        /// fetchPredicate says the stored one (by its creation time) is to be refreshed.
        /// </summary>
        public static IObservable<T> GetAndFetchLatest<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, Func<DateTimeOffset, bool> fetchPredicate = null, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.GetCreatedAt(key).SelectMany(createdAt =>
            {
                if (createdAt == null)
                    return FetchAndStore(blobCache, key, fetchFunc, absoluteExpiration).ToObservable();
                var cached = blobCache.GetObject<T>(key);
                return fetchPredicate == null || fetchPredicate(createdAt.Value)
                    ? cached.Concat(FetchAndStore(blobCache, key, fetchFunc, absoluteExpiration).ToObservable())
                    : cached;
            });
        }

        private static async Task<T> FetchAndStore<T>(IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration)
        {
            var value = await fetchFunc();
            await blobCache.InsertObject(key, value, absoluteExpiration);
            return value;
        }

        private static IObservable<IDictionary<string, T>> Collect<T>(IBlobCache blobCache, IEnumerable<string> keys, Func<string, IObservable<T>> read)
        {
            return blobCache.GetAllKeys().SelectMany(live => ForAll(keys.Where(live.Contains), async key => (key, await read(key))));
        }

        private static IObservable<IDictionary<string, T>> ForAll<T>(IEnumerable<string> keys, Func<string, Task<(string Key, T Value)>> read)
        {
            return Task.WhenAll(keys.Distinct().Select(read))
                .ToObservable()
                .Select(pairs => (IDictionary<string, T>)pairs.ToDictionary(p => p.Key, p => p.Value));
        }

        private static IObservable<Unit> ForEach<TItem>(IEnumerable<TItem> items, Func<TItem, IObservable<Unit>> action)
        {
            return Task.WhenAll(items.Select(item => action(item).ToTask())).ToObservable().Select(_ => Unit.Default);
        }
    }
}
