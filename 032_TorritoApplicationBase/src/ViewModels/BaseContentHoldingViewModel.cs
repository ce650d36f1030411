using System.Windows.Input;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ObjectModel;

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// A screen that shows one piece of content and the state of getting it.
    /// </summary>
    public abstract class BaseContentHoldingViewModel<T> : ViewModelBase
    {
        private T _content;
        private ReadOnlyLoadState _loadState = ReadOnlyLoadState.Initial;
        private ICommand _retryCommand;

        public virtual T Content
        {
            get => _content;
            protected set => SetProperty(ref _content, value, nameof(Content));
        }

        public ReadOnlyLoadState LoadState
        {
            get => _loadState;
            protected set
            {
                if (SetProperty(ref _loadState, value, nameof(LoadState)))
                {
                    OnLoadStateChanged(value);
                }
            }
        }

        public string LoadErrorMessage => "APP__ERROR_LOADING_DATA__INFO".Localize();

        /// <summary>
        /// The text the screen shows when loading found no data.
        /// </summary>
        public string LoadEmptyContentMessage { get; set; }

        /// <summary>
        /// Set by the screen: shows a short notice (a toast) with the text it is given.
        /// </summary>
        public ICommand ShortUserNotificationCommand { get; set; }

        public ICommand RetryCommand => _retryCommand ?? (_retryCommand = new RelayCommand(OnHandleRetryCommand));

        protected virtual void OnLoadStateChanged(ReadOnlyLoadState newState)
        {
        }

        protected virtual void OnHandleRetryCommand(object obj)
        {
        }
    }
}
