using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// Base of the screen view models: property change notification, the loading flags, the
    /// module title and the event that asks the screen for a network connection.
    /// </summary>
    public abstract class ViewModelBase : PropertyChangedBase, IViewModelBase
    {
        private bool _isDataLoading;
        private bool _isDataLoaded;
        private string _moduleTitle;
        private readonly IMainThreadDispatcher _mainThreadDispatcher;

        protected ViewModelBase()
        {
        }

        protected ViewModelBase(IMainThreadDispatcher mainThreadDispatcher)
        {
            _mainThreadDispatcher = mainThreadDispatcher;
        }

        /// <summary>
        /// The dispatcher given to the constructor, else the app's own one.
        /// </summary>
        protected IMainThreadDispatcher MainThreadDispatcher => _mainThreadDispatcher ?? GlobalAppContext.Instance.MainThreadDispatcher;

        public event EventHandler<NoActiveNetworkConnectionEventArguments> NoActiveNetworkConnectionEvent;

        /// <summary>
        /// Raised when loading or an action fails; the screen shows the error.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccured;

        public string NoInternetAvailableErrorMessage => "APP__NO_INTERNET_CONNECTION_AVAILABLE__INFO".Localize();

        public string ModuleTitle
        {
            get => _moduleTitle;
            set => SetProperty(ref _moduleTitle, value);
        }

        public bool IsDataLoading
        {
            get => _isDataLoading;
            set => SetProperty(ref _isDataLoading, value);
        }

        public bool IsDataLoaded
        {
            get => _isDataLoaded;
            set => SetProperty(ref _isDataLoaded, value);
        }

        protected void TriggerNoActiveNetworkConnectionEvent(object sender, NoActiveNetworkConnectionEventArguments args)
        {
            NoActiveNetworkConnectionEvent?.Invoke(sender, args);
        }

        protected void OnErrorOccured(object sender, ErrorEventArgs args)
        {
            ErrorOccured?.Invoke(sender, args);
        }

        /// <summary>
        /// Raises the change through the dispatcher given to the constructor, so that screens get it on
        /// the main thread; a view model given none raises it on the calling thread.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (_mainThreadDispatcher == null) RaisePropertyChanged(propertyName);
            else _mainThreadDispatcher.Invoke(() => RaisePropertyChanged(propertyName));
        }

        /// <summary>
        /// Sets the field and notifies when the value changed; returns whether it changed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
