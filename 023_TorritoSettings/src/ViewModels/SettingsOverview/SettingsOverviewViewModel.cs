/*
 * Builds the sections of the settings overview screen and keeps them in MenuItems. LoadDataAsync
 * is the entry point: it checks connectivity, refreshes the badge counts and reads the gateways.
 * It then calls CreateMenuItems, which reads the badge counts, the session and the current
 * settings to build the appliances section, the account section when a session exists, and the app
 * section. Toggle items carry commands that write straight back to the settings service. Logout
 * and TrackScreen work independently of the load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model;
using Torrito.Core.ObjectModel;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Logging;
using Torrito.Telemetry;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    /// <summary>
    /// The settings overview: its menu sections (appliances with their badges and gateways, the
    /// signed-in account, the app's toggles), in the form the settings adapters show, headline first.
    /// The toggles write the app settings at once.
    /// </summary>
    public class SettingsOverviewViewModel : ViewModelBase
    {
        private readonly ISettingsService _settingsService;
        private readonly ILoginService _loginService;
        private readonly IConnectivity _connectivity;
        private readonly ISessionStore _sessionStore;
        private readonly IGatewayService _gatewayService;
        private readonly ISettingsBadgeCountViewModel _settingsBadgeCountViewModel;
        private readonly ITelemetryService _telemetryService;

        public string AppliancesSectionTitle => "APP__SETTINGS_SECTION_APPLIANCES__INFO".Localize();
        public string AccountSectionTitle => "APP__SETTINGS_SECTION_ACCOUNT__INFO".Localize();
        public string AppSectionTitle => "APP__SETTINGS_SECTION_APP__INFO".Localize();

        /// <summary>
        /// Section title to its items, in display order; empty until LoadDataAsync has run.
        /// </summary>
        public List<KeyValuePair<string, List<BaseMenuItemViewModel>>> MenuItems { get; private set; } = new List<KeyValuePair<string, List<BaseMenuItemViewModel>>>();

        /// <summary>
        /// Each stored dependency is required, and a null one throws ArgumentNullException here
        /// rather than at first use.
        /// </summary>
        public SettingsOverviewViewModel(ISettingsService settingsService, IVersionService versionService, ILoginService loginService,
            IUserAccountDataService userAccountDataService, IConnectivity connectivity, IWhatsNewService whatsNewService,
            IPlatformHelper platformHelper, IEnvironmentService environmentService, ISessionStore sessionStore,
            ISAPHostRegistrationService sapHostRegistrationService, IGatewayService gatewayService, IDeviceRepository deviceRepository,
            ISettingsBadgeCountViewModel settingsBadgeCountViewModel, IMainThreadDispatcher mainThreadDispatcher, ITelemetryService telemetryService)
            : base(mainThreadDispatcher)
        {
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
            _loginService = loginService ?? throw new ArgumentNullException(nameof(loginService));
            _connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));
            _sessionStore = sessionStore ?? throw new ArgumentNullException(nameof(sessionStore));
            _gatewayService = gatewayService ?? throw new ArgumentNullException(nameof(gatewayService));
            _settingsBadgeCountViewModel = settingsBadgeCountViewModel ?? throw new ArgumentNullException(nameof(settingsBadgeCountViewModel));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
        }

        public void TrackScreen()
        {
            _telemetryService.SendScreenView("Settings");
        }

        /// <summary>
        /// Refreshes the badge counts and the gateways, then rebuilds MenuItems. Offline it asks for
        /// a connection and builds nothing; a failed gateway read leaves the gateways out.
        /// </summary>
        public async Task LoadDataAsync()
        {
            if (!_connectivity.NetworkConnectionAvailable)
            {
                // When offline, the event hands LoadDataAsync over as the retry and asks for no
                // back navigation. MenuItems and the loading flags keep what they held before.
                TriggerNoActiveNetworkConnectionEvent(this, new NoActiveNetworkConnectionEventArguments
                {
                    RetryLoadingDataMethod = LoadDataAsync,
                    NavigateBack = NavigateBackModeEnum.None
                });
                return;
            }

            // The loading flags are set only after the connectivity check has passed.
            IsDataLoaded = false;
            IsDataLoading = true;

            // The badge counts are refreshed before the menu is built, because CreateMenuItems
            // reads UnregisteredDevicesCount and UpdatableAppliancesCount for its badges. This
            // call sits outside the try, so its exceptions are not caught here.
            await _settingsBadgeCountViewModel.UpdateAsync();
            IList<Core.Model.Model.GatewayUpdate.Gateway> gateways = null;
            // A failing gateway read is logged and swallowed. gateways stays null, and the
            // appliances section then shows only its four fixed items.
            try
            {
                gateways = await _gatewayService.GetGatewaysAsync();
            }
            catch (Exception e)
            {
                LogService.Instance.Error(nameof(SettingsOverviewViewModel), $"Could not read the gateways {e}");
            }

            // MenuItems is replaced by a new list rather than edited, so the change is announced
            // here by hand.
            MenuItems = CreateMenuItems(gateways);
            OnPropertyChanged(nameof(MenuItems));

            IsDataLoading = false;
            IsDataLoaded = true;
        }

        /// <summary>
        /// Signs out; the cloud is told too.
        /// </summary>
        public void Logout()
        {
            _loginService.Logout(true);
        }

        /// <summary>
        /// Builds the sections in display order: appliances first, then the account section only
        /// when a session exists, then the app section.
        /// </summary>
        private List<KeyValuePair<string, List<BaseMenuItemViewModel>>> CreateMenuItems(IList<Core.Model.Model.GatewayUpdate.Gateway> gateways)
        {
            // The badge items get null text for a count of 0 or below; 3 unregistered devices give
            // the badge "3".
            var appliances = new List<BaseMenuItemViewModel>
            {
                new MenuItemDescriptionViewModel(_settingsService) { Title = "APP__SETTINGS_MY_APPLIANCES__INFO".Localize(), SettingItem = SettingItem.MyAppliances },
                new MenuItemLinkViewModel(_settingsService) { Title = "APP__START_SIGN_IN_SUCCESSFULL_BUTTON_LABEL__INFO".Localize(), SettingItem = SettingItem.AddAppliance },
                new MenuItemBadgeViewModel(_settingsService)
                {
                    Title = "APP__APPLIANCE_REGISTRATION_NAV_TITLE_ANDROID__INFO".Localize(),
                    SettingItem = SettingItem.RegisterAppliance,
                    BadgeText = BadgeText(_settingsBadgeCountViewModel.UnregisteredDevicesCount)
                },
                new MenuItemBadgeViewModel(_settingsService)
                {
                    Title = "APP__SETTINGS_DEVICE_UPDATES_BUTTON_LABEL1__INFO".Localize(),
                    SettingItem = SettingItem.UpdateAppliances,
                    BadgeText = BadgeText(_settingsBadgeCountViewModel.UpdatableAppliancesCount)
                }
            };
            // A null gateway list or a null gateway entry adds no item. Each other gateway becomes
            // one item, placed after the four fixed ones.
            appliances.AddRange(gateways?.Where(gateway => gateway != null).Select(gateway => new MenuItemGatewayViewModel(gateway))
                                ?? Enumerable.Empty<MenuItemGatewayViewModel>());

            var sections = new List<KeyValuePair<string, List<BaseMenuItemViewModel>>>
            {
                new KeyValuePair<string, List<BaseMenuItemViewModel>>(AppliancesSectionTitle, appliances)
            };

            // The account section appears only while a session exists, with the stored email as
            // the subtitle of the account item.
            if (_sessionStore.SessionExists)
            {
                sections.Add(new KeyValuePair<string, List<BaseMenuItemViewModel>>(AccountSectionTitle, new List<BaseMenuItemViewModel>
                {
                    new MenuItemSubtitleViewModel(_settingsService) { Title = "APP__SETTINGS_ACCOUNT__INFO".Localize(), Subtitle = _sessionStore.Email, SettingItem = SettingItem.ViewAccount },
                    new MenuItemDescriptionViewModel(_settingsService) { Title = "APP__SETTINGS_CHANGE_PASSWORD__INFO".Localize(), SettingItem = SettingItem.ChangePassword },
                    new MenuItemLinkViewModel(_settingsService) { Title = "APP__SETTINGS_SIGN_OUT_ALERT_BUTTON_LABEL2__INFO".Localize(), SettingItem = SettingItem.Logout }
                }));
            }

            // ShowroomModeEnabled is compared with true, so a null setting shows that toggle as
            // off.
            sections.Add(new KeyValuePair<string, List<BaseMenuItemViewModel>>(AppSectionTitle, new List<BaseMenuItemViewModel>
            {
                CreateToggle("APP__ONBOARDING_APPLIANCES_ACTIVATE_DEMO_MODE__INFO", SettingItem.ShowDemoMode, _settingsService.ShowDemoMode, value =>
                {
                    // Turning demo mode on or off saves the setting first, then asks the app-wide
                    // callback service to apply it.
                    _settingsService.ShowDemoMode = value;
                    Torrito.Application.Base.GlobalAppContext.Instance.AppCallbackService.RequestShowDemoMode(value);
                }),
                CreateToggle("APP__SETTINGS_COOKMODE__INFO", SettingItem.Cookmode, _settingsService.CookmodeEnabled, value => _settingsService.CookmodeEnabled = value),
                CreateToggle("APP__TRADE_FAIR_PERMISSION_ALERT_VIEW_TITLE__INFO", SettingItem.ShowroomMode, _settingsService.ShowroomModeEnabled == true, value => _settingsService.ShowroomModeEnabled = value)
            }));

            return sections;
        }

        private static MenuItemToggleViewModel CreateToggle(string titleKey, SettingItem settingItem, bool value, Action<bool> setValue)
        {
            // The toggle starts from the setting's value at the time the menu was built; later
            // changes to the setting are not read again.
            var toggle = new MenuItemToggleViewModel { Title = titleKey.Localize(), SettingItem = settingItem, Value = value };
            // The command updates the toggle's own Value before it writes the setting, so the item
            // and the setting agree. The lambda captures toggle, which is already assigned on the
            // line above.
            toggle.ToggleCommand = new RelayCommand<bool>(isOn =>
            {
                toggle.Value = isOn;
                setValue(isOn);
            });
            return toggle;
        }

        /// <summary>
        /// No badge for a count of zero.
        /// </summary>
        private static string BadgeText(int count) => count > 0 ? count.ToString() : null;
    }
}
