/*
 * Describes a titled button item of a given type for a column layout, with its command assigned
 * from outside.
 */
using System.Windows.Input;
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Recipes.Enums;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class ButtonViewModel : PropertyChangedBase, IColumnPreferring
    {
        #region Fields

        private int _preferredColumn = 1;
        private bool _fullSpan = false;
        private string _title;
        #endregion

        #region Properties

        public int PreferredColumn => _preferredColumn;

        public bool PrefersFullSpan => _fullSpan;

        /// <summary>
        /// Raises a change on each set, so a bound label follows the title.
        /// </summary>
        public string Title { get => _title; set { _title = value; RaisePropertyChanged(nameof(Title)); } }

        public ButtonType ButtonType { get; private set; }

        public ICommand ButtonCommand { get; set; }

        #endregion

        #region Constructors 

        public ButtonViewModel(string title, ButtonType type, int preferedColumn = 1, bool fullSpan = false)
        {
            Title = title;
            ButtonType = type;
            // Full span overrides the column: (title, type, 1, true) gives column 0 whatever was
            // passed, while fullSpan false keeps the given column, 1 by default.
            _preferredColumn = fullSpan ? 0 : preferedColumn;
            _fullSpan = fullSpan;
        }

        #endregion
    }
}
