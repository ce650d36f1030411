/*
 * Info view model for the settings empty view, setting its title and subtitle to localization keys
 * and attaching test identifiers to the icon and title.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Client.TestIds;

namespace Torrito.Settings.ViewModels.Base
{
  public class SettingsInfoViewModel : InfoViewModel
  {
    public SettingsInfoViewModel()
    {
      TitleText = "APP__EMPTY_VIEW_SETTINGS_TITLE__INFO";
      SubtitleText = "APP__EMPTY_VIEW_SETTINGS_DESCRIPTION__INFO";
      IconAccessibilityIdentifier = TestIds.SettingsInfoIcon;
      TitleAccessibilityIdentifier = TestIds.SettingsInfoTitle;
    }
  }
}
