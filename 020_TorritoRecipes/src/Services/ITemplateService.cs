using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;

namespace Torrito.Recipes.Services
{
    /// <summary>
    /// Each HTML method has a plain-text counterpart that renders the same content as a checkbox
    /// list.
    /// </summary>
    public interface ITemplateService
    {
        /// <summary>
        /// Generate body html for given recipe
        /// </summary>
        string GenerateHtml(Recipe recipe, IPluralizer pluralizer, bool includeImages = true);

        /// <summary>
        /// Generate body HTML for given purchase list entries
        /// </summary>
        string GenerateHtml(IEnumerable<PurchaseListEntry> purchaseListEntries, IPluralizer pluralizer, bool includeImages = true);

        /// <summary>
        /// Generate plain text for given purchase list entries (without ingredient images)
        /// </summary>
        string GeneratePlainText(IEnumerable<PurchaseListEntry> purchaseListEntries, IPluralizer pluralizer);

        /// <summary>
        /// Generate html for groceries grouped by category
        /// </summary>
        string GenerateHtml(IEnumerable<IGrouping<string, PurchaseListGrocery>> uncheckedFormatted, IEnumerable<IGrouping<string, PurchaseListGrocery>> checkedFormatted, IPluralizer pluralizer, bool includeImages = true);

        /// <summary>
        /// Generate plain text for groceries grouped by category
        /// </summary>
        string GeneratePlainText(IEnumerable<IGrouping<string, PurchaseListGrocery>> uncheckedFormatted, IEnumerable<IGrouping<string, PurchaseListGrocery>> checkedFormatted, IPluralizer pluralizer);
    }
}
