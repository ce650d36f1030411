/*
 * Supplies the localized captions for the recipe overview buttons and the close button; each
 * property looks up its key on every read instead of caching the text.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items
{
    public class RecipeOverviewButtonsViewModel : PropertyChangedBase
    {
        public string CategoryTitle => "APP__RECIPES_OVERVIEW_PAGE_ONE_OVERVIEW_NAVIGATION__INFO".Localize();

        public string ShoppingListTitle => "APP__RECIPES_GROCERY_LIST__INFO".Localize();

        public string FavoritesTitle => "APP__RECIPES_FAVORITES__INFO".Localize();

        public string HowToVideosTitle => "APP__RECIPES_HOW_TO_VIDEOS_TITLE__INFO".Localize();

        public string CloseText => "APP__BUTTON_CLOSE".Localize();
    }
}
