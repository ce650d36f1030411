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
        private bool _isLoadingPage;

        protected BasePagedContentLoadingViewModel(int pageSize)
        {
            _pageSize = pageSize;
        }

        protected virtual bool ProvidesFallbackContent => false;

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

        /// <summary>
        /// Loads the next page and adds its items to the content; does nothing while a page loads or when no further page exists.
        /// </summary>
        public async Task LoadNextPageAsync()
        {
            if (!_hasMorePages || _isLoadingPage || Content == null)
            {
                return;
            }

            _isLoadingPage = true;
            LoadState = ReadOnlyLoadState.LoadingAdditionalContent;
            try
            {
                var page = _lastPage.Next();
                var result = await LoadPageAsync(page).ConfigureAwait(false);
                _lastPage = page;
                _hasMorePages = result?.HasMorePages == true;
                if (result?.Items != null)
                {
                    Content.AddRange(result.Items);
                }

                LoadState = ReadOnlyLoadState.Loaded;
            }
            catch (OperationCanceledException)
            {
                LoadState = ReadOnlyLoadState.Loaded;
            }
            catch (Exception e)
            {
                LoadState = ReadOnlyLoadState.Failed(e);
            }
            finally
            {
                _isLoadingPage = false;
            }
        }
    }
}
