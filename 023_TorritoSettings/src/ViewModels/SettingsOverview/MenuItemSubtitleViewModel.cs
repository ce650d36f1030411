/*
 * Menu row with a subtitle under its title, plus the showroom mode flag read from the settings
 * service.
 */
using System;
using Torrito.Application.Base.Services;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class MenuItemSubtitleViewModel : BaseMenuItemViewModel
    {
        readonly ISettingsService _settingsService;

        /// <summary>
        /// Placeholder shown until a caller sets Subtitle; MenuItemGatewayViewModel overwrites it.
        /// </summary>
        string _subtitle = "user@mail.example";
        public string Subtitle
        {
            get { return _subtitle; }
            set { SetProperty(ref _subtitle, value); }
        }

        /// <summary>
        /// Null when no service was passed, as with the parameterless constructor.
        /// </summary>
        public bool? ShowroomModeEnabled => _settingsService?.ShowroomModeEnabled;

        public MenuItemSubtitleViewModel(ISettingsService settingsService)
        {
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
        }

        /// <summary>
        /// for testing
        /// </summary>
        public MenuItemSubtitleViewModel() : base()
        {
        }
    }
}
