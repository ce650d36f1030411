using System.Windows.Input;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Order.ViewModels.Consumables
{
    /// <summary>
    /// A selectable row of the consumables list; a change runs the command with the row as parameter.
    /// </summary>
    public abstract class ConsumablesOverviewListItemViewModel : ViewModelBase
    {
        readonly ICommand _handleCheckedChanged;
        bool _isChecked;

        protected ConsumablesOverviewListItemViewModel(ICommand handleCheckedChanged)
            : base(null)
        {
            _handleCheckedChanged = handleCheckedChanged;
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            protected set { SetProperty(ref _isChecked, value); }
        }

        /// <summary>
        /// Pass informOther false when syncing from elsewhere, so the command isn't run again.
        /// </summary>
        public virtual void SetChecked(bool isChecked, bool informOther = true)
        {
            IsChecked = isChecked;
            if (informOther && _handleCheckedChanged?.CanExecute(this) == true)
            {
                _handleCheckedChanged.Execute(this);
            }
        }
    }
}
