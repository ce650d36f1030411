/*
 * Holds a settings menu toggle's state: Value raises a change notification through SetProperty,
 * and ToggleCommand has no default and must be assigned by whoever creates the item.
 */
using System.Windows.Input;
using Torrito.Core.Exceptions;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class MenuItemToggleViewModel : BaseMenuItemViewModel
    {
        private bool _value;
        public ICommand ToggleCommand { get; set; }
        public bool Value 
        {
            get => _value;
            set => SetProperty(ref _value, value, nameof(Value));
        }

        public MenuItemToggleViewModel()
        {

        }
    }
}
