/*
 * Wraps a list-loading delegate as a content loader: each load awaits the delegate and copies its
 * items into a new observable range collection. Content counts as present only when that
 * collection has at least one item.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Application.Base.ObjectModel;

namespace Torrito.Application.Base.StatedLoading
{
    /// <summary>
    /// Loads a list of items; a null list loads as an empty one.
    /// </summary>
    public class EnumerableContentLoader<TItem> : IContentLoader<ObservableRangeCollection<TItem>>
    {
        private readonly Func<Task<IEnumerable<TItem>>> _load;

        public EnumerableContentLoader(Func<Task<IEnumerable<TItem>>> load)
        {
            _load = load ?? throw new ArgumentNullException(nameof(load));
        }

        public virtual async Task<ObservableRangeCollection<TItem>> LoadContentAsync()
        {
            // ConfigureAwait(false) lets the rest run on any thread, so the returned collection
            // may be created off the UI thread.
            var items = await _load().ConfigureAwait(false);
            return new ObservableRangeCollection<TItem>(items ?? new TItem[0]);
        }

        public virtual bool HasContent(ObservableRangeCollection<TItem> content) => content != null && content.Count > 0;

        public Action<ReadOnlyLoadState> LoadStateChanged { get; set; }
    }
}
