/*
 * Holds the title of one section header in the fridge preparation list, given at construction.
 */
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.FridgePreparation
{
    public class FridgePreparationSectionHeaderViewModel : PropertyChangedBase
    {
        public string SectionTitle { get; set; }

        public FridgePreparationSectionHeaderViewModel(string title)
        {
            SectionTitle = title;
        }
    }
}
