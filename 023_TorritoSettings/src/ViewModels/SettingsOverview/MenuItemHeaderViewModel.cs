/*
 * Headline row for the settings menu, tagged SettingItem.Headline and titled with the given text.
 */
namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class MenuItemHeaderViewModel : BaseMenuItemViewModel
    {
        public MenuItemHeaderViewModel(string headline)
        {
            SettingItem = SettingItem.Headline;
            Title = headline;
        }
    }
}
