/*
 * Builds the grocery summary model from two pre-grouped sequences. Each unchecked group becomes
 * its own GroceryForHtml, while every checked item across all groups is merged into one
 * GroceryForHtml. The constructor validates and stores the inputs before calling the two builders,
 * because they read those fields. The header is localized and timestamped at each read.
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

    public class PurchaseListForSummaryHtml
    {
        #region Public Fields

        public List<GroceryForHtml> UncheckedGroceries;

        public GroceryForHtml CheckedGroceries;

        #endregion Public Fields

        #region Private Fields

        private IPluralizer _pluralizer;
        private bool _includeImages;
        private IEnumerable<IGrouping<string, PurchaseListGrocery>> _uncheckedFormatted;
        private IEnumerable<IGrouping<string, PurchaseListGrocery>> _checkedFormatted;

        #endregion Private Fields

        #region Public Properties

        public string Header => $"{_headerTitle} {DateTime.Now}";

        /// <summary>
        /// CheckedGroceries is always created by the constructor, so in practice this reports
        /// whether the merged checked group has any first groceries.
        /// </summary>
        public bool HasCheckedGroceries => CheckedGroceries != null && CheckedGroceries.FirstGroceries.Any();

        #endregion Public Properties

        #region Private Properties

        private string _headerTitle => "APP__RECIPES_PRINT_RECIPE__INFO".Localize();

        #endregion Private Properties

        #region Constructors

        public PurchaseListForSummaryHtml(IEnumerable<IGrouping<string, PurchaseListGrocery>> uncheckedFormatted,
                                          IEnumerable<IGrouping<string, PurchaseListGrocery>> checkedFormatted,
                                          IPluralizer pluralizer, bool includeImages)
        {
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
            UncheckedGroceries = new List<GroceryForHtml>();
            _uncheckedFormatted = uncheckedFormatted ?? throw new ArgumentNullException(nameof(uncheckedFormatted));
            _checkedFormatted = checkedFormatted ?? throw new ArgumentNullException(nameof(checkedFormatted));
            _includeImages = includeImages;
            // Both builders read _pluralizer and the stored groupings, so they must follow the
            // assignments above.
            CreateUncheckedList();
            CreateCheckedList();
        }

        #endregion Constructors

        #region Private Methods

        private void CreateCheckedList()
        {
            // Flattens all checked groups into one sequence, discarding their original keys.
            var checkedItemsList = _checkedFormatted.SelectMany(checkedItems => checkedItems);

            var purchaseListGroceriesToAdd = new List<PurchaseListGrocery>();

            foreach (var checkedItems in checkedItemsList)
            {
                // Each checked item is rebuilt with the literal "checked" as its first argument.
                // CheckedAt, grocery, quantity and upper quantity are kept, so items from
                // different groups end up under one shared value.
                purchaseListGroceriesToAdd.Add(new PurchaseListGrocery("checked",
                                                                       checkedItems.CheckedAt,
                                                                       checkedItems.Grocery,
                                                                       checkedItems.Quantity,
                                                                       checkedItems.QuantityUpTo));
            }

            // Created even when there are no checked items, so CheckedGroceries is non-null after
            // construction and may simply be empty.
            CheckedGroceries = new GroceryForHtml(purchaseListGroceriesToAdd, _pluralizer);
        }

        private void CreateUncheckedList()
        {
            foreach (var uncheckedItems in _uncheckedFormatted)
            {
                // One model per unchecked group, added in the order the groups are enumerated.
                UncheckedGroceries.Add(new GroceryForHtml(uncheckedItems, _pluralizer));
            }
        }

        #endregion Private Methods
    }
}
