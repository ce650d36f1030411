// Stand-in for the Akavache library (not served by NuGet): a blob cache kept in memory. Objects
// are stored as JSON (Newtonsoft.Json) with the JsonSerializerSettings registered in Splat's
// Locator, when there are any; expired entries count as missing and are dropped when met.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Text;
using Newtonsoft.Json;
using Splat;

namespace Akavache
{
    public class InMemoryBlobCache : IBlobCache
    {
        /// <summary>One stored value; public so that the persistent cache can write it out.</summary>
        public class Entry
        {
            public string Key { get; set; }
            public string TypeName { get; set; }
            public byte[] Value { get; set; }
            public DateTimeOffset CreatedAt { get; set; }
            public DateTimeOffset? ExpiresAt { get; set; }
        }

        protected readonly Dictionary<string, Entry> Entries = new Dictionary<string, Entry>();

        public IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null)
        {
            return Put(key, null, data, absoluteExpiration);
        }

        public IObservable<byte[]> Get(string key)
        {
            return Run(() => Find(key)?.Value ?? throw new KeyNotFoundException($"The given key '{key}' was not present in the cache."));
        }

        public IObservable<IEnumerable<string>> GetAllKeys()
        {
            return Run(() => (IEnumerable<string>)Live().Select(e => e.Key).ToList());
        }

        public IObservable<DateTimeOffset?> GetCreatedAt(string key)
        {
            return Run(() => Find(key)?.CreatedAt);
        }

        public IObservable<Unit> Invalidate(string key)
        {
            return Change(() => Entries.Remove(key));
        }

        public IObservable<Unit> Flush()
        {
            return Change(() => { });
        }

        public IObservable<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            return Put(key, typeof(T).FullName, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, Settings)), absoluteExpiration);
        }

        public IObservable<T> GetObject<T>(string key)
        {
            return Get(key).Select(data => JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(data), Settings));
        }

        public IObservable<IEnumerable<T>> GetAllObjects<T>()
        {
            return Run(() => (IEnumerable<T>)Live()
                .Where(e => e.TypeName == typeof(T).FullName)
                .Select(e => JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(e.Value), Settings))
                .ToList());
        }

        public IObservable<Unit> InvalidateObject<T>(string key)
        {
            return Change(() =>
            {
                if (Find(key)?.TypeName == typeof(T).FullName)
                    Entries.Remove(key);
            });
        }

        public IObservable<DateTimeOffset?> GetObjectCreatedAt<T>(string key)
        {
            return Run(() => Find(key) is Entry entry && entry.TypeName == typeof(T).FullName ? entry.CreatedAt : (DateTimeOffset?)null);
        }

        /// <summary>
        /// Disposing does nothing here and the cache keeps answering, whereas Akavache's in-memory
        /// cache marks itself disposed and answers later calls with an ObjectDisposedException.
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>Called under the lock after every change; the persistent cache writes its file here.</summary>
        protected virtual void Save()
        {
        }

        private static JsonSerializerSettings Settings => Locator.Current.GetService<JsonSerializerSettings>() ?? new JsonSerializerSettings();

        private IObservable<Unit> Put(string key, string typeName, byte[] data, DateTimeOffset? absoluteExpiration)
        {
            return Change(() => Entries[key] = new Entry
            {
                Key = key,
                TypeName = typeName,
                Value = data,
                CreatedAt = DateTimeOffset.Now,
                ExpiresAt = absoluteExpiration
            });
        }

        private Entry Find(string key)
        {
            if (key == null || !Entries.TryGetValue(key, out var entry))
                return null;
            if (entry.ExpiresAt == null || entry.ExpiresAt > DateTimeOffset.Now)
                return entry;
            Entries.Remove(key);
            Save();
            return null;
        }

        private List<Entry> Live()
        {
            return Entries.Keys.ToList().Select(Find).Where(e => e != null).ToList();
        }

        private IObservable<Unit> Change(Action action)
        {
            return Run(() =>
            {
                action();
                Save();
                return Unit.Default;
            });
        }

        /// <summary>Does the work now, under the lock, so that callers that never subscribe still get it done.</summary>
        private IObservable<TResult> Run<TResult>(Func<TResult> work)
        {
            try
            {
                lock (Entries)
                    return Observable.Return(work());
            }
            catch (Exception ex)
            {
                return Observable.Throw<TResult>(ex);
            }
        }
    }
}
