/*
 * Text field of the custom temperature-control form, with a required placeholder. Every assignment
 * notifies bindings and runs the form's validation. The field is valid only when its text has
 * visible characters.
 */
using System;
using System.Windows.Input;

namespace Torrito.Appliances.ViewModels.TempControl.Items
{
    public class TempControlStringItemViewModel : BaseCustomTempControlItemViewModel
    {
        #region Properties

        private string _value;
        public string PlaceHolder { get; }
        public string Value {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                RaisePropertyChanged(nameof(Value));
                ValidateCommand.Execute(this);
            }
        }

        #endregion

        #region Constructors

        public TempControlStringItemViewModel(string label, string placeHolder, ICommand validateCommand, string value = null): base (label, validateCommand)
        {
            PlaceHolder = placeHolder ?? throw new ArgumentNullException(nameof(placeHolder));
            // Passes through the setter, so construction notifies and validates even when value is
            // null.
            Value = value;
        }

        #endregion
        
        #region Overrides

        public override bool IsValid
        {
            get
            {
                // Null, empty and whitespace-only text such as "  " are invalid. Any other text is
                // valid.
                return !String.IsNullOrWhiteSpace(Value);
            }
        }
        #endregion
    }
}
