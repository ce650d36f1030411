/*
 * Toggle row that adds a description, updated through SetProperty like the base row's Title.
 */
namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class MenuItemToggleWithDescriptionViewModel : MenuItemToggleViewModel
    {
        string _description;
        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }
    }
}
