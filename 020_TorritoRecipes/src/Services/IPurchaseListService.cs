/*
 * Declares two settable callbacks, one taking a grocery item and one a string, plus a method
 * sending a grocery item update.
 */
using System;
using Torrito.Recipes.ViewModels.Items.PurchaseList;

namespace Torrito.Recipes.Services
{
    public interface IPurchaseListService
    {
        Action<GroceryItemViewModel> UpdateLocalPurchaseList { get; set; }
        Action<string> DeleteRecipeFromPurchaseList { get; set; }
        void UpdateGroceryItem(GroceryItemViewModel groceryItem);
    }
}
