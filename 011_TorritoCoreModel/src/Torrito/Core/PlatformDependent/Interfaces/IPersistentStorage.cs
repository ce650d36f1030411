using System.Collections.Generic;

namespace Torrito.Core.PlatformDependent.Interfaces
{
    /// <summary>
    /// Lower-level platform contract for storing strings and dictionaries under a single key; the
    /// arguments are value first and key second, the reverse of IPersistanceService.
    /// </summary>
    public interface IPersistentStorage
    {
        /// Stores the specified data with the specified key.

        /// <param name="value">The value to be stored</param>
        /// <param name="key">The Key</param>
        void SetString(string value, string key);

        
        /// Retreives the storaed data according to the specified key.

        /// <returns>The stored data</returns>
        /// <param name="key">The key to access the stored value</param>
        string StringForKey(string key);


        /// <summary>
        /// The type arguments chosen here have to match the ones given to DictionaryForKey for the
        /// same key, because the stored form is decided by the platform implementation.
        /// </summary>
        void SetDictionary<TKey, TValue>(Dictionary<TKey, TValue> dictionary, string key);

        /// <summary>
        /// The interface does not say what comes back for a key that was never stored.
        /// </summary>
        Dictionary<TKey, TValue> DictionaryForKey<TKey, TValue>(string key);
    }
}
