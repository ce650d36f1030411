/*
 * Builds the summary shopping list, where a grocery used by several recipes appears once with its
 * quantities added. PrepareItems flattens all entries, tags each grocery copy with its recipe id
 * and splits the copies by CheckedAt. CombineGroceries then merges them by grocery id and groups
 * and orders them by category, and PrepareGroceryGroup turns the groups into rows. The merged
 * groups are kept in fields, so GenerateText and printing render the result of the most recent
 * PrepareItems call. Grocery check changes arrive through the service's UpdateLocalPurchaseList
 * event, subscribed in the constructor and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.Services;
using Torrito.Recipes.ViewModels.Items.Recipes;
using Torrito.Telemetry;

namespace Torrito.Recipes.ViewModels.Items.PurchaseList
{
  public class PurchaseListSummaryViewModel : PurchaseListViewModel
  {
    /// <summary>
    /// Only PrepareItems sets these fields; before it first stores them, GenerateText and DoPrint
    /// read null here.
    /// </summary>
    private IEnumerable<IGrouping<string, PurchaseListGrocery>> _uncheckedFormatted;
    private IEnumerable<IGrouping<string, PurchaseListGrocery>> _checkedFormatted;
    private static readonly string _telemetryScreenName = "Recipes shopping list (summary)";

    /// <summary>
    /// Gets the screen name for telemetry
    /// </summary>
    protected override string TelemetryScreenName
    {
      get { return _telemetryScreenName; }
    }

    public PurchaseListSummaryViewModel(
        IRecipesService recipesService,
        IPluralizer pluralizer,
        IPurchaseListService purchaseListService,
        ITemplateService templateService,
        IPrintService printService,
        Core.Cloud.Interfaces.IDeviceRepository deviceRepository,
        ITelemetryService telemetryService)
    : base(recipesService, pluralizer, purchaseListService, templateService, printService, deviceRepository, telemetryService)
    {
      // Dispose must run to detach this handler from the service.
      PurchaseListService.UpdateLocalPurchaseList += PurchaseListService_UpdateLocalPurchaseList;
    }

    private void PurchaseListService_UpdateLocalPurchaseList(GroceryItemViewModel obj)
    {
      // Merged rows pass every contributing recipe id to UpdateLocalGroceries.
      UpdateLocalGroceries(obj.RecipeIds, obj.GroceryId, obj.IsChecked);
    }

    public override List<PropertyChangedBase> PrepareItems(IReadOnlyList<PurchaseListEntry> data)
    {

      List<PropertyChangedBase> output = new List<PropertyChangedBase>();

      // Null or empty data returns an empty list and leaves the cached groups from the previous
      // call unchanged.
      if (data == null || !data.Any())
      {
        return output;
      }

      List<PurchaseListGrocery> uncheckedGroceries = new List<PurchaseListGrocery>();
      List<PurchaseListGrocery> checkedGroceries = new List<PurchaseListGrocery>();

      // Loop through all recipes and add their groceries to a single list that we can sort later on.
      foreach (var entry in data)
      {
        foreach (var grocery in entry.Groceries)
        {

          // We need to make sure to keep a reference to which
          // recipe the grocery is originating from, so we're cloning the original grocery
          // and adding the recipeId there.
          var updatedGrocery = new PurchaseListGrocery(grocery.BlsKey, grocery.CheckedAt, grocery.Grocery, grocery.Quantity, grocery.QuantityUpTo)
          {
            RecipeId = entry.Recipe.Id
          };

          // Sort unchecked and checked items
          if (!grocery.CheckedAt.HasValue)
          {
            uncheckedGroceries.Add(updatedGrocery);
          }
          else
          {
            checkedGroceries.Add(updatedGrocery);
          }
        }
      }

      // Grouping by Grocery.Id puts the same grocery from different recipes into one group. For
      // example, flour from two recipes becomes one group of two items.
      var formattingGroupedUnchecked = uncheckedGroceries.GroupBy(item => item.Grocery.Id);
      var formattingGroupedchecked = checkedGroceries.GroupBy(item => item.Grocery.Id);

      // Checked and unchecked items are merged separately, so a grocery checked in one recipe and
      // unchecked in another appears in both sections.
      _uncheckedFormatted = CombineGroceries(formattingGroupedUnchecked);
      _checkedFormatted = CombineGroceries(formattingGroupedchecked);

      var groceryUnCheckedGroups = PrepareGroceryGroup(_uncheckedFormatted, GroceryGroupType.Unchecked);

      // The end marker follows only a non-empty unchecked section; with only checked items, the
      // list starts with the Checked header.
      if (groceryUnCheckedGroups.Any())
        groceryUnCheckedGroups.Add(new PurchaseListEndViewModel());

      // The checked section gets one Checked header for the whole section instead of per-category
      // headers.
      if (checkedGroceries.Any())
      {
        groceryUnCheckedGroups.Add(new GroceryCategoryViewModel(PurchaseListGrocery.GroceryGroupCategory.Checked));
        var groceryCheckedGroups = PrepareGroceryGroup(_checkedFormatted, GroceryGroupType.Checked);
        groceryUnCheckedGroups.AddRange(groceryCheckedGroups);
      }

      output.AddRange(groceryUnCheckedGroups);

      return output;

    }

    /// <summary>
    /// Takes A list of groceries grouped by grocery category and returns a PropertyChanged base to add to a collection for binding.
    /// </summary>
    private List<PropertyChangedBase> PrepareGroceryGroup(IEnumerable<IGrouping<string, PurchaseListGrocery>> groceryGroups, GroceryGroupType groceryGroupType)
    {
      var outputGroceries = new List<PropertyChangedBase>();
      // Checked groups skip category headers and build rows marked checked; unchecked groups get a
      // header per category and unchecked rows.
      var formatCheckedItems = groceryGroupType == GroceryGroupType.Checked;

      foreach (var groupedGroceries in groceryGroups)
      {
        if (!formatCheckedItems)
        {
          // GroupBy never yields empty groups, so this returns the group's first grocery, whose
          // category names the header.
          outputGroceries.Add(new GroceryCategoryViewModel(groupedGroceries.FirstOrDefault().GroceryCategory));
        }

        // Each row takes the merged recipe ids and combined quantity produced by CombineGroceries.
        var groceryItems = groupedGroceries.Select(item => new GroceryItemViewModel(item.Grocery.Id,
                                                                                   item.CombinedRecipeIds,
                                                                                   CreateGroceryTitle(item.Grocery, item.Quantity),
                                                                                    formatCheckedItems,
                                                                                    true)
        { IsCheckedChangedCommand = GroceryItemCheckedCommand }).ToList();

        outputGroceries.AddRange(groceryItems);
      }

      return outputGroceries;
    }


    private IEnumerable<IGrouping<string, PurchaseListGrocery>> CombineGroceries(IEnumerable<IGrouping<string, PurchaseListGrocery>> listToFormat)
    {
      var outputList = new List<PurchaseListGrocery>();

      foreach (var groceryGroups in listToFormat)
      {
        // Null quantities are skipped. For example, 200, null and 150 give 350, and a group with
        // only null quantities stays null.
        float? combinedAmount = null;
        // BlsKey, CheckedAt, Grocery and QuantityUpTo come from the group's first item; only
        // quantity and recipe ids are combined.
        var groceryPurchase = groceryGroups.First();
        List<string> recipeIDs = new List<string>();

        foreach (var purchaseItem in groceryGroups)
        {
          if (purchaseItem.Quantity != null && combinedAmount != null)
          {
            combinedAmount += purchaseItem.Quantity;
          }
          else if (purchaseItem.Quantity != null && combinedAmount == null)
          {
            combinedAmount = purchaseItem.Quantity;
          }

          // Every item's recipe id is recorded, including items with no quantity.
          recipeIDs.Add(purchaseItem.RecipeId);
        }

        var completedPurchaseItem = new PurchaseListGrocery(groceryPurchase.BlsKey, groceryPurchase.CheckedAt, groceryPurchase.Grocery, combinedAmount, groceryPurchase.QuantityUpTo)
        {
          CombinedRecipeIds = recipeIDs,
        };

        outputList.Add(completedPurchaseItem);
      }

      // Group groceries by GroceryCategory affiliation
      var groupedListByCategory = outputList.GroupBy(entry => ((int)entry.GroceryCategory).ToString());

      // Order groups by category
      return groupedListByCategory.OrderBy(item => item.Key);
    }

    public override void Dispose()
    {
      // Detaches the handler subscribed in the constructor before base cleanup runs.
      PurchaseListService.UpdateLocalPurchaseList -= PurchaseListService_UpdateLocalPurchaseList;
      base.Dispose();
    }

    public override string GenerateText()
    {
      // This renders the cached merged groups instead of the base Data, so it reflects the last
      // PrepareItems call.
      return TemplateService.GeneratePlainText(_uncheckedFormatted, _checkedFormatted, Pluralizer);
    }

    public override void DoPrint(bool includeImages = true)
    {
      StartedPrinting = true;
      // StartedPrinting is reset only when the print task runs to completion.
      DoPrintAsync(includeImages).ContinueWith((t, obj) => { StartedPrinting = false; },
           TaskContinuationOptions.OnlyOnRanToCompletion);
    }

    private async Task DoPrintAsync(bool includeImages)
    {
      await Task.Run(() =>
      {
        // HTML is built from the cached merged groups and printed on a thread-pool thread.
        var data = TemplateService.GenerateHtml(_uncheckedFormatted, _checkedFormatted, Pluralizer, includeImages);
        if (!string.IsNullOrWhiteSpace(data))
        {
          PrintService.Print(data, ModuleTitle);
        }
        else if (string.IsNullOrWhiteSpace(data))
        {
          // Blank HTML prints nothing. The notification runs only if the command exists and
          // CanExecute returns true.
          if (ShortUserNotificationCommand?.CanExecute("") ?? false)
            ShortUserNotificationCommand.Execute("%Can't print, PurchaseList is empty%");
        }
      });
    }

    /// <summary>
    /// Chooses between header-per-category unchecked rows and headerless checked rows in
    /// PrepareGroceryGroup.
    /// </summary>
    private enum GroceryGroupType
    {
      Checked,
      Unchecked
    }
  }
}
