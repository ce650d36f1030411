using System.Collections.Generic;

namespace Torrito.Application.Base.Services
{
    /// <summary>
    /// Keeps small lists of strings on the device under a key.
    /// </summary>
    public interface ISerializationService
    {
        /// <summary>The stored list, or null when none is stored under the key.</summary>
        IList<string> ReadList(string key);

        void WriteList(string key, IList<string> list);
    }
}
