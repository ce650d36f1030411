/*
 * Bindable add button for the temperature-control list, holding a required title and an active
 * flag that notifies on change.
 */
using Torrito.Core.ComponentModel;
using System;

namespace Torrito.Appliances.ViewModels.TempControl
{
    public class TempControlButtonViewModel : PropertyChangedBase
    {
        #region  Properties

        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            // Raises PropertyChanged on every assignment, even when the value is the same.
            set { _isActive = value; RaisePropertyChanged(nameof(IsActive)); }
        }

        public string Title { get; }

        #endregion

        #region Constructor

        public TempControlButtonViewModel(string title)
        {
            Title = title ?? throw new ArgumentNullException(nameof(title));
        }

        #endregion
    }
}
