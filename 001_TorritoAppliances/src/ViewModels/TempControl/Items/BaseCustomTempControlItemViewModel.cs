/*
 * Common base for the fields of the custom temperature-control form: a required label and a
 * required validation command that subclasses run when their value changes.
 */
using Torrito.Core.ComponentModel;
using Torrito.Core.ObjectModel;
using System;
using System.Windows.Input;

namespace Torrito.Appliances.ViewModels.TempControl.Items
{
    public abstract class BaseCustomTempControlItemViewModel : PropertyChangedBase
    {
        #region Properties

        public string Label { get; private set; }

        /// <summary>
        /// Subclasses execute this on every value assignment so the owning form can re-check all
        /// items.
        /// </summary>
        protected readonly ICommand ValidateCommand;

        public abstract bool IsValid { get; }

        #endregion

        #region Constructors

        public BaseCustomTempControlItemViewModel(string label, ICommand validateCommand)
        {
            Label = label ?? throw new ArgumentNullException(nameof(label));
            ValidateCommand = validateCommand ?? throw new ArgumentNullException(nameof(validateCommand));
        }

        #endregion
    }
}
