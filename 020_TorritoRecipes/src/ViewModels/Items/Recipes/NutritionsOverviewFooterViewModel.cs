/*
 * Footer of the nutrition detail list that only supplies a localized hint text, looked up on each
 * read.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class NutritionsOverviewFooterViewModel : PropertyChangedBase
    {
        public string Message => StringLocalizationExtensions.Localize("APP__RECIPES_NUTRITIONS_DETAILVIEW_HINT__INFO");
    }
}
