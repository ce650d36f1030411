using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base.Fragments;

namespace Torrito.Settings.Droid.Fragments.Base
{
    /// <summary>
    /// A settings screen bound to its view model; with no locator handed in, the settings
    /// locator makes the view model.
    /// </summary>
    public class SettingsBaseFragment<TViewModel> : BaseFragment<TViewModel> where TViewModel : class, IViewModelBase
    {
        public SettingsBaseFragment() : base(new SettingsViewModelLocatorService())
        {
        }

        public SettingsBaseFragment(IViewModelLocatorService viewModelLocatorService) : base(viewModelLocatorService)
        {
        }
    }
}
