/*
 * Headline of a formulation step that shows the step's position among all steps through a
 * localized format string. It sits in column 1 unless full span is asked for.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using System;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class FormulationStepHeadlineViewModel : BaseFormulationStepItemViewModel
    {
        private int _totalSteps;

        public string StepNumber
        {
            get
            {
                try
                {
                    // The localized text is expected to hold {0} for the step number and {1} for
                    // the total, for example step 2 of 5.
                    return string.Format(StringLocalizationExtensions.Localize("APP__RECIPES_STEPS__INFO"), FormulationStepNumber, _totalSteps);
                }
                catch (FormatException ex)
                {
                    Torrito.Logging.Log.WriteLog("Translation wrong for FormulationSteps with message " + ex.Message);
                    // When the translation's placeholders do not fit, the message is logged and
                    // formatting is tried again with an empty string first, which shifts the step
                    // and total to {1} and {2}.
                    return string.Format(StringLocalizationExtensions.Localize("APP__RECIPES_STEPS__INFO"), "", FormulationStepNumber, _totalSteps);
                }
            }
        }

        public FormulationStepHeadlineViewModel(int totalSteps, int formulationSteNumber, bool hasImage, bool preferredFullSpan)
            : base(formulationSteNumber, hasImage, 1, preferredFullSpan)
        {
            _totalSteps = totalSteps;
        }

    }
}
