using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// A list screen that loads its content page by page. The first page replaces the content,
    /// each further page is added to it while the last page said that more exist. When no page
    /// content comes, a screen that provides fallback content shows that instead.
    /// </summary>
    public abstract class BasePagedContentLoadingViewModel<TItem> : BaseContentLoadingViewModel<ObservableRangeCollection<TItem>>
    {
        private readonly int _pageSize;
        private Pagination _lastPage;
        private bool _hasMorePages;
        private PagedLoader _pagedContentLoader;

        protected BasePagedContentLoadingViewModel(int pageSize)
        {
            _pageSize = pageSize;
            Content = new ObservableRangeCollection<TItem>();
        }

        protected virtual bool ProvidesFallbackContent => false;

        /// <summary>
        /// Lets the view model start over: ResetAsync empties the list and forgets the pages,
        /// ReloadAsync loads the first page again.
        /// </summary>
        protected PagedLoader PagedContentLoader => _pagedContentLoader ?? (_pagedContentLoader = new PagedLoader(this));

        public bool HasMorePages => _hasMorePages;

        protected abstract Task<PagedContentLoadResult<TItem>> LoadPageAsync(Pagination page);

        protected virtual Task<IEnumerable<TItem>> PrepareFallbackContentAsync() => Task.FromResult(Enumerable.Empty<TItem>());

        protected override IContentLoader<ObservableRangeCollection<TItem>> CreateContentLoader()
        {
            return new EnumerableContentLoader<TItem>(LoadFirstPageAsync);
        }

        private async Task<IEnumerable<TItem>> LoadFirstPageAsync()
        {
            _lastPage = Pagination.First(_pageSize);
            var result = await LoadPageAsync(_lastPage).ConfigureAwait(false);
            _hasMorePages = result?.HasMorePages == true;
            var items = result?.Items?.ToList();
            if ((items == null || items.Count == 0) && ProvidesFallbackContent)
            {
                return await PrepareFallbackContentAsync().ConfigureAwait(false);
            }

            return items;
        }

        protected sealed class PagedLoader
        {
            private readonly BasePagedContentLoadingViewModel<TItem> _owner;

            internal PagedLoader(BasePagedContentLoadingViewModel<TItem> owner)
            {
                _owner = owner;
            }

            public Task ResetAsync()
            {
                _owner._hasMorePages = false;
                _owner._lastPage = null;
                _owner.Content?.Clear();
                _owner.LoadState = ReadOnlyLoadState.Initial;
                return Task.CompletedTask;
            }

            public Task ReloadAsync() => _owner.LoadContentAsync();
        }
    }
}
