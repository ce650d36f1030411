/*
 * Holds the title of one hint entry in the fridge preparation list, given at construction.
 */
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.FridgePreparation
{
    public class FridgePreparationHintItemViewModel: PropertyChangedBase
    {
        public string HintTitle { get; set; }

        public FridgePreparationHintItemViewModel(string title)
        {
            HintTitle = title;
        }

        
    }
}
