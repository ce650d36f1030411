/*
 * Defines row types shared by the shopping list builders. These are an empty end marker, a
 * category header whose title is a localized string chosen by grocery category, and a recipe row
 * that adds a settable delete command to RecipeLightViewModel. The builders mix these rows with
 * grocery and servings rows in one list of PropertyChangedBase items.
 */
using System.Reactive.Linq;
using Torrito.Application.Base.Mvvm;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.ViewModels.Items.Recipes;

namespace Torrito.Recipes.ViewModels.Items.PurchaseList
{
  /// <summary>
  /// This type has no members; its type alone marks the end of a section in the built lists.
  /// </summary>
  public class PurchaseListEndViewModel : Core.ComponentModel.PropertyChangedBase
  {
  }

  public class GroceryCategoryViewModel : Core.ComponentModel.PropertyChangedBase
  {
    public PurchaseListGrocery.GroceryGroupCategory Category { get; }
    /// <summary>
    /// Title is recomputed on each read from the fixed Category through the localization lookup.
    /// </summary>
    public string Title => GetGroceryTitle(Category);

    public GroceryCategoryViewModel(PurchaseListGrocery.GroceryGroupCategory category)
    {
      Category = category;
    }

    /// <summary>
    /// Being static, it gives a category title without building a header row.
    /// </summary>
    public static string GetGroceryTitle(PurchaseListGrocery.GroceryGroupCategory groceryCategory)
    {
      // Each listed category maps to its own localization key. This includes Checked, which the
      // summary list uses as the single header above checked items.
      switch (groceryCategory)
      {
        case PurchaseListGrocery.GroceryGroupCategory.Meat:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_MEAT__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Fish:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_FISH__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Fruits:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_FRUITS__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Eggs:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_EGGS__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Noodles:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_NOODLES__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Sweets:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_SWEETS__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Bread:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_BREAD__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Vinegar:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_VINEGAR__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Drinks:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_DRINKS__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Others:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_OTHERS__INFO");
        case PurchaseListGrocery.GroceryGroupCategory.Checked:
          return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__RECIPES_GROCERY_SECTIONHEADER_CHECKED__INFO");
        // Any category not listed above throws, so a new enum member needs a case here before it
        // can reach a header.
        default:
          throw new System.Exception();
      }
    }
  }

  public class PurchaseListRecipeLightItemViewModel : RecipeLightViewModel
  {
    /// <summary>
    /// The constructor leaves this null; PurchaseListByRecipeViewModel assigns its shared command
    /// when it builds each row.
    /// </summary>
    public System.Windows.Input.ICommand DeleteRecipeCommand { get; set; }

    /// <summary>
    /// All arguments pass unchanged to RecipeLightViewModel; index and match type are optional.
    /// </summary>
    public PurchaseListRecipeLightItemViewModel(
      RecipeLight recipe,
      IPluralizer pluralizer,
      IRecipesService recipesService,
      int? index = null,
      MatchType type = MatchType.None)
      : base(recipe, pluralizer, recipesService, index, type)
    {
    }
  }
}
