/*
 * Turns one purchase list entry into the strings a printed purchase list page shows for one
 * recipe. The base builds the recipe header from the pluralizer, the image flag and the recipe.
 * The constructor then adds the servings and splits the groceries by whether they carry a check
 * time. Each group is formatted through Lines and cut into two columns.
 */
namespace Torrito.Recipes.HtmlTemplates
{
    using System.Collections.Generic;
    using System.Linq;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Pluralization;
    using Torrito.Recipes.Helper;

    /// <summary>
    /// One recipe of the printed purchase list: the recipe's header data, its servings and its
    /// groceries, open ones and checked ones apart, each in two columns.
    /// </summary>
    public class PurchaseListEntryForHtml : BaseHtmlTemplate
    {
        public IReadOnlyList<string> FirstIngredientsUnchecked { get; }

        public IReadOnlyList<string> SecondIngredientsUnchecked { get; }

        public IReadOnlyList<string> FirstIngredientsChecked { get; }

        public IReadOnlyList<string> SecondIngredientsChecked { get; }

        /// <summary>
        /// Testing the first column is enough, since it holds (n + 1) / 2 lines and so is empty
        /// only when the whole group is empty.
        /// </summary>
        public bool HasUncheckedIngredients => FirstIngredientsUnchecked.Any();

        public bool HasCheckedIngredients => FirstIngredientsChecked.Any();

        public PurchaseListEntryForHtml(PurchaseListEntry purchaseListEntry, bool includeImages, IPluralizer pluralizer)
            : base(pluralizer, includeImages, purchaseListEntry.Recipe)
        {
            CreateServings(purchaseListEntry.Servings);

            // A null grocery list reads as empty, which leaves all four columns empty and both Has
            // flags false.
            var groceries = purchaseListEntry.Groceries ?? new List<PurchaseListGrocery>();
            var open = Lines(groceries.Where(g => !g.CheckedAt.HasValue));
            var done = Lines(groceries.Where(g => g.CheckedAt.HasValue));
            // The split point (n + 1) / 2 gives the first column the extra line on an odd count: 5
            // open lines split into 3 and 2, and a single line into 1 and 0.
            FirstIngredientsUnchecked = open.Take((open.Count + 1) / 2).ToList();
            SecondIngredientsUnchecked = open.Skip((open.Count + 1) / 2).ToList();
            FirstIngredientsChecked = done.Take((done.Count + 1) / 2).ToList();
            SecondIngredientsChecked = done.Skip((done.Count + 1) / 2).ToList();
        }

        /// <summary>
        /// Uses the base's Pluralizer and trims each formatted line so that no surrounding spaces
        /// reach the page.
        /// </summary>
        private List<string> Lines(IEnumerable<PurchaseListGrocery> groceries)
        {
            return groceries
                .Select(g => new Ingredient(g.Grocery.Id, g.Grocery, g.Quantity, g.QuantityUpTo).CreateIngrediantString(Pluralizer).Trim())
                .ToList();
        }
    }
}
