using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.Services.Interfaces;
using Torrito.Settings.ViewModels;

namespace Torrito.Settings
{
    /// <summary>
    /// Settings entry in the app's module list; its badge shows unregistered appliances plus
    /// appliances with pending updates.
    /// </summary>
    public class SettingsModule : ISettingsModule
    {
        public SettingsModule()
        {
            // A new locator is returned on each property read, so this badge instance is separate
            // from those cached by other locators.
            _settingsBadgeCountViewModel = ViewModelLocatorService.CreateViewModelInstance<SettingsBadgeCountViewModel>();

            // Starts the first badge refresh in the background so construction does not wait on
            // network calls.
            Task.Run(async () =>
            {
                await _settingsBadgeCountViewModel.UpdateAsync();
            });
        }
        private SettingsBadgeCountViewModel _settingsBadgeCountViewModel;
        public string Icon
        {
            get
            {
                return "moduleicon_settings";
            }
        }
        public string Title
        {
            get
            {
                return NavigationViewModel.SettingsItemName;
            }
        }
        /// <summary>
        /// Stays zero until the first background refresh has finished.
        /// </summary>
        public int BadgeCount => _settingsBadgeCountViewModel.BadgeCount;

        public IUserAccountLayoutService UserAccountLayoutService
        {
            get
            {
                return new UserAccountLayoutService(GlobalAppContext.Instance.SignUpService, GlobalAppContext.Instance.CountryDetailsRepository, GlobalAppContext.Instance.EnvironmentService);
            }
        }

        public IViewModelLocatorService ViewModelLocatorService
        {
            get
            {
                return new SettingsViewModelLocatorService();
            }
        }

        public void ClearUserRelatedData()
        {
        }
    }
}
