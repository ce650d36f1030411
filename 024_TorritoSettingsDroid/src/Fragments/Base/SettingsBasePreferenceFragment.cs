/*
 * Base for preference screens that creates its view model lazily from the locator passed in. It
 * listens to the view model's PropertyChanged only between OnResume and OnPause. Each resume
 * subscribes, guarded by a flag, then calls _update_all so the preferences catch up on changes
 * made while paused. Subclasses fill in ViewModel_PropertyChanged and _update_all, which do
 * nothing here.
 */
using System.ComponentModel;
using Android.Support.V7.Preferences;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Settings.Droid.Fragments.Base
{
    /// <summary>
    /// A settings preference screen bound to its view model: while the screen is resumed the view
    /// model's property changes reach <see cref="ViewModel_PropertyChanged"/>.
    /// </summary>
    public abstract class SettingsBasePreferenceFragment<TViewModel> : PreferenceFragmentCompat where TViewModel : class, IViewModelBase
    {
        private readonly IViewModelLocatorService _viewModelLocatorService;
        /// <summary>
        /// Made on first access of ViewModel; it stays null with no locator or a null result, and
        /// creation is tried again at the next access.
        /// </summary>
        private TViewModel _viewModel;
        /// <summary>
        /// True while the handler is attached, so repeated resumes never attach it twice and a
        /// pause without a subscription detaches nothing.
        /// </summary>
        private bool _subscribed;

        protected SettingsBasePreferenceFragment(IViewModelLocatorService viewModelLocatorService)
        {
            _viewModelLocatorService = viewModelLocatorService;
        }

        public TViewModel ViewModel => _viewModel ?? (_viewModel = _viewModelLocatorService?.CreateViewModelInstance<TViewModel>());

        public override void OnResume()
        {
            base.OnResume();
            SubscribeToViewModelProperties();
            _update_all();
        }

        public override void OnPause()
        {
            if (_subscribed)
            {
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _subscribed = false;
            }
            base.OnPause();
        }

        protected virtual void SubscribeToViewModelProperties()
        {
            // A null view model leaves the screen unsubscribed; OnResume still calls _update_all
            // afterwards.
            if (_subscribed || ViewModel == null)
            {
                return;
            }

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            _subscribed = true;
        }

        protected virtual void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>Brings every preference up to the view model's state.</summary>
        protected virtual void _update_all()
        {
        }
    }
}
