/*
 * Minute-picker field of the custom temperature-control form. Setting the value notifies bindings
 * and runs validation. The field exposes the picker's bounds and builds row titles, and it always
 * reports itself valid.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using System.Windows.Input;

namespace Torrito.Appliances.ViewModels.TempControl.Items
{
    public class TempControlTimerItemViewModel : BaseCustomTempControlItemViewModel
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
                _value = value;
                RaisePropertyChanged(nameof(Value));

                ValidateCommand.Execute(this);
            }
        }

        /// <summary>
        /// Localized again on every access and used as a format template by GetTitleForRow.
        /// </summary>
        public string MinuteTranslation => "APP__TEMPCONTROL_CUSTOM_TIME_MIN".Localize();

        public int MinValue { get { return 0; } }
        public int MaxValue { get { return 181; } }
        #endregion

        #region Constructors

        public TempControlTimerItemViewModel(string label, ICommand validateCommand, int value = 0) : base(label, validateCommand)
        {
            Value = value;
        }

        #endregion

        /// <summary>
        /// Row 0 shows the localized no-time text. Any other index fills the first placeholder of
        /// the minute template. For example, index 15 formats the template with 15.
        /// </summary>
        public string GetTitleForRow(int index)
        {
           return index == 0 ? "APP__TEMPCONTROL_CUSTOM_NOTIME".Localize() :
                  string.Format(MinuteTranslation, index);
                  
        }

 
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
