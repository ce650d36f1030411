/*
 * Settings row with a free-text description that also exposes the showroom mode flag from the
 * settings service.
 */
using System;
using Torrito.Application.Base.Services;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class MenuItemDescriptionViewModel : BaseMenuItemViewModel
    {
        readonly ISettingsService _settingsService;
        public string Description { get; set; }
        /// <summary>
        /// Null when built through the parameterless constructor, since no service is stored then.
        /// </summary>
        public bool? ShowroomModeEnabled => _settingsService?.ShowroomModeEnabled;

        public MenuItemDescriptionViewModel(ISettingsService settingsService)
        {
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
        }

        /// <summary>
        /// for testing
        /// </summary>
        public MenuItemDescriptionViewModel() : base()
        {
        }
    }
}
