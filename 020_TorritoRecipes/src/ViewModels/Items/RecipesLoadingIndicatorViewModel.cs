/*
 * Loading indicator item for a column layout that asks for column 0 across the full width;
 * IsActive starts true and raises a change only when its value differs.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items
{
    public class RecipesLoadingIndicatorViewModel : PropertyChangedBase, IColumnPreferring
    {
        public int PreferredColumn => 0;

        public bool PrefersFullSpan => true;

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (value == _isActive) return;
                _isActive = value;
                RaisePropertyChanged(nameof(IsActive));
            }
        }

        private bool _isActive = true;
    }
}
