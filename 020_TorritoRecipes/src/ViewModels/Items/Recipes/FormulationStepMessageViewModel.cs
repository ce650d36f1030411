/*
 * Formulation step item that only carries a fixed message; it sits in column 1 unless it spans the
 * full width.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class FormulationStepMessageViewModel : BaseFormulationStepItemViewModel
    {
        public string Message { get; private set; }

        public FormulationStepMessageViewModel(int number, bool hasImage, string message, bool preferredFullSpan) : base(number, hasImage, 1, preferredFullSpan)
        {
            Message = message;
        }
    }
}
