using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Akavache.Sqlite3;
using Akavache;
using Splat;

namespace Torrito.Core.Serialization.Repository
{
    public class BaseCacheRepository<T> : IRepository<T>
    {
        private const string UserLoginCredentialsBlobKey = "UserLoginCredentialsBlobKey";
        private const string SelectedCountryBlobKey = "SelectedCountryBlobKey";
        internal const string CountryDetailsBlobKey = "CountryDetailsBlobKey";

        IBlobCache _blobCache;
        public IBlobCache CurrentCache
        {
            get
            {
                return _blobCache;
            }
        }

        public BaseCacheRepository()
        {
            _blobCache = BlobCache.LocalMachine;

            // Makes sure the cache is set up before any read or write.
            BlobCache.EnsureInitialized();

            // Handle reference loops
            JsonSerializerSettings serializerSettings =
                 new JsonSerializerSettings
                 {
                     ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                 };
            // Registered with Splat so the cache serializer uses these settings; this registration
            // happens again every time a repository is constructed.
            Locator.CurrentMutable.Register(() => serializerSettings, typeof(JsonSerializerSettings));
        }

        /// <summary>
        /// If item not present it will add otherwise will update identifier if value is same
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public async Task AddOrUpdate(string identifier, T value)
        {
            try
            {
                // Overwrites any value already stored under the key.
                await _blobCache.InsertObject(identifier, value);
            }
            catch (Exception)
            {
                // A failed insert breaks into an attached debugger and is then passed on to the
                // caller.
                System.Diagnostics.Debugger.Break();
                throw;
            }

        }
        /// <summary>
        /// It will invalidate the identifier 
        /// </summary>
        /// <param name="identifier"></param>        
        public void Delete(string identifier)
        {
            // The invalidation is not awaited, so the entry can still be read just after Delete
            // returns.
            _blobCache.Invalidate(identifier);
        }

        /// <summary>
        /// It will return Iobservable(reactive) object
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public IObservable<T> GetObservable(string identifier)
        {
            return _blobCache.GetObject<T>(identifier);
        }

        /// <summary>
        /// It will return IObservable(reactive) genericobject
        /// </summary>
        /// <returns></returns>
        public IObservable<IEnumerable<T>> GetAllObservable()
        {
            return _blobCache.GetAllObjects<T>();
        }

        /// <summary>
        /// It will return object 
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public async Task<T> Get(string identifier)
        {
            // Null or empty keys return the default of T without touching the cache.
            if (string.IsNullOrEmpty(identifier))
                return default(T);
            try
            {
                if (_blobCache == null)
                    _blobCache = BlobCache.LocalMachine;
                return await _blobCache.GetObject<T>(identifier);
            }
            catch (Exception ex)
            {
                // A missing key or failed read also yields the default of T, so it cannot be told
                // apart from a stored default.
                return default(T);
            }
        }

        public async Task<IEnumerable<T>> GetAll()
        {
            // GetAllObjects only returns entries stored as T; the empty list is used when the
            // awaited result is null.
            return await _blobCache.GetAllObjects<T>() ?? new List<T>();
        }

        public async Task<bool> ContainsKey(string identifier)
        {

            var allKeys = await _blobCache.GetAllKeys();
            // Contains is a linear scan over every key in the cache, not an indexed lookup.
            return allKeys.Contains(identifier);
        }

        public async Task<DateTimeOffset?> GetCreatedDate(string identifier)
        {
            // Null when no entry exists under the key.
            return await _blobCache.GetCreatedAt(identifier);
        }

        public void Update(string identifier, T value)
        {
            // The insert is not awaited, so the write may still be pending, and a failure is not
            // reported, when Update returns.
            _blobCache.InsertObject(identifier, value);
        }

        /// <summary>
        /// This function will clear cache for all the modelobject
        /// </summary>
        public async void Clear()
        {
            // Clear is async void, so callers cannot await it and an exception from GetAllKeys is
            // not seen by the caller.
            var allKeys = await _blobCache.GetAllKeys();
            foreach (string key in allKeys)
            {
                // Login credentials, the selected country and every key starting with the country
                // details prefix survive Clear; all other keys go.
                if (key == UserLoginCredentialsBlobKey || key == SelectedCountryBlobKey || key.StartsWith(CountryDetailsBlobKey))
                    continue;
                // Delete does not wait for the invalidation, so Clear can return before the keys
                // are gone.
                this.Delete(key);
            }
        }


    }
}
