using System;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Application.Base.StatedLoading;

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// A screen whose content comes from a content loader. A load goes through the states
    /// loading, then loaded, no data available or failed; a newer load cancels the one before.
    /// </summary>
    public abstract class BaseContentLoadingViewModel<T> : BaseContentHoldingViewModel<T>
    {
        private readonly object _cancellationLock = new object();
        private CancellationTokenSource _cancellationTokenSource;
        private IContentLoader<T> _contentLoader;

        protected abstract IContentLoader<T> CreateContentLoader();

        protected IContentLoader<T> ContentLoader
        {
            get
            {
                if (_contentLoader == null)
                {
                    _contentLoader = CreateContentLoader();
                    _contentLoader.LoadStateChanged = state => LoadState = state;
                }

                return _contentLoader;
            }
        }

        /// <summary>
        /// Loads the content and reports the load's states through <see cref="BaseContentHoldingViewModel{T}.LoadState"/>.
        /// </summary>
        public virtual async Task LoadContentAsync()
        {
            LoadState = ReadOnlyLoadState.Loading;
            try
            {
                var content = await ContentLoader.LoadContentAsync().ConfigureAwait(false);
                Content = content;
                LoadState = ContentLoader.HasContent(content) ? ReadOnlyLoadState.Loaded : ReadOnlyLoadState.NoDataAvailable;
            }
            catch (OperationCanceledException)
            {
                // A newer load replaced this one and reports its own state.
            }
            catch (Exception e)
            {
                LoadState = ReadOnlyLoadState.Failed(e);
            }
        }

        /// <summary>
        /// Starts loading the content again without waiting for it.
        /// </summary>
        public virtual void TriggerReload()
        {
            _ = LoadContentAsync();
        }

        /// <summary>
        /// Cancels the running load and returns the token for the next one.
        /// </summary>
        protected CancellationToken Cancel()
        {
            lock (_cancellationLock)
            {
                _cancellationTokenSource?.Cancel();
                _cancellationTokenSource = new CancellationTokenSource();
                return _cancellationTokenSource.Token;
            }
        }

        protected override void OnHandleRetryCommand(object obj)
        {
            TriggerReload();
        }

        public override void Dispose()
        {
            lock (_cancellationLock)
            {
                _cancellationTokenSource?.Cancel();
            }

            base.Dispose();
        }
    }
}
