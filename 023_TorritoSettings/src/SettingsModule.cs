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
        }
        private SettingsBadgeCountViewModel _settingsBadgeCountViewModel;
        private string _badgeCountedForToken;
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
        /// The first read in a session (the drawer of the main view that opens after sign in)
        /// starts the badge refresh in the background, so nothing waits on network calls; the count
        /// stays as it was until the refresh has finished. No request is sent before sign in.
        /// </summary>
        public int BadgeCount
        {
            get
            {
                var session = GlobalAppContext.Instance.SessionStore;
                if (session?.SessionExists == true && session.AppToken != _badgeCountedForToken)
                {
                    _badgeCountedForToken = session.AppToken;
                    Task.Run(async () =>
                    {
                        await _settingsBadgeCountViewModel.UpdateAsync();
                    });
                }
                return _settingsBadgeCountViewModel.BadgeCount;
            }
        }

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
