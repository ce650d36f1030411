/*
 * Wraps a load delegate as a content loader for one item, where a null result counts as no
 * content.
 */
using System;
using System.Threading.Tasks;

namespace Torrito.Application.Base.StatedLoading
{
    /// <summary>
    /// Loads one item; null means there is none.
    /// </summary>
    public class SingleItemContentLoader<T> : IContentLoader<T> where T : class
    {
        private readonly Func<Task<T>> _load;

        public SingleItemContentLoader(Func<Task<T>> load)
        {
            // A missing delegate fails here at construction instead of at the first load.
            _load = load ?? throw new ArgumentNullException(nameof(load));
        }

        public Task<T> LoadContentAsync() => _load();

        /// <summary>
        /// A null item makes the loading view model report no data available.
        /// </summary>
        public bool HasContent(T content) => content != null;

        public Action<ReadOnlyLoadState> LoadStateChanged { get; set; }
    }
}
