/*
 * Adds a checked state to a consumable header. The checked state can report its changes to a
 * shared command. IsChecked has a private setter, so after construction SetChecked is the only way
 * to change it. The constructor sets the initial value without running the command.
 */
using System;
using System.Windows.Input;

namespace Torrito.Order.ViewModels.Consumables
{
    /// <summary>
    /// Header with an included check box
    /// </summary>
    public class ConsumableHeaderWithCheckboxViewModel : ConsumableHeaderViewModel
    {
        ICommand _handleCheckedChanged;

        bool _isChecked = false;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            private
                set
            {
                SetProperty(ref _isChecked, value, "IsChecked");
            }
        }

        /// <summary>
        /// Stores the state first, so the command reads the new value. If informOther is false or
        /// CanExecute refuses, only the property changes.
        /// </summary>
        public void SetChecked(bool isChecked, bool informOther = true)
        {
            IsChecked = isChecked;
            if (informOther
                && _handleCheckedChanged?.CanExecute(this) == true)
            {
                _handleCheckedChanged.Execute(this);
            }
        }

        
        public ConsumableHeaderWithCheckboxViewModel(string message, bool isChecked, ICommand handleCheckedChanged)
            : base(message)
        {
            // The command must not be null: SetChecked depends on it whenever informOther is true.
            _handleCheckedChanged = handleCheckedChanged ?? throw new ArgumentNullException("handleCheckedChanged");
            IsChecked = isChecked;
        }
    }
}
