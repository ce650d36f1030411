/*
 * Declares a keyed store of one item type, which BaseCacheRepository implements over the local
 * blob cache.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torrito.Core.Serialization.Repository
{
    public interface IRepository<T>
    {
        Task AddOrUpdate(string identifier, T value);

        void Update(string identifier, T value);

        void Delete(string identifier);

        /// <summary>
        /// BaseCacheRepository returns default(T) for an empty identifier or any failed read.
        /// </summary>
        Task<T> Get(string identifier);

        Task<IEnumerable<T>> GetAll();

    }
}
