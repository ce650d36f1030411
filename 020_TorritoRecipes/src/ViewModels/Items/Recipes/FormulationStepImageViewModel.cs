using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using System;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    /// <summary>
    /// A step image. It always has an image and sits in column 0, never spanning the full width.
    /// </summary>
    public class FormulationStepImageViewModel : BaseFormulationStepItemViewModel
    {
        public Uri Image { get; }

        public FormulationStepImageViewModel(int formulationSteNumber, Uri image) : base(formulationSteNumber, true, 0, false)
        {
            Image = image ?? throw new ArgumentNullException(nameof(image));
        }
    }
}
