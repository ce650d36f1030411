using System.Collections.Generic;

namespace Torrito.Core.PlatformDependent.Interfaces
{
    /// <summary>
    /// Platform contract that keeps several named dictionaries of string pairs, with persistencyKey
    /// selecting which dictionary a call reads or writes.
    /// </summary>
    public interface IPersistanceService
    {
        /// <summary>
        /// Saves a key - value pair to the Persistency Dictionary with the identifier persistencyKey
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        /// <param name="persistencyKey">Persistency key.</param>
        void SaveToPersistentStorage(string key, string value, string persistencyKey);

        /// <summary>
        /// Returns the Persistency Dictionary with the identifier persistencyKey
        /// </summary>
        /// <returns>The from persistent storage.</returns>
        /// <param name="persistencyKey">Persistency key.</param>
        Dictionary<string, string> LoadFromPersistentStorage(string persistencyKey);
    }
}
