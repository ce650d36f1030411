using System;
using Android.Runtime;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Application.Droid.Base.Fragments
{
    /// <summary>
    /// A view-model fragment whose screens bring their views up to date in <see cref="UpdateAll"/>
    /// and listen to the view model's own events between <see cref="RegisterViewModelListeners"/>
    /// and <see cref="UnregisterViewModelListeners"/> (while resumed).
    /// </summary>
    public class BaseBindableFragment<TViewModel> : BaseFragment<TViewModel> where TViewModel : class, IViewModelBase
    {
        public BaseBindableFragment()
        {
        }

        public BaseBindableFragment(IViewModelLocatorService viewModelLocatorService) : base(viewModelLocatorService)
        {
        }

        public BaseBindableFragment(TViewModel viewModel, IViewModelLocatorService viewModelLocatorService = null) : base(viewModel, viewModelLocatorService)
        {
        }

        protected BaseBindableFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void _update_all()
        {
            UpdateAll();
        }

        /// <summary>Brings every view up to the view model's state.</summary>
        protected virtual void UpdateAll()
        {
        }

        protected override void SubscribeCallbacks()
        {
            base.SubscribeCallbacks();
            RegisterViewModelListeners();
        }

        protected override void UnSubscribeCallbacks()
        {
            UnregisterViewModelListeners();
            base.UnSubscribeCallbacks();
        }

        /// <summary>Subscribes to the view model's own events; runs on each resume.</summary>
        protected virtual void RegisterViewModelListeners()
        {
        }

        /// <summary>Drops what <see cref="RegisterViewModelListeners"/> subscribed; runs on each pause.</summary>
        protected virtual void UnregisterViewModelListeners()
        {
        }
    }
}
