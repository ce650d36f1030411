/*
 * Stores two assignable callbacks and forwards UpdateGroceryItem to UpdateLocalPurchaseList.
 */
using System;
using Torrito.Recipes.ViewModels.Items.PurchaseList;

namespace Torrito.Recipes.Services
{
    public class PurchaseListService : IPurchaseListService
    {
        public Action<GroceryItemViewModel> UpdateLocalPurchaseList { get; set; }

        public Action<string> DeleteRecipeFromPurchaseList { get; set; }

        public void UpdateGroceryItem(GroceryItemViewModel groceryItem)
        {
            // There is no null check, so UpdateLocalPurchaseList must be assigned before this
            // call.
            UpdateLocalPurchaseList(groceryItem);
        }
    }
}
