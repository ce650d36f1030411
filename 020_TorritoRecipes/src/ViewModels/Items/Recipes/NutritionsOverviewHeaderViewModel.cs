/*
 * Header of the nutrition detail list that supplies localized column titles for the per-portion
 * amount and the percentage; both are looked up on each read.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class NutritionsOverviewHeaderViewModel : PropertyChangedBase
    {
        public string Portion => StringLocalizationExtensions.Localize("APP__RECIPES_NUTRITIONS_PER_PORTION__INFO");

        public string Percent => StringLocalizationExtensions.Localize("APP__RECIPES_NUTRITIONS_PERCENTAGE__INFO");
    }
}
