// Stand-in for the Akavache library (not served by NuGet): the key-value blob cache contract
// that the parts call. Values are kept under string keys, with the time they were created, an
// optional expiry and, for objects, the name of their type; each call does its work at once and
// hands the result back as an IObservable of System.Reactive.
using System;
using System.Collections.Generic;
using System.Reactive;

namespace Akavache
{
    public interface IBlobCache : IDisposable
    {
        IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null);

        /// <summary>Fails with KeyNotFoundException when no live entry stands under the key.</summary>
        IObservable<byte[]> Get(string key);

        IObservable<IEnumerable<string>> GetAllKeys();

        /// <summary>Null when no live entry stands under the key.</summary>
        IObservable<DateTimeOffset?> GetCreatedAt(string key);

        IObservable<Unit> Invalidate(string key);

        IObservable<Unit> Flush();

        IObservable<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null);

        /// <summary>Fails with KeyNotFoundException when no live entry stands under the key.</summary>
        IObservable<T> GetObject<T>(string key);

        /// <summary>Only the entries that were stored as T.</summary>
        IObservable<IEnumerable<T>> GetAllObjects<T>();

        /// <summary>Removes the entry only when it was stored as T.</summary>
        IObservable<Unit> InvalidateObject<T>(string key);

        /// <summary>Null when no live entry stored as T stands under the key.</summary>
        IObservable<DateTimeOffset?> GetObjectCreatedAt<T>(string key);
    }
}
