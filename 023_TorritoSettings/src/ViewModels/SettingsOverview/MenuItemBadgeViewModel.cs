/*
 * Menu row that adds badge text and localized error titles to a described row; the service
 * constructor forwards its service to MenuItemDescriptionViewModel, whose null check runs first.
 */
using System;
using Torrito.Application.Base.Services;
using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class MenuItemBadgeViewModel : MenuItemDescriptionViewModel
    {
        readonly ISettingsService _settingsService;

        public string RequestErrorTitle => Localize("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO");
        public string BadgeText { get; set; }

        /// <summary>
        /// Public field, so it is localized once when the object is built, unlike
        /// RequestErrorTitle, which is localized on every read.
        /// </summary>
        public string SettingAuthenticationErrorTitle = Localize("APP__APPLIANCE_LIST_AUTHENTICATION_ERROR__INFO");

        public MenuItemBadgeViewModel (ISettingsService settingsService) : base(settingsService)
        {
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
        }

        /// <summary>
        /// For testing Only
        /// </summary>
        public MenuItemBadgeViewModel() : base()
        {
        }

    }
}
