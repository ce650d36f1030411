/*
 * Builds the per-recipe shopping list. PrepareItems turns each purchase list entry into a flat run
 * of rows: the recipe, its servings, unchecked groceries, checked groceries and an end marker.
 * Grocery check changes arrive through the purchase list service's UpdateLocalPurchaseList event,
 * which the constructor subscribes and Dispose removes, and are passed to the base class's
 * UpdateLocalGroceries. Plain text and HTML printing both render the base class's Data through the
 * template service. Deleting a recipe notifies the service delegate, broadcasts a
 * DeleteRecipeItem, then starts the remote removal without waiting for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base.Extensions;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.ObjectModel;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.Observer.Models;
using Torrito.Recipes.Observer.ViewModels;
using Torrito.Recipes.Services;
using Torrito.Recipes.ViewModels.Items.Recipes;
using Torrito.Telemetry;

namespace Torrito.Recipes.ViewModels.Items.PurchaseList
{
  public class PurchaseListByRecipeViewModel : PurchaseListViewModel
  {
    private Core.ObjectModel.RelayCommand<string> _deleteRecipeCommand;
    /// <summary>
    /// TelemetryScreenName returns this to tell this list apart from the summary list.
    /// </summary>
    private static readonly string _telemetryScreenName = "Recipes shopping list (by recipe)";

    /// <summary>
    /// Gets the screen name for telemetry
    /// </summary>
    protected override string TelemetryScreenName
    {
      get { return _telemetryScreenName; }
    }

    public string PrintWithoutText => StringLocalizationExtensions.Localize("APP__PRINT_WITHOUT_IMAGES__INFO");

    public PurchaseListByRecipeViewModel(
      IRecipesService recipesService,
      IPluralizer pluralizer,
      IPurchaseListService purchaseListService,
      ITemplateService templateService,
      IPrintService printService,
      Core.Cloud.Interfaces.IDeviceRepository deviceRepository,
      ITelemetryService telemetryService)
      : base(recipesService, pluralizer, purchaseListService, templateService, printService, deviceRepository, telemetryService)
    {
      // The subscription keeps this instance reachable from the service until Dispose detaches it,
      // so instances must be disposed.
      PurchaseListService.UpdateLocalPurchaseList += PurchaseListService_UpdateLocalPurchaseList;
    }

    private void PurchaseListService_UpdateLocalPurchaseList(GroceryItemViewModel obj)
    {
      // Passes the row's recipe ids, grocery id and new checked state to the shared base-class
      // update.
      UpdateLocalGroceries(obj.RecipeIds, obj.GroceryId, obj.IsChecked);
    }

    public override List<PropertyChangedBase> PrepareItems(IReadOnlyList<PurchaseListEntry> data)
    {
      List<PropertyChangedBase> output = new List<PropertyChangedBase>();

      // Null or empty data gives an empty list with no end marker.
      if (data == null || !data.Any())
      {
        return output;
      }

      foreach (var entry in data)
      {
        // Every recipe row shares the one lazily created DeleteRecipeCommand.
        var recipeViewModel = new PurchaseListRecipeLightItemViewModel(entry.Recipe, Pluralizer, RecipesService, type: MatchType.None)
        {
          DeleteRecipeCommand = DeleteRecipeCommand
        };
        var servingsViewModel = new ServingsViewModel(CreateServingsTitle(entry.Servings), 0, true);
        // Each grocery row here belongs to exactly one recipe, so its recipe id list has a single
        // element.
        var recipeIds = new[] { entry.Recipe.Id }.ToList();

        // Groceries without CheckedAt are built unchecked and come first; those with CheckedAt are
        // built checked and follow. Each group keeps its source order.
        var uncheckedGroceries = entry.Groceries
            .Where(g => !g.CheckedAt.HasValue)
            .Select(g => new GroceryItemViewModel(g.Grocery.Id, recipeIds, CreateGroceryTitle(g.Grocery, g.Quantity),
                false,
                false)
            { IsCheckedChangedCommand = GroceryItemCheckedCommand })
            .ToList();

        var checkedGroceries = entry.Groceries
            .Where(g => g.CheckedAt.HasValue)
            .Select(g => new GroceryItemViewModel(g.Grocery.Id, recipeIds, CreateGroceryTitle(g.Grocery, g.Quantity),
                true,
                false)
            { IsCheckedChangedCommand = GroceryItemCheckedCommand })
            .ToList();

        output.Add(recipeViewModel);
        output.Add(servingsViewModel);

        foreach (var grocery in uncheckedGroceries)
        {
          output.Add(grocery);
        }
        if (checkedGroceries.Any())
        {
          foreach (var grocery in checkedGroceries)
          {
            output.Add(grocery);
          }
        }

        // At this point output already holds this entry's recipe and servings rows, so an end
        // marker follows every entry. For example, two entries give recipe, servings, groceries,
        // end, recipe, servings, groceries, end.
        if (output.Any())
        {
          output.Add(new PurchaseListEndViewModel());
        }
      }

      return output;
    }

    public override void Dispose()
    {
      PurchaseListService.UpdateLocalPurchaseList -= PurchaseListService_UpdateLocalPurchaseList;
      base.Dispose();
    }

    private string CreateServingsTitle(Servings serving)
    {
      // The cast truncates, so 2.7 servings show as 2.
      var quantity = (int)serving.Quantity;
      // A zero quantity shows no number and the unit is pluralized as for 1, so TrimStart removes
      // the leading space and only the unit text remains.
      var quantityText = quantity != 0 ? $"{quantity}" : string.Empty;

      // A null unit gives an empty unit part.
      var unit = serving.Unit != null ? Pluralizer.PluralFormFor(quantity != 0 ? quantity : 1, serving.Unit) : string.Empty;

      return $"{quantityText} {unit}".TrimStart();
    }

    public override string GenerateText()
    {
      return TemplateService.GeneratePlainText(Data, Pluralizer);
    }

    public override void DoPrint(bool includeImages = true)
    {
      StartedPrinting = true;
      // StartedPrinting is cleared only when the print task runs to completion.
      DoPrintAsync(includeImages).ContinueWith((t, obj) => { StartedPrinting = false; },
           TaskContinuationOptions.OnlyOnRanToCompletion);
    }

    private async Task DoPrintAsync(bool includeImages)
    {
      // HTML generation and printing run on a thread-pool thread instead of the caller's thread.
      await Task.Run(() =>
      {
        var data = TemplateService.GenerateHtml(Data, Pluralizer, includeImages);
        if (!string.IsNullOrWhiteSpace(data))
        {
          PrintService.Print(data, ModuleTitle);
        }
        else if (string.IsNullOrWhiteSpace(data))
        {
          // With blank HTML nothing is printed. The notification runs only if the command exists
          // and CanExecute returns true.
          if (ShortUserNotificationCommand?.CanExecute("") ?? false)
            ShortUserNotificationCommand.Execute("%Can't print, PurchaseList is empty%");
        }
      });
    }

    /// <summary>
    /// The command is created on first read and reused afterwards.
    /// </summary>
    public ICommand DeleteRecipeCommand => _deleteRecipeCommand ??
                                           (_deleteRecipeCommand =
                                               new RelayCommand<string>(OnDeleteRecipe));

    private void OnDeleteRecipe(string recipeId)
    {
      // Null or blank ids are ignored before anyone is notified.
      if (string.IsNullOrWhiteSpace(recipeId))
          return;

      // Local listeners are told first, then the observable broadcast runs, then the remote
      // removal starts. The remote call is not awaited, so local state changes before it finishes.
      PurchaseListService?.DeleteRecipeFromPurchaseList?.Invoke(recipeId);
      ViewModelObservable.Instance.ItemChanged(new DeleteRecipeItem(recipeId));
      DeleteRecipeFromPurchaseList(recipeId).FireAndForget(true);
    }

    private async Task DeleteRecipeFromPurchaseList(string recipeId)
    {
      // ConfigureAwait(false) lets the continuation run off the captured context.
      await RecipesService.RemoveRecipeFromUsersPurchaseListAsync(recipeId).ConfigureAwait(false);
    }
  }
}
