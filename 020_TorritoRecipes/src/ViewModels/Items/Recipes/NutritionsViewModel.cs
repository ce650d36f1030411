/*
 * Nutrition summary card that picks the energy, fat, carbohydrate and protein facts out of a
 * recipe's nutrition facts. For each one it exposes a rounded amount, a pluralized unit and a
 * percentage of the daily guideline amount. All display values are computed on read from the four
 * fact properties, so a changed fact shows on the next read, but no change notices are raised. A
 * missing fact yields empty strings and 0. The card sits in column 0 without full span.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using System;
using System.Linq;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class NutritionsViewModel : PropertyChangedBase, IColumnPreferring
    {
        private readonly IPluralizer _pluralizer;

        public string Headline => StringLocalizationExtensions.Localize("APP__RECIPES_NUTRITIONS__INFO");

        public NutritionFact EnergyFact { get; set; }

        public NutritionFact FatFact { get; set; }

        public NutritionFact CarbFact { get; set; }

        public NutritionFact ProteinFact { get; set; }

        public string EnergyQuantity => GetQuantityStringFromNutrition(EnergyFact);

        public string FatQuantity => GetQuantityStringFromNutrition(FatFact);

        public string CarbQuantity => GetQuantityStringFromNutrition(CarbFact);

        public string ProteinQuantity => GetQuantityStringFromNutrition(ProteinFact);

        public string EnergyUnit => GetUnitFromNutrition(EnergyFact);

        public string FatUnit => GetUnitFromNutrition(FatFact);

        public string CarbUnit => GetUnitFromNutrition(CarbFact);

        public string ProteinUnit => GetUnitFromNutrition(ProteinFact);

        public float EnergyValue => GetPercentValueFromNutrition(EnergyFact);

        public float FatValue => GetPercentValueFromNutrition(FatFact);

        public float CarbValue => GetPercentValueFromNutrition(CarbFact);

        public float ProteinValue => GetPercentValueFromNutrition(ProteinFact);

        public int PreferredColumn => 0;

        public bool PrefersFullSpan => false;

        public NutritionsViewModel(NutritionFacts nutritionFacts, IPluralizer pluraliser)
        {
            _pluralizer = pluraliser;
            // A null facts object or list leaves all four facts null; if there are duplicates, the
            // first fact of each type wins.
            EnergyFact = nutritionFacts?.Facts?.FirstOrDefault(i => i.Type == NutritionType.EngeryLargeCalorie_GCAL);
            FatFact = nutritionFacts?.Facts?.FirstOrDefault(i => i.Type == NutritionType.Fat_ZF);
            ProteinFact = nutritionFacts?.Facts?.FirstOrDefault(i => i.Type == NutritionType.Protein_ZE);
            CarbFact = nutritionFacts?.Facts?.FirstOrDefault(i => i.Type == NutritionType.Carbohydrates_ZK);
        }

        private string GetQuantityStringFromNutrition(NutritionFact nutritionFact)
        {
            if (nutritionFact == null)
                return string.Empty;
            else if (nutritionFact.Quantity < 1)
                return "<1";
            else
                return Math.Round(nutritionFact.Quantity).ToString();
        }

        private string GetUnitFromNutrition(NutritionFact nutritionFact)
        {
            if (nutritionFact == null)
                return string.Empty;
            else
                return _pluralizer?.PluralFormFor(nutritionFact.Quantity, nutritionFact.Unit);
        }

        private float GetPercentValueFromNutrition(NutritionFact nutritionFact)
        {
            if (nutritionFact == null)
                return 0;
            else
                return 100f / nutritionFact.GuidelineDailyAmount * nutritionFact.Quantity;
        }
    }
}
