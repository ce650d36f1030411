using System;
using System.ComponentModel;
using Android.Runtime;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Application.Droid.Base.Fragments
{
    /// <summary>
    /// A fragment bound to a view model: the view model is handed in or made by the locator, and
    /// while the fragment is resumed its property changes reach <see cref="ViewModel_PropertyChanged"/>.
    /// </summary>
    public class BaseFragment<TViewModel> : Android.Support.V4.App.Fragment where TViewModel : class, IViewModelBase
    {
        private readonly IViewModelLocatorService _viewModelLocatorService;
        private TViewModel _viewModel;
        private bool _subscribed;

        public BaseFragment()
        {
        }

        public BaseFragment(IViewModelLocatorService viewModelLocatorService)
        {
            _viewModelLocatorService = viewModelLocatorService;
        }

        /// <param name="viewModel">The view model; when it is null, the locator makes one.</param>
        /// <param name="viewModelLocatorService">Makes the view model when none is handed in.</param>
        public BaseFragment(TViewModel viewModel, IViewModelLocatorService viewModelLocatorService = null)
        {
            _viewModel = viewModel;
            _viewModelLocatorService = viewModelLocatorService;
        }

        protected BaseFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TViewModel ViewModel
        {
            get => _viewModel ?? (_viewModel = _viewModelLocatorService?.CreateViewModelInstance<TViewModel>());
            set
            {
                if (_viewModel == value)
                {
                    return;
                }

                var subscribed = _subscribed;
                Unsubscribe();
                _viewModel = value;
                OnViewModelSet();
                if (subscribed)
                {
                    SubscribeToViewModelProperties();
                    _update_all();
                }
            }
        }

        /// <summary>Hands the fragment a view model made elsewhere (kept in ViewModelCache) in place of the located one.</summary>
        protected void SetCustomViewModel(TViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        /// <summary>Runs when a view model is handed to the fragment.</summary>
        protected virtual void OnViewModelSet()
        {
        }

        /// <summary>The name of the property the expression reads, as PropertyChanged reports it.</summary>
        protected static string NameOf<T>(System.Linq.Expressions.Expression<Func<T, object>> property)
        {
            var body = property.Body is System.Linq.Expressions.UnaryExpression unary ? unary.Operand : property.Body;
            return (body as System.Linq.Expressions.MemberExpression)?.Member.Name;
        }

        public override void OnResume()
        {
            base.OnResume();
            SubscribeToViewModelProperties();
            SubscribeCallbacks();
            _update_all();
            RegisterEvents();
        }

        public override void OnPause()
        {
            UnregisterEvents();
            UnSubscribeCallbacks();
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

        /// <summary>Subscribes to the view model's own events; runs on each resume.</summary>
        protected virtual void SubscribeCallbacks()
        {
        }

        /// <summary>Drops what <see cref="SubscribeCallbacks"/> subscribed; runs on each pause.</summary>
        protected virtual void UnSubscribeCallbacks()
        {
        }

        /// <summary>Subscribes the view events; runs on each resume, after the views are brought up to date.</summary>
        public virtual void RegisterEvents()
        {
        }

        /// <summary>Drops the view events; runs on each pause.</summary>
        public virtual void UnregisterEvents()
        {
        }

        /// <summary>Subscribes to the view model's property changes; runs on each resume.</summary>
        protected virtual void SubscribeToViewModelProperties()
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
