/*
 * Integer field of the custom temperature-control form. Setting the value notifies bindings and
 * runs the form's validation, and the field always reports itself valid.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.ObjectModel;
using System.Windows.Input;

namespace Torrito.Appliances.ViewModels.TempControl.Items
{
    public class TempControlIntItemViewModel : BaseCustomTempControlItemViewModel
    {
        #region Properties

        private int _value;
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                // There is no equality check, so every assignment raises PropertyChanged and
                // validates, even an unchanged value.
                _value = value;
                RaisePropertyChanged(nameof(Value));

                ValidateCommand.Execute(this);
            }
        }

        #endregion

        #region Constructors

        public TempControlIntItemViewModel(string label, ICommand validateCommand, int value = 0): base (label, validateCommand)
        {       
            // Going through the setter means construction also triggers one validation run.
            Value = value;
        }

        #endregion

        #region Overrides

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
