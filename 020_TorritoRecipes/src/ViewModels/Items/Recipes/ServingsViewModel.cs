/*
 * Holds a servings text item with a column and span fixed at construction, full span in column 0
 * by default.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class ServingsViewModel : PropertyChangedBase, IColumnPreferring
    {
        private readonly int _preferredColumn;
        private readonly bool _prefersFullSpan;

        #region Properties
        /// <summary>
        /// A plain setter, so it raises no change notification.
        /// </summary>
        public string Text {get; set; }

        public int PreferredColumn => _preferredColumn;

        public bool PrefersFullSpan => _prefersFullSpan;
        #endregion

        #region Constructor

        public ServingsViewModel(string text,
                                 int column = 0,
                                 bool preferredFullSpan = true)
        {
            Text = text;
            // Column and span are read-only after construction.
            _preferredColumn = column;
            _prefersFullSpan = preferredFullSpan;
        }
        #endregion
    }
}
