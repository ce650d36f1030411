using System.Collections.Generic;

namespace Torrito.Application.Base.StatedLoading
{
    /// <summary>
    /// One loaded page: its items (null when there are none) and whether further pages exist.
    /// </summary>
    public class PagedContentLoadResult<TItem>
    {
        public PagedContentLoadResult(IEnumerable<TItem> items, bool hasMorePages = false)
        {
            Items = items;
            HasMorePages = hasMorePages;
        }

        public IEnumerable<TItem> Items { get; }

        public bool HasMorePages { get; }
    }
}
