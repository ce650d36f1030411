namespace Torrito.Recipes.HtmlTemplates
{
    using System.Collections.Generic;
    using System.Linq;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Pluralization;
    using Torrito.Recipes.Helper;
    using Torrito.Recipes.ViewModels.Items.PurchaseList;

    /// <summary>
    /// One section of the printed purchase list summary: the category title of its groceries and
    /// their lines in two columns.
    /// </summary>
    public class GroceryForHtml
    {
        public string GroceryCategory { get; }

        public IReadOnlyList<string> FirstGroceries { get; }

        public IReadOnlyList<string> SecondGroceries { get; }

        public GroceryForHtml(IEnumerable<PurchaseListGrocery> groceries, IPluralizer pluralizer)
        {
            var list = groceries.ToList();
            GroceryCategory = list.Any() ? GroceryCategoryViewModel.GetGroceryTitle(list[0].GroceryCategory) : string.Empty;

            var lines = list
                .Select(g => new Ingredient(g.Grocery.Id, g.Grocery, g.Quantity, g.QuantityUpTo)
                    .CreateIngrediantString(pluralizer).Trim())
                .ToList();
            // The first column takes the extra line on an odd count, as on the printed recipe.
            var lineBreak = (lines.Count + 1) / 2;
            FirstGroceries = lines.Take(lineBreak).ToList();
            SecondGroceries = lines.Skip(lineBreak).ToList();
        }
    }
}
