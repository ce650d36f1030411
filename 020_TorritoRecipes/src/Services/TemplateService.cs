/*
 * Turns a recipe or purchase-list data into HTML. It wraps the data in a view-model object and
 * passes that as Model to a template, whose GenerateString produces the result. The plain-text
 * methods build the same view-models without images, then concatenate their fields line by line
 * with checkbox marks. Every overload except the recipe one returns an empty string when it has
 * nothing to show.
 */
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Recipes.HtmlTemplates;

namespace Torrito.Recipes.Services
{
    public class TemplateService : ITemplateService
    {
        public string GenerateHtml(Recipe recipe, IPluralizer pluralizer, bool includeImages = true)
        {
            // Unlike the other overloads, this one has no empty or null guard, so the recipe is
            // passed straight to RecipeForHtml.
            var forHtml = new RecipeForHtml(recipe, pluralizer, includeImages);

            var template = new RecipeTemplate
            {
                Model = forHtml
            };

            return template.GenerateString();
        }

        public string GenerateHtml(
            IEnumerable<PurchaseListEntry> purchaseListEntries,
            IPluralizer pluralizer,
            bool includeImages = true)
        {
            // Enumerable.Any throws ArgumentNullException on a null source, so purchaseListEntries
            // must not be null here. The grouped overloads below check for null first.
            if (!purchaseListEntries.Any())
                return string.Empty;

            var forHtml = new PurchaseListForRecipesHtml(
                purchaseListEntries,
                pluralizer,
                includeImages);

            var template = new PurchaseListRecipesTemplate
            {
                Model = forHtml
            };

            return template.GenerateString();
        }

        public string GeneratePlainText(
            IEnumerable<PurchaseListEntry> purchaseListEntries,
            IPluralizer pluralizer)
        {
            if (!purchaseListEntries.Any())
                return string.Empty;

            var plainText = "";
            // Images are switched off because plain text cannot carry them. Only the formatted
            // strings of the view-model are read.
            var forHtml = new PurchaseListForRecipesHtml(purchaseListEntries, pluralizer, false);

            foreach (var entryForHtml in forHtml.PurchaseListEntries)
            {
                // Per entry the output is: title, servings, ----, then the ingredients title
                // framed by + signs. For one unchecked ingredient a and one checked b this gives
                // Title\nServings\n----\n+ IngTitle +\n⬜️a\n+ %Erledigt% +\n✅b\n====\n.
                plainText += entryForHtml.RecipeTitle;
                plainText += "\n";
                plainText += entryForHtml.Servings;
                plainText += "\n----\n";
                plainText += "+ ";
                plainText += entryForHtml.IngredientsTitle;
                plainText += " +\n";

                // The First list is always written before the Second list, in both the unchecked
                // and the checked part.
                foreach (var unchecked1 in entryForHtml.FirstIngredientsUnchecked)
                {
                    plainText += "⬜️" + unchecked1;
                    plainText += "\n";
                }

                foreach (var unchecked2 in entryForHtml.SecondIngredientsUnchecked)
                {
                    plainText += "⬜️" + unchecked2;
                    plainText += "\n";
                }

                // The ==== separator is written only inside this branch. An entry with no checked
                // ingredients is followed directly by the next title.
                if (entryForHtml.HasCheckedIngredients)
                {
                    plainText += "+ %Erledigt% +\n";

                    foreach (var checked1 in entryForHtml.FirstIngredientsChecked)
                    {
                        plainText += "✅" + checked1;
                        plainText += "\n";
                    }

                    foreach (var checked2 in entryForHtml.SecondIngredientsChecked)
                    {
                        plainText += "✅" + checked2;
                        plainText += "\n";
                    }

                    plainText += "====\n";
                }
            }

            return plainText;
        }

        public string GenerateHtml(
            IEnumerable<IGrouping<string, PurchaseListGrocery>> uncheckedFormatted,
            IEnumerable<IGrouping<string, PurchaseListGrocery>> checkedFormatted,
            IPluralizer pluralizer,
            bool includeImages = true)
        {
            // A null argument yields an empty string instead of an exception.
            if (null == uncheckedFormatted || null == checkedFormatted)
                return string.Empty;

            // An empty string is returned only when both groupings are empty. One empty side still
            // produces output.
            if (!(uncheckedFormatted.Any() || checkedFormatted.Any()))
                return string.Empty;

            var forHtml = new PurchaseListForSummaryHtml(
                uncheckedFormatted,
                checkedFormatted,
                pluralizer,
                includeImages);

            var template = new PurchaseListForSummaryTemplate
            {
                Model = forHtml
            };

            return template.GenerateString();
        }

        public string GeneratePlainText(
            IEnumerable<IGrouping<string, PurchaseListGrocery>> uncheckedFormatted,
            IEnumerable<IGrouping<string, PurchaseListGrocery>> checkedFormatted,
            IPluralizer pluralizer)
        {
            if (null == uncheckedFormatted || null == checkedFormatted)
                return string.Empty;

            if (!(uncheckedFormatted.Any() || checkedFormatted.Any()))
                return string.Empty;

            var plainText = "";

            var forHtml = new PurchaseListForSummaryHtml(uncheckedFormatted, checkedFormatted, pluralizer, false);

            // Each unchecked category becomes its name, ----, one ⬜️ line per grocery, and a blank
            // line. For category A with x and y this gives A\n----\n⬜️x\n⬜️y\n\n.
            foreach (var groceryForHtml in forHtml.UncheckedGroceries)
            {
                plainText += groceryForHtml.GroceryCategory;
                plainText += "\n----\n";

                foreach (var grocery in groceryForHtml.FirstGroceries)
                {
                    plainText += "⬜️" + grocery;
                    plainText += "\n";
                }

                foreach (var grocery in groceryForHtml.SecondGroceries)
                {
                    plainText += "⬜️" + grocery;
                    plainText += "\n";
                }

                plainText += "\n";
            }

            // Checked groceries are written in a single trailing section with no per-category
            // headings, after all the unchecked categories.
            if (forHtml.HasCheckedGroceries)
            {
                plainText += "%Erledigt%\n";
                plainText += "----\n";

                foreach (var grocery in forHtml.CheckedGroceries.FirstGroceries)
                {
                    plainText += "✅" + grocery;
                    plainText += "\n";
                }

                foreach (var grocery in forHtml.CheckedGroceries.SecondGroceries)
                {
                    plainText += "✅" + grocery;
                    plainText += "\n";
                }
            }

            return plainText;
        }
    }
}
