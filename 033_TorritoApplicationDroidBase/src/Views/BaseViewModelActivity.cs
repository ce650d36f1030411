using System;
using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Application.Droid.Base.Views
{
    /// <summary>
    /// An activity bound to a view model: the view model is handed in or made by the locator, and
    /// while the activity is resumed its property changes reach <see cref="ViewModel_PropertyChanged"/>.
    /// </summary>
    public class BaseViewModelActivity<TViewModel> : BaseActivity where TViewModel : class, IViewModelBase
    {
        private readonly IViewModelLocatorService _viewModelLocatorService;
        private TViewModel _viewModel;
        private bool _subscribed;

        protected BaseViewModelActivity(IViewModelLocatorService viewModelLocatorService)
        {
            _viewModelLocatorService = viewModelLocatorService;
        }

        /// <param name="viewModel">The view model; when it is null, the locator makes one.</param>
        /// <param name="viewModelLocatorService">Makes the view model when none is handed in.</param>
        protected BaseViewModelActivity(TViewModel viewModel, IViewModelLocatorService viewModelLocatorService = null)
        {
            _viewModel = viewModel;
            _viewModelLocatorService = viewModelLocatorService;
        }

        protected BaseViewModelActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TViewModel ViewModel
        {
            get => _viewModel ?? (_viewModel = _viewModelLocatorService?.CreateViewModelInstance<TViewModel>());
            protected set
            {
                if (_viewModel == value)
                {
                    return;
                }

                var subscribed = _subscribed;
                Unsubscribe();
                _viewModel = value;
                if (subscribed)
                {
                    Subscribe();
                    _update_all();
                }
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            Subscribe();
            _update_all();
        }

        protected override void OnPause()
        {
            Unsubscribe();
            base.OnPause();
        }

        protected virtual void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>Brings every view up to the view model's state.</summary>
        protected virtual void _update_all()
        {
        }

        private void Subscribe()
        {
            if (_subscribed || ViewModel == null)
            {
                return;
            }

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            _subscribed = true;
        }

        private void Unsubscribe()
        {
            if (!_subscribed)
            {
                return;
            }

            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }

            _subscribed = false;
        }
    }
}
