/*
 * Two dialog fragment bases. The plain one calls RegisterEvents after each resume and
 * UnregisterEvents before each pause. The generic one adds a view model, either handed in or
 * created on first read by the locator, and listens to its PropertyChanged while resumed. The
 * _subscribed flag keeps that handler attached at most once, and swapping the view model while
 * subscribed moves the handler to the new one and refreshes the views.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Application.Droid.Base.Fragments
{
    /// <summary>A dialog fragment that wires its view events while it is resumed.</summary>
    public class BaseDialogFragment : Android.Support.V4.App.DialogFragment
    {
        public BaseDialogFragment()
        {
        }

        protected BaseDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
        }

        public override void OnPause()
        {
            UnregisterEvents();
            base.OnPause();
        }

        /// <summary>Subscribes the view events; runs on each resume.</summary>
        public virtual void RegisterEvents()
        {
        }

        /// <summary>Drops the view events; runs on each pause.</summary>
        public virtual void UnregisterEvents()
        {
        }
    }

    /// <summary>
    /// A dialog fragment bound to a view model: the view model is handed in or made by the locator,
    /// and while the dialog is resumed its property changes reach <see cref="ViewModel_PropertyChanged"/>.
    /// </summary>
    public class BaseDialogFragment<TViewModel> : BaseDialogFragment where TViewModel : class, IViewModelBase
    {
        private readonly IViewModelLocatorService _viewModelLocatorService;
        private TViewModel _viewModel;
        /// <summary>
        /// True while ViewModel_PropertyChanged is attached to the current view model.
        /// </summary>
        private bool _subscribed;

        public BaseDialogFragment()
        {
        }

        public BaseDialogFragment(IViewModelLocatorService viewModelLocatorService)
        {
            _viewModelLocatorService = viewModelLocatorService;
        }

        public BaseDialogFragment(TViewModel viewModel, IViewModelLocatorService viewModelLocatorService = null)
        {
            _viewModel = viewModel;
            _viewModelLocatorService = viewModelLocatorService;
        }

        protected BaseDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TViewModel ViewModel
        {
            // Lazy: with no locator and no view model handed in, this stays null and the creation
            // is tried again on each read.
            get => _viewModel ?? (_viewModel = _viewModelLocatorService?.CreateViewModelInstance<TViewModel>());
            set
            {
                // Setting the same instance keeps the subscription and skips the refresh.
                if (_viewModel == value)
                {
                    return;
                }

                // Read before Unsubscribe clears the flag, so the new view model is subscribed
                // only if the old one was.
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

        public override void OnResume()
        {
            // Runs before base.OnResume, so the handler and the refreshed views are in place
            // before RegisterEvents runs.
            Subscribe();
            _update_all();
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
            Unsubscribe();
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
            // Reading ViewModel here may create it; when it is still null the flag stays false and
            // the next resume tries again.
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

            // Uses the field, not the property, so unsubscribing never creates a view model.
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }

            _subscribed = false;
        }
    }
}
