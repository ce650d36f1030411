/*
 * Wraps a sequence of purchase list entries into per-entry HTML models, each built with the shared
 * pluralizer and image flag, alongside a localized header stamped with the current time. An empty
 * input leaves PurchaseListEntries null rather than an empty list.
 */
namespace Torrito.Recipes.HtmlTemplates
{
    #region References

    using Torrito.Application.Base.StringLocalizationExtensions;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Pluralization;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    #endregion References

    public class PurchaseListForRecipesHtml
    {
        #region Public Properties

        /// <summary>
        /// Evaluated on every read, so the timestamp is the local time at which the header is
        /// rendered, formatted with the current culture.
        /// </summary>
        public string Header => $"{_headerTitle} {DateTime.Now}";

        public List<PurchaseListEntryForHtml> PurchaseListEntries { get; set; }

        private string _headerTitle => "APP__RECIPES_PRINT_GROCERY_LIST__INFO".Localize();

        #endregion Public Properties

        public string CheckedIngredientsTitle => "APP__RECIPES_GROCERY_SECTIONHEADER_CHECKED__INFO".Localize();

        public PurchaseListForRecipesHtml(IEnumerable<PurchaseListEntry> purchaseListEntries, IPluralizer pluralizer, bool includeImages)
        {
            if (purchaseListEntries == null)
            {
                throw new ArgumentNullException(nameof(purchaseListEntries));
            }

            // Returning here skips creating the list, so callers must treat a null
            // PurchaseListEntries as "no entries".
            if (!purchaseListEntries.Any())
            {
                return;
            }

            PurchaseListEntries = new List<PurchaseListEntryForHtml>();

            foreach (var purchaseListEntry in purchaseListEntries)
            {
                PurchaseListEntries.Add(new PurchaseListEntryForHtml(purchaseListEntry, includeImages, pluralizer));
            }
        }
    }
}
