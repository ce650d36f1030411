/*
 * Shared base for the items of one formulation step: it stores the step number and the image flag,
 * and answers the layout questions of IColumnPreferring. A full-span item always reports column 0,
 * whatever column the subclass asked for.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public abstract class BaseFormulationStepItemViewModel : PropertyChangedBase, IColumnPreferring
    {
        private readonly int _preferredColumn;

        private bool _prefersFullSpan;

        #region IColumnPreferring extension

        public int PreferredColumn => _preferredColumn;

        public bool PrefersFullSpan => _prefersFullSpan;

        #endregion

        public int FormulationStepNumber { get; private set; }

        public bool HasImage { get; private set; }

        public BaseFormulationStepItemViewModel(int formulationSteNumber, bool hasImage, int preferredColumn, bool preferredFullSpan)
        {
            FormulationStepNumber = formulationSteNumber;
            HasImage = hasImage;
            // Full span overrides the column: column 1 with full span set is stored as 0.
            _preferredColumn = !preferredFullSpan ? preferredColumn : 0;
            _prefersFullSpan = preferredFullSpan;
        }
    }
}
