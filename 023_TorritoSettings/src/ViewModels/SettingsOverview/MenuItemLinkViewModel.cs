/*
 * Supplies the localized texts for a settings menu link's sign-out, error and showroom-mode
 * dialogs, along with the showroom-mode flag read from the settings service. The expression-bodied
 * properties call Localize again on every read. The three public fields are localized only once,
 * when the instance is created.
 */
using System;

using Torrito.Core.Helpers;
using Torrito.Core.Exceptions;

using Torrito.Application.Base.DialogBox.TextDialog;
using Torrito.Application.Base.Services;

using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class MenuItemLinkViewModel : BaseMenuItemViewModel
    {
        private readonly ISettingsService _settingsService;
        public string DialogSignOutDescription => Localize("APP__SETTINGS_SIGN_OUT_ALERT_DESCRIPTION__INFO");
        public string DialogSignOutButtonTitle => Localize("APP__SETTINGS_SIGN_OUT_ALERT_BUTTON_LABEL2__INFO");
        public string DialogSignOutCancelButtonTitle => Localize("APP__SETTINGS_SIGN_OUT_ALERT_BUTTON_LABEL1__INFO");

        public string DialogOkButtonTitle => Localize("APP__DIALOG_OK_BUTTON");
        public string RequestErrorTitle => Localize("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO");

        public string ShowroomModeAlertDescription => Localize("APP__TRADE_FAIR_PERMISSION_ALERT_VIEW_MESSAGE__INFO");

        /// <summary>
        /// Yields null when the parameterless constructor was used, because no settings service is
        /// set on that path.
        /// </summary>
        public bool? ShowroomModeEnabled => _settingsService?.ShowroomModeEnabled;

        public string SettingsShowroomAlertTitle = Localize("APP__TRADE_FAIR_PERMISSION_ALERT_VIEW_TITLE__INFO");
        public string SettingsShowroomAlertPasswordPlaceholder = Localize("APP__FIRMWARE_LOGIN_TEXT_LABEL2_ANDROID__INFO");

        public string SettingAuthenticationErrorTitle = Localize("APP__APPLIANCE_LIST_AUTHENTICATION_ERROR__INFO");

        public MenuItemLinkViewModel(ISettingsService settingsService)
        {
            // A null service is rejected here, so on this path a null ShowroomModeEnabled cannot
            // come from a missing service.
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
        }

        /// <summary>
        /// Leaves _settingsService unset, so the localized texts still work but ShowroomModeEnabled
        /// returns null.
        /// </summary>
        public MenuItemLinkViewModel()
        {

        }

    }
}
