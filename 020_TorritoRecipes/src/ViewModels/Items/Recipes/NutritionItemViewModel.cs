/*
 * One row of the nutrition detail list. It turns a nutrition fact into display strings for the
 * name, the quantity with its unit, and the share of the daily guideline amount. The quantity text
 * follows the fact's chain of alternatives, one line per entry.
 */
using System;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Model.Model;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class NutritionItemViewModel : PropertyChangedBase
    {

        public int Index { get; }

        public string Name { get; }

        public string Quantity { get; }

        public string Percent { get; }

        private readonly IPluralizer _pluralizer;

        public NutritionItemViewModel(int index, NutritionFact nutritionFact, IPluralizer pluralizer)
        {
            if(pluralizer== null)
            {
                throw new ArgumentNullException(nameof(pluralizer));
            }
            this._pluralizer = pluralizer;
            Index = index;
            if (nutritionFact== null)
            {
                throw new ArgumentNullException(nameof(nutritionFact));
            }
            Name = nutritionFact.Name;

            Quantity = CreateQuantityString(nutritionFact);

            // Share of the guideline, rounded to a whole number and never negative: 12.6 of 50
            // gives 25.2, shown as 25.
            Percent = $"{Math.Round(Math.Max(100 * nutritionFact.Quantity / nutritionFact.GuidelineDailyAmount, 0))} {StringLocalizationExtensions.Localize("APP__RECIPES_NUTRITIONS_PERCENTAGE_SINGLE__INFO")}"; 
        }

        private string CreateQuantityString(NutritionFact nutritionFact)
        {
            if (nutritionFact == null)
                return string.Empty;
            
            var quantityString = string.Empty; 
            // The unit is pluralized from the unrounded quantity.
            var unit = _pluralizer.PluralFormFor(nutritionFact.Quantity, nutritionFact.Unit);
            var roundedQuantityString = Math.Round(nutritionFact.Quantity, 1);

            // Amounts that round to below 1 at one decimal, such as 0.94 to 0.9, show a localized
            // smaller-than-one text instead of the number; 0.96 rounds to 1 and is shown as a
            // number.
            if (roundedQuantityString < 1)
            {
                quantityString += StringLocalizationExtensions.Localize("APP__RECIPES_NUTRITIONS_SMALLER_ONE__INFO") + " " + unit;
            }
            else
            {
                quantityString += $"{roundedQuantityString} {unit}";
            }

            // Each alternative is appended on its own line by recursion, until one has no
            // alternative.
            if(nutritionFact.Alternative!=null)
            {
                quantityString += "\n";
                quantityString += CreateQuantityString(nutritionFact.Alternative);
            }

            return quantityString;
        }
    }
}
