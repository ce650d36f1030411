/*
 * Represents one grocery row in a purchase list. It ties a grocery id to the recipes that use it,
 * and carries a display title, a background flag and a checked state that notifies bound views
 * when set.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.PurchaseList
{
    public class GroceryItemViewModel : PropertyChangedBase
    {
        public string GroceryId { get; }
        public List<string> RecipeIds { get; }
        public string Title { get; set; }

        private bool _isChecked;
        public ICommand IsCheckedChangedCommand;

        public bool ShouldChangeBackground { get; private set; }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                RaisePropertyChanged(nameof(IsChecked));
            }
        }

        public GroceryItemViewModel(
            string groceryId, List<string> recipeIds, string title, bool isChecked, bool shouldChangeBackground)
        {
            GroceryId = groceryId;
            RecipeIds = recipeIds;
            Title = title;
            ShouldChangeBackground = shouldChangeBackground;
            // The backing field is written directly, so building the item raises no IsChecked
            // change notification.
            _isChecked = isChecked;
        }
    }
}
