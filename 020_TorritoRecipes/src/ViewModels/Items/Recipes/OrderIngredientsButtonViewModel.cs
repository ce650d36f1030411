/*
 * Button item of type OrderIngredients whose command may be passed in or left null; the title and
 * layout go to ButtonViewModel.
 */
using Torrito.Recipes.Enums;
using System.Windows.Input;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class OrderIngredientsButtonViewModel : ButtonViewModel
    {
        public OrderIngredientsButtonViewModel(string title, ICommand command = null, int preferredColumn = 0, bool fullSpan = false) : base(title, ButtonType.OrderIngredients, preferredColumn, fullSpan)
        {
            ButtonCommand = command;
        }
    }
}
