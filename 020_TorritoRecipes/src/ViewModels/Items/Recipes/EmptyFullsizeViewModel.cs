/*
 * Empty list item that asks the layout for the full width, starting at column 0.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class EmptyFullsizeViewModel : PropertyChangedBase, IColumnPreferring
    {
        #region IColumnPreferring extension

        public int PreferredColumn => 0;

        public bool PrefersFullSpan => true;

        #endregion
    }
}
