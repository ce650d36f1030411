/*
 * Base for purchase list screens. It loads the user's purchase list through the recipes service,
 * keeps the raw entries in Data and turns them into display items through the abstract
 * PrepareItems, which subclasses supply along with printing, text export and the telemetry screen
 * name. Checking a grocery updates the purchase list service right away, then sends the toggle to
 * the server in the background and warns the user when that fails. The constructor subscribes to
 * the service's update and delete events, whose handlers rebuild the content from Data; Dispose
 * removes both handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base.Extensions;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.ObjectModel;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.Services;
using Torrito.Telemetry;

namespace Torrito.Recipes.ViewModels.Items.PurchaseList
{
    public abstract class PurchaseListViewModel : BaseContentLoadingViewModel<ObservableRangeCollection<PropertyChangedBase>>
    {
        protected readonly IRecipesService RecipesService;
        protected readonly IPluralizer Pluralizer;
        protected readonly IPurchaseListService PurchaseListService;
        protected readonly ITemplateService TemplateService;
        protected readonly IPrintService PrintService;

        private readonly IDeviceRepository _deviceRepository;
        protected readonly ITelemetryService TelemetryService;

        /// <summary>
        /// Created on first access of GroceryItemCheckedCommand and reused afterwards.
        /// </summary>
        private ICommand _groceryItemCheckedCommand;

        public abstract List<PropertyChangedBase> PrepareItems(IReadOnlyList<PurchaseListEntry> data);

        public abstract void DoPrint(bool includeImages = true);

        public abstract string GenerateText();

        protected abstract string TelemetryScreenName { get; }

        private bool _startedPrinting;
        public bool StartedPrinting
        {
            get => _startedPrinting;
            set => SetProperty(ref _startedPrinting, value);
        }

        public string PrintText => "APP__RECIPES_PRINT__INFO".Localize();

        public string PrintWithoutImagesText => "APP__PRINT_WITHOUT_IMAGES__INFO".Localize();

        public string PrintWithImagesText => "APP__PRINT_WITH_IMAGES__INFO".Localize();

        public string CancelPrintPopupText => "APP__BUTTON_CANCEL".Localize();

        public string CloseText => "APP__BUTTON_CLOSE".Localize();

        public string CheckedHeader => "APP__RECIPES_GROCERY_SECTIONHEADER_CHECKED__INFO".Localize();

        public string RecipesOfflineMessage =>
            "APP__RECIPES_OFFLINE_ACTION_MESSAGE_NO_INTERNET_DESCRIPTION__INFO".Localize();

        /// <summary>
        /// Used only as the argument to CanExecute before the offline notification; the text
        /// actually shown is RecipesOfflineMessage.
        /// </summary>
        private string HeadsUpMessage => "APP__RECIPES_NOTIFICATION_QUANTITIES__INFO".Localize();

        /// <summary>
        /// Raw entries from the last load, kept so the update and delete handlers can rebuild the
        /// display items without fetching again. It stays null until a load completes.
        /// </summary>
        public List<PurchaseListEntry> Data { get; private set; }

        public PurchaseListViewModel(
            IRecipesService recipesService,
            IPluralizer pluralizer,
            IPurchaseListService purchaseListService,
            ITemplateService templateService,
            IPrintService printService,
            IDeviceRepository deviceRepository,
            ITelemetryService telemetryService)
        {
            TelemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            RecipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            PurchaseListService = purchaseListService ?? throw new ArgumentNullException(nameof(purchaseListService));
            Pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
            TemplateService = templateService ?? throw new ArgumentNullException(nameof(templateService));
            PrintService = printService ?? throw new ArgumentNullException(nameof(printService));

            _deviceRepository = deviceRepository ?? throw new ArgumentNullException(nameof(deviceRepository));

            ModuleTitle = "APP__RECIPES_GROCERY_LIST__INFO".Localize();
            LoadEmptyContentMessage = "APP__RECIPES_GROCERY_LIST_EMPTY__INFO".Localize();

            // These subscriptions keep this view model referenced by the service until Dispose
            // removes them.
            PurchaseListService.UpdateLocalPurchaseList += HandleUpdatePurchaseList;

            PurchaseListService.DeleteRecipeFromPurchaseList += HandleDeleteRecipeFromPurchaseList;
        }

        protected override IContentLoader<ObservableRangeCollection<PropertyChangedBase>> CreateContentLoader()
        {
            // HandleDeleteRecipeFromPurchaseList casts ContentLoader to this type, so the loader
            // created here must remain a PurchaseListContentLoader.
            return new PurchaseListContentLoader(LoadContentAsync);
        }

        public void TrackScreen()
        {
            TelemetryService.SendScreenView(TelemetryScreenName);
        }

        private async Task<IEnumerable<PropertyChangedBase>> LoadContentAsync()
        {
            var cancellationToken = Cancel();
            var response = await RecipesService.GetUsersPurchaseListAsync(cancellationToken).ConfigureAwait(false);
            // Data gets a new list copied from the response, while the display items are built
            // from response.Data itself.
            Data = response.Data.ToList();
            return PrepareItems(response.Data);
        }

        private async Task UpdateGroceryItemChecked(GroceryItemViewModel groceryItem)
        {
            // Items with no grocery id or no recipe ids are not sent to the server.
            if (string.IsNullOrWhiteSpace(groceryItem.GroceryId) || !groceryItem.RecipeIds.Any())
            {
                return;
            }

            var result = await RecipesService.ToggleGroceryFromUsersPurchaseListAsync(groceryItem.RecipeIds,
                groceryItem.GroceryId,
                groceryItem.IsChecked).ConfigureAwait(false);

            // On failure, the offline message is shown if a notification command is set and allows
            // it. The service update below runs either way.
            if (!result)
            {
                if (ShortUserNotificationCommand?.CanExecute(HeadsUpMessage) == true)
                {
                    ShortUserNotificationCommand.Execute(RecipesOfflineMessage);
                }
            }

            // The item reaches the purchase list service twice: once in
            // OnHandleGroceryItemCheckedCommand before the request, and again here after it.
            PurchaseListService.UpdateGroceryItem(groceryItem);
        }

        public ICommand GroceryItemCheckedCommand
        {
            get { return _groceryItemCheckedCommand ?? (_groceryItemCheckedCommand = new RelayCommand(OnHandleGroceryItemCheckedCommand)); }
        }

        private void OnHandleGroceryItemCheckedCommand(object obj)
        {
            // Any argument that is not a GroceryItemViewModel, null included, throws
            // ArgumentNullException.
            if (!(obj is GroceryItemViewModel groceryItem))
            {
                throw new ArgumentNullException(nameof(groceryItem));
            }

            PurchaseListService.UpdateGroceryItem(groceryItem);

            // The server toggle is not awaited, so the command returns right after the local
            // update.
            UpdateGroceryItemChecked(groceryItem).FireAndForget();
        }

        protected string CreateGroceryTitle(Grocery grocery, float? quantity)
        {
            // Example: quantity 2 with unit, name and comment "large" gives "2 " + unit form + " "
            // + name form + " large". Without a quantity the pluralizer is asked for the form for
            // 1 and the quantity part is empty; TrimStart then drops the spaces left at the front
            // when quantity and unit are both missing.
            var formattedQuantity = quantity.HasValue ? $"{quantity} " : string.Empty;

            var formattedUnit =
                grocery.Unit != null ? Pluralizer.PluralFormFor(quantity.HasValue ? quantity.Value : 1, grocery.Unit) : string.Empty;

            var formattedName = grocery.Name != null
                ? Pluralizer.PluralFormFor(quantity.HasValue ? quantity.Value : 1, grocery.Name)
                : string.Empty;

            return  $"{formattedQuantity}{formattedUnit} {formattedName} {grocery.Comment}".TrimStart();
        }

        /// <summary>
        /// Rebuilds the display items after a grocery's check state changes. For each entry whose
        /// recipe id is in recipeIds, the grocery with the matching id has its CheckedAt set or
        /// cleared. All entries then go through PrepareItems and replace the content. Nothing
        /// happens before the first load.
        /// </summary>
        public void UpdateLocalGroceries(List<string>recipeIds, string groceryItemId, bool isChecked)
        {
            if (Data == null)
            {
                return;
            }

            var updatedData = new List<PurchaseListEntry>();

            foreach (var entry in Data)
            {
                if (recipeIds.Contains(entry.Recipe.Id))
                {
                    foreach (var purchaseListGrocery in entry.Groceries)
                    {
                        if (purchaseListGrocery.Grocery.Id == groceryItemId)
                        {
                            // When isChecked is false, CheckedAt gets the current UTC time; when
                            // it is true, CheckedAt is cleared.
                            if(!isChecked) 
                                purchaseListGrocery.CheckedAt = new DateTimeOffset(DateTime.UtcNow);
                            else
                                purchaseListGrocery.CheckedAt = null;
                        }
                    }
                }
                // Entries are changed in place and every one is kept, so Data itself also carries
                // the new CheckedAt values.
                updatedData.Add(entry);
            }

            var dataItems = PrepareItems(updatedData);
            Content.ReplaceRange(dataItems);
        }

        protected void HandleUpdatePurchaseList(GroceryItemViewModel obj)
        {
            UpdateLocalGroceries(obj.RecipeIds, obj.GroceryId, obj.IsChecked);
        }

        protected void HandleDeleteRecipeFromPurchaseList(string recipeId)
        {
            // Only the first entry with that recipe id is removed; null entries or recipes never
            // match.
            var remove = Data?.FirstOrDefault(i => i?.Recipe?.Id == recipeId);
            if (remove == null)
            {
                return;
            }

            Data.Remove(remove);

            // The content is replaced only after a load has been attempted at least once;
            // PrepareItems gets a copy of Data.
            if (LoadState.TriedLoadingAtLeastOnce)
            {
                ((PurchaseListContentLoader)ContentLoader).ReplaceContentAndUpdateLoadState(PrepareItems(new List<PurchaseListEntry>(Data)));
            }
        }

        /// <summary>
        /// True when the device repository manages at least one device whose type is in
        /// FridgePreparationViewModel.Types. A null device list, or devices without identification,
        /// count as none.
        /// </summary>
        public bool ShowsFridgeButton()
        {
            var devices = _deviceRepository.ManagedDevices?
                .Where(item => item.Device?.DeviceIdentification != null  && FridgePreparationViewModel.Types.Contains(item.Device.DeviceIdentification.DeviceType)).ToList();

            return devices?.Any() ?? false;
        }

        public override void Dispose()
        {
            // Unsubscribing before base.Dispose releases the service's references to this view
            // model.
            PurchaseListService.UpdateLocalPurchaseList -= HandleUpdatePurchaseList;
            PurchaseListService.DeleteRecipeFromPurchaseList -= HandleDeleteRecipeFromPurchaseList;

            base.Dispose();
        }
    }
}
