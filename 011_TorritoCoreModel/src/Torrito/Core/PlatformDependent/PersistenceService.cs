/*
 * Keeps string key-value pairs in a platform storage, grouped into dictionaries stored under a
 * persistency key. The service caches the dictionary of the persistency key it last saved to. A
 * save under a different key first reloads that key's dictionary from storage, then sets the entry
 * and writes the whole dictionary back. A load returns the cached dictionary for the last-saved
 * key, reads storage for any other key, and returns a new empty dictionary when storage throws
 * PersistenceKeyNotFoundException.
 */
using System.Collections.Generic;
using Torrito.Core.Cloud;
using Torrito.Core.Exceptions;
using Torrito.Core.Cloud.DataModels;
using Torrito.Core.PlatformDependent.Interfaces;

using Torrito.Core.Model.Exceptions;
using Torrito.Core.PlatformDependent;

namespace Torrito.Core.PlatformDependent
{
	public class PersistanceConstants
	{
		public const string GroupCredentialsKey = "GroupCredentials";
	}


    public class PersistanceService : IPersistanceService
    {
        private readonly IPersistentStorage _persistantStorage;

        private Dictionary<string, string> _persistedValues;
        /// <summary>
        /// Names the persistency key that _persistedValues belongs to; only SaveToPersistentStorage
        /// changes it.
        /// </summary>
        private string _lastPersistencyKeyUsed = string.Empty;


        public PersistanceService(IPersistentStorage persistantStorage)
        {
            if (persistantStorage == null)
            {
                throw new PlatformDependenciesException("Persistent Storage implementation is missing.");
            }

            this._persistantStorage = persistantStorage;
            this._persistedValues = new Dictionary<string, string>();
        }

        public void SaveToPersistentStorage(string key, string value, string persistencyKey)
        {
            if (this._lastPersistencyKeyUsed != persistencyKey)
            {
                // If DictionaryForKey throws here, the exception leaves this method and both the
                // cache and _lastPersistencyKeyUsed keep their old values.
                this._persistedValues = this._persistantStorage.DictionaryForKey<string, string>(persistencyKey);
                this._lastPersistencyKeyUsed = persistencyKey;
            }

            // The indexer adds a new entry or replaces the value of an existing one.
            this._persistedValues[key] = value;
            // The whole dictionary is written back on every save, not just the changed entry.
            this._persistantStorage.SetDictionary<string, string>(this._persistedValues, persistencyKey);
        }        

        public Dictionary<string, string> LoadFromPersistentStorage(string persistencyKey)
        {
            try
            {
                if (this._lastPersistencyKeyUsed == persistencyKey)
                {
                    // Returns the cached dictionary object itself, so a caller that changes it
                    // also changes what the next save under this key writes.
                    return this._persistedValues;
                }

                // A dictionary read here for another key is not cached and does not change
                // _lastPersistencyKeyUsed.
                return this._persistantStorage.DictionaryForKey<string, string>(persistencyKey);
            }
            catch (PersistenceKeyNotFoundException)
            {
                // key not found is ok and results in empty result
            }

            return new Dictionary<string, string>();
        }
    }
}
