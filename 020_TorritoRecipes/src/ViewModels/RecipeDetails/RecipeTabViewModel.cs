/*
 * Builds the recipe tab of a recipe detail screen as one flat list of column-aware item view
 * models, then keeps that list in step with user actions. InitData stores display options and
 * requests a reload; LoadContentAsync first checks the purchase list, then appends the sections in
 * a fixed order. Servings commands rescale the ingredient and step items in place and insert or
 * remove a reset button. Ordering, adding to the purchase list and sending a program to a fridge
 * run asynchronously and change Content from continuations. The header, buttons and note view
 * captured during loading are reused by later handlers, and a subscription taken at construction
 * applies note edits and shopping list removals until Dispose.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.Miscellaneous;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.ObjectModel;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.Enums;
using Torrito.Recipes.Observer.Models;
using Torrito.Recipes.Observer.ViewModels;
using Torrito.Recipes.Services;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Recipes.ViewModels.Items.Recipes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Torrito.Recipes.ViewModels.RecipeDetails
{
    public class RecipeTabViewModel : BaseRecipeDetailTabViewModel<IColumnPreferring>, IObserver<object>
    {
        private readonly IRecipesService _recipeService;
        private readonly IPluralizer _pluralizer;
        private readonly IBrowserService _browserService;
        private readonly ITimerService _timerService;
        private readonly IDeviceRepository _deviceRepository;
        private readonly ISessionStore _sessionStore;
        /// <summary>
        /// Localized once per instance; these texts are reused on every reload and whenever a
        /// button title is switched later.
        /// </summary>
        private readonly string _ingredientsHeadline = StringLocalizationExtensions.Localize("APP__RECIPES_INGREDIENTS__INFO");
        private readonly string _ingredientsResetText = StringLocalizationExtensions.Localize("APP__RECIPES_RESET_QUANTITIES__INFO");
        private readonly string _ingredientsOrderText = StringLocalizationExtensions.Localize("APP__RECIPE_DETAILVIEW_BUTTON_ORDER__INFO");
        private readonly string _showShoppingListText = StringLocalizationExtensions.Localize("APP__RECIPE_DETAILVIEW_BUTTON_SHOPPINGLIST__INFO");
        private readonly string _addToShoppingListText = StringLocalizationExtensions.Localize("APP__RECIPES_ADD_TO_SHOPPING_LIST_BUTTON__INFO");
        private readonly string _addedToShoppingListHint = StringLocalizationExtensions.Localize("APP__RECIPE_DETAILVIEW_FEEDBACK_SHOPPINGLIST__INFO");
        private readonly string _recommendationsHeadline = StringLocalizationExtensions.Localize("APP__RECIPES_RECOMMENDATION__INFO");
        private readonly string _utensilsHeadline = StringLocalizationExtensions.Localize("APP__RECIPES_UTENSILS__INFO");
        private readonly string _videosHeadline = StringLocalizationExtensions.Localize("APP__RECIPES_VIDEOS__INFO");
        private readonly string _formulationStepsHeadline = StringLocalizationExtensions.Localize("APP__RECIPES_INSTRUCTIONS__INFO");
        private readonly string _sendToApplianceText = StringLocalizationExtensions.Localize("APP__RECIPES_SEND_TO_APPLIANCE__INFO");
        private readonly string _notesSectionHeadline = StringLocalizationExtensions.Localize("APP__RECIPES_NOTES_SECTIONHEADER__INFO");
        private readonly string _noteCreateButtonText = StringLocalizationExtensions.Localize("APP__RECIPES_NOTES_CREATE_BUTTON__INFO");
        private readonly string _noteEditButtonText = StringLocalizationExtensions.Localize("APP__RECIPES_NOTES_EDIT_BUTTON__INFO");
        private readonly string _headsUpMessage = StringLocalizationExtensions.Localize("APP__RECIPES_NOTIFICATION_QUANTITIES__INFO");
        /// <summary>
        /// These item view models are created in AddIngredients and then found again by reference
        /// in Content by the servings and purchase list handlers, so those handlers need a finished
        /// load first.
        /// </summary>
        private IngredientsHeaderViewModel _ingredientsHeaderItem;
        private IngredientsRecipeViewModel _ingredientsItem;
        private ButtonViewModel _ingredientsButton;
        private ButtonViewModel _ingredientsResetItem;
        /// <summary>
        /// Set during loading and again by the purchase list handlers; it picks both the purchase
        /// button title and whether the added hint is shown.
        /// </summary>
        private bool _isRecipeInPurchaseList;
        private SimpleTextWithImageViewModel _addedToShoppingListViewModel;
        private UserNoteViewModel _userNoteViewModel;
        /// <summary>
        /// Id of a timer to scroll to once loading is done; OnLoadStateChanged clears it after a
        /// successful scroll, so the scroll happens only once.
        /// </summary>
        private string _timerId;
        /// <summary>
        /// Chooses between one horizontal video list item and one item per video in TryAddVideos.
        /// </summary>
        private bool _shouldScrollVideosHorizontal;

        public string PurchaseErrorTitle => StringLocalizationExtensions.Localize("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO");
        public string PurchaseErrorMessage => StringLocalizationExtensions.Localize("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_MESSAGE__INFO");
        public string SendToApplianceErrorTitle => StringLocalizationExtensions.Localize("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO");
        public string SendToApplianceErrorMessage => StringLocalizationExtensions.Localize("APP__RECIPES_TEXT_POPUP_ERROR__INFO");

        public override string TabTitle => StringLocalizationExtensions.Localize("APP__RECIPE_DETAILVIEW_TABS_RECIPE__INFO");

        /// <summary>
        /// Servings count currently chosen; the plus, minus and reset handlers keep it equal to the
        /// header item's quantity.
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Subscription to the shared view model observable that feeds OnNext; it is released in
        /// Dispose.
        /// </summary>
        private IDisposable _subscription;

        public RecipeTabViewModel(IRecipesService recipesService, ITimerService timerService, IBrowserService browserService, IPluralizer pluralizer, IDeviceRepository deviceRepository, ISessionStore sessionStore)
        {
            _recipeService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
            _browserService = browserService ?? throw new ArgumentNullException(nameof(browserService));
            _timerService = timerService ?? throw new ArgumentNullException(nameof(timerService));
            _deviceRepository = deviceRepository ?? throw new ArgumentNullException(nameof(deviceRepository));
            _sessionStore = sessionStore ?? throw new ArgumentNullException(nameof(sessionStore));
            // The subscription starts here, so OnNext can be called before InitData has supplied
            // any data; OnNext returns early while Data is null.
            _subscription = ViewModelObservable.Instance.Subscribe(this);
        }

        /// <summary>
        /// Options are stored before the reload is requested, so the load that follows already sees
        /// the video layout and the pending timer id.
        /// </summary>
        public void InitData(bool shouldScrollVideosHorizontal, string timerId = null)
        {
            _shouldScrollVideosHorizontal = shouldScrollVideosHorizontal;
            _timerId = timerId;

            TriggerReload();
        }

        protected override async Task<IEnumerable<IColumnPreferring>> LoadContentAsync()
        {
            var items = new List<IColumnPreferring>();

            if (Data == null)
            {
                throw new ArgumentNullException(nameof(Recipe));
            }

            // Awaited before the sections are built because AddIngredients reads this flag to pick
            // the purchase button text and to decide whether to add the added hint.
            _isRecipeInPurchaseList = await CheckIfRecipeIsInPurchaseList();

            // With Quantity at 0, AddIngredients takes the header's own starting count instead of
            // carrying over an earlier choice.
            Quantity = 0;

            RecipeHeader = new HeaderRecipeViewModel(Data, _recipeService);

            // Section order in the list is durations, ingredients, utensils, videos, steps,
            // recommendations, notes; the Try methods add nothing when their data is missing or
            // empty.
            TryAddDurations(items);

            AddIngredients(items);

            TryAddUtensils(items);

            TryAddVideos(items);

            TryAddFormulationSteps(items);

            TryAddRecommendations(items);

            TryAddUserNote(items);

            return items;
        }

        private HeaderRecipeViewModel _recipeHeader;
        public HeaderRecipeViewModel RecipeHeader
        {
            get { return _recipeHeader; }
            // The setter is protected and goes through SetProperty, so bindings are notified when
            // a load replaces the header.
            protected set { SetProperty(ref _recipeHeader, value); }
        }

        private Rating _rating;

        public Rating Rating
        {
            get { return _rating; }
            set { SetProperty(ref _rating, value); }
        }

        private int? _ratingOfCurrentUser;

        public int? RatingOfCurrentUser
        {
            get { return _ratingOfCurrentUser; }
            set { SetProperty(ref _ratingOfCurrentUser, value); }
        }

        private ButtonViewModel _updateNoteButtonItem;

        /// <summary>
        /// Created lazily once and then reused on every reload, so UpdateUserNote can find this
        /// same instance in Content and insert the note right before it.
        /// </summary>
        public ButtonViewModel UpdateNoteButtonItem => _updateNoteButtonItem ?? (_updateNoteButtonItem = new ButtonViewModel(string.Empty, ButtonType.AddOrEditNote, 1, true));

        private string _ratingPopupSuccess;

        public string RatingPopupSuccess
        {
            get { return _ratingPopupSuccess; }
            set { SetProperty(ref _ratingPopupSuccess, value); }
        }

        /// <summary>
        /// These commands are set from outside; each call site uses a null-conditional call, so a
        /// command left unset is simply skipped.
        /// </summary>
        public ICommand ShowAddPurchaseErrorCommand { get; set; }
        public ICommand GoToPurchaseListCommand { get; set; }
        public ICommand<FormulationStepTimerViewModel> ScrollToTimerCommand { get; set; }

        private RelayCommand _ingredientsPlusCommand;
        /// <summary>
        /// Each command is created lazily on first access and then cached, so every item built on a
        /// reload is bound to the same command instance.
        /// </summary>
        public ICommand IngredientsPlusCommand => _ingredientsPlusCommand ?? (_ingredientsPlusCommand = new RelayCommand(OnHandleIngredientsPlusQuantity));
        private RelayCommand _ingredientsMinusCommand;
        public ICommand IngredientsMinusCommand => _ingredientsMinusCommand ?? (_ingredientsMinusCommand = new RelayCommand(OnHandleIngredientsMinusQuantity));
        private RelayCommand _ingredientsResetCommand;
        public ICommand IngredientsResetCommand => _ingredientsResetCommand ?? (_ingredientsResetCommand = new RelayCommand(OnHandleIngredientsReset));
        private RelayCommand _orderIngredientsCommand;
        public ICommand OrderIngredientsCommand => _orderIngredientsCommand ?? (_orderIngredientsCommand = new RelayCommand(OrderIngredients));
        private RelayCommand _puchaseListCommand;
        public ICommand PuchaseListCommand => _puchaseListCommand ?? (_puchaseListCommand = new RelayCommand(OnPuchaseListClicked));

        /// <summary>
        /// Adds one serving with no upper bound and then rescales every dependent item through
        /// UpdateResetIngredientsButtonVisibility.
        /// </summary>
        private void OnHandleIngredientsPlusQuantity(object obj)
        {
            if (_ingredientsHeaderItem == null)
            {
                throw new ArgumentNullException(nameof(_ingredientsHeaderItem));
            }

            var localQuantity = _ingredientsHeaderItem.Quantity + 1;
            Quantity = localQuantity;
            _ingredientsHeaderItem.Quantity = localQuantity;

            UpdateResetIngredientsButtonVisibility(_ingredientsHeaderItem.Quantity);
        }

        /// <summary>
        /// The count never goes below 1: from 2 it drops to 1, and at 1 the tap changes nothing and
        /// no rescale happens.
        /// </summary>
        private void OnHandleIngredientsMinusQuantity(object obj)
        {
            if (_ingredientsHeaderItem == null)
            {
                throw new ArgumentNullException(nameof(_ingredientsHeaderItem));
            }

            if (_ingredientsHeaderItem.Quantity >= 2)
            {
                var localQuantity = _ingredientsHeaderItem.Quantity - 1;
                Quantity = localQuantity;
                _ingredientsHeaderItem.Quantity = localQuantity;
                UpdateResetIngredientsButtonVisibility(_ingredientsHeaderItem.Quantity);
            }
        }

        /// <summary>
        /// Resets to the recipe's base servings; the shared update then sets the header back and
        /// removes the reset button.
        /// </summary>
        private void OnHandleIngredientsReset(object obj)
        {
            UpdateResetIngredientsButtonVisibility(Data.Servings.Quantity);
        }

        /// <summary>
        /// Pushes a servings count to the ingredient list and to each step info item, shows the
        /// heads-up notification only on the first change, syncs Quantity and the header, then adds
        /// or removes the reset button. Example: base 4 and quantity 6 inserts the reset button
        /// right after the header; going back to 4 removes it. The comparison truncates both sides
        /// to int, so 4.5 against 4 counts as equal.
        /// </summary>
        void UpdateResetIngredientsButtonVisibility(float quantity)
        {
            _ingredientsItem.ServingsQuantity = quantity;

            foreach (var formulationStepsViewModel in Content.OfType<FormulationStepInfoViewModel>())
            {
                formulationStepsViewModel.UpdateQuantity(quantity);
            }

            // HasTriggeredShortUserNotification stays true once set, so the quantity notice
            // appears at most once for as long as the flag is not reset.
            if (!HasTriggeredShortUserNotification)
            {
                HasTriggeredShortUserNotification = true;

                if (ShortUserNotificationCommand?.CanExecute(_headsUpMessage) ?? false)
                {
                    ShortUserNotificationCommand.Execute(_headsUpMessage);
                }
            }

            // The float is truncated to int before it is stored in the header and in Quantity.
            Quantity = _ingredientsHeaderItem.Quantity = (int) quantity;

            var content = ContentLoader.Content;

            var shouldContainResetButton = Data?.Servings != null && (int) quantity != (int) Data.Servings.Quantity;

            // The Contains check keeps repeated changes away from the base count from inserting
            // the button twice.
            if (shouldContainResetButton && !content.Contains(_ingredientsResetItem))
            {
                content.Insert(content.IndexOf(_ingredientsHeaderItem) + 1, _ingredientsResetItem);
            }
            else if (!shouldContainResetButton)
            {
                content.Remove(_ingredientsResetItem);
            }
        }

        /// <summary>
        /// Builds the order URI off the calling thread, then opens the browser through the main
        /// thread dispatcher, because the continuation may run on a pool thread.
        /// </summary>
        private void OrderIngredients(object obj)
        {
            if (string.IsNullOrWhiteSpace(Data?.OrderPlacementUri))
            {
                throw new ArgumentNullException(nameof(Data.OrderPlacementUri));
            }

            CreateUriWithData().ContinueWith(task =>
            {
                GlobalAppContext.Instance.MainThreadDispatcher.Invoke(() =>{ _browserService.OpenBrowser(task.Result); });
            });
        }

        /// <summary>
        /// Appends query parameters to the recipe's order URI: the servings always, the zip code
        /// with spaces removed when a logged-in user has one, and the selected country when one is
        /// set. Only the appended part is escaped. Example: servings 4 and zip "12 345" give base +
        /// "&amp;servings=4&amp;zipcode=12345", plus "&amp;country=..." when a country is selected.
        /// </summary>
        private async Task<string> CreateUriWithData()
        {
            var uri = Data.OrderPlacementUri;

            string uriAttachement = string.Empty;

            var serveqty = _ingredientsItem.ServingsQuantity.ToString();

            if (string.IsNullOrEmpty(serveqty) || string.IsNullOrWhiteSpace(serveqty))
            {
                return Data.OrderPlacementUri;
            }

            uriAttachement += $"&servings={serveqty}";

            //get user profile form repo
            if (GlobalAppContext.Instance.UserLoggedIn)
            {
                var user = await GlobalAppContext.Instance.UserAccountDataService.GetCustomerProfileAsync();

                if (!string.IsNullOrEmpty(user.ZipCode) && !string.IsNullOrWhiteSpace(user.ZipCode))
                {
                    var zipCode = user.ZipCode.Replace(" ", "");
                    uriAttachement += $"&zipcode={zipCode}";
                }
            }

            // get country name form repo
            var country = await GlobalAppContext.Instance.CountryDetailsRepository.GetSelectedCountryAsync();

            if (!string.IsNullOrEmpty(country) && !string.IsNullOrWhiteSpace(country))
            {
                uriAttachement += $"&country={country}";
            }

            return uri + Uri.EscapeUriString(uriAttachement);
        }

        /// <summary>
        /// Logged-out users are sent to onboarding. Otherwise the recipe is added to the purchase
        /// list if it is not there yet, or the user is taken to the list when it already is.
        /// </summary>
        private void OnPuchaseListClicked(object obj)
        {
            if (!GlobalAppContext.Instance.UserLoggedIn)
            {
                GlobalAppContext.Instance.AppCallbackService.RequestOnboarding();
                return;
            }

            if (!_isRecipeInPurchaseList)
            {
                // Servings sent to the service: 1 for recipes that cannot be scaled, otherwise the
                // chosen count divided by the base count (8 chosen over base 4 gives 2), and 0
                // when the header or the servings data is missing.
                var servings = 0f;
                if (Data?.Servings?.IsScalable == false)
                {
                    servings = 1f;
                }
                else if (_ingredientsHeaderItem != null)
                {
                    if (Data?.Servings != null)
                    {
                        servings = _ingredientsHeaderItem.Quantity / Data.Servings.Quantity;
                    }
                }

                // Cancel() supplies the token for the request and is passed to the continuation as
                // well, so a cancelled request skips the state update.
                var cancelToken = Cancel();

                _recipeService.AddRecipeToUsersPurchaseListAsync(Data.Id, servings, cancelToken)
                    .ContinueWith(task =>
                    {
                        // A faulted add leaves the flag, the button title and the hint unchanged
                        // and only raises the error command.
                        if (task.Exception != null)
                        {
                            ShowAddPurchaseError(task.Exception);
                            return;
                        }

                        _isRecipeInPurchaseList = true;
                        _ingredientsButton.Title = _showShoppingListText;
                        if (!Content.Contains(_addedToShoppingListViewModel))
                        {
                            // The hint goes right before the purchase button, which matches the
                            // order AddIngredients uses when the recipe is already on the list at
                            // load time.
                            Content.Insert(Content.IndexOf(_ingredientsButton), _addedToShoppingListViewModel);
                        }
                    }, cancelToken).ConfigureAwait(false);
            }
            else
            {
                GoToPurchaseListCommand?.Execute(null);
            }
        }

        private void ShowAddPurchaseError(Exception exception)
        {
            ShowAddPurchaseErrorCommand?.Execute(null);
        }

        /// <summary>
        /// Looks up the send button by its id, shows a loading state while the program is sent to
        /// the device with the button's fabrication number, and clears it afterwards; an exception
        /// or a false result raises the error command with the same id. Buttons without a program
        /// id do nothing.
        /// </summary>
        private void SendToAppliance(Guid id)
        {
            var sendToApplianceViewModel =
                Content?.OfType<FormulationStepSendToApplianceButtonViewModel>()
                    .FirstOrDefault(i => i.Id == id);

            if (sendToApplianceViewModel?.ProgramId == null)
            {
                return;
            }

            sendToApplianceViewModel.IsLoading = true;

            _recipeService.SendProgramToApplianceAsync(
                    sendToApplianceViewModel.ProgramId.Value,
                    sendToApplianceViewModel.FabricationNumber)
                .ContinueWith(task =>
                {
                    sendToApplianceViewModel.IsLoading = false;

                    if (task.Exception != null || !task.Result)
                    {
                        HandleSendToApplianceException(id);
                    }
                }).ConfigureAwait(false);
        }

        private void HandleSendToApplianceException(Guid id)
        {
            ShowSendApplianceErrorCommand?.Execute(id);
        }

        public ICommand ShowSendApplianceErrorCommand { get; set; }

        private RelayCommand<Guid> _sendToApplianceCommand;

        public ICommand<Guid> SendToApplianceCommand => _sendToApplianceCommand ?? (_sendToApplianceCommand = new RelayCommand<Guid>(SendToAppliance));

        /// <summary>
        /// Adds a single durations item only when at least one duration exists.
        /// </summary>
        private void TryAddDurations(List<IColumnPreferring> items)
        {
            if (Data?.Durations == null || Data.Durations.Count <= 0)
            {
                return;
            }

            items.Add(new DurationsRecipeViewModel(Data, _pluralizer));
        }

        /// <summary>
        /// Builds the ingredients section in this order: headline, servings header, the reset
        /// button when the count differs from the base, the ingredient list, an order button when
        /// an order URI exists, the added hint when already on the purchase list, and the purchase
        /// button.
        /// </summary>
        private void AddIngredients(List<IColumnPreferring> items)
        {
            const int identationDepth = 1;
            items.Add(new HeadlineViewModel(_ingredientsHeadline, RecipeHeadlineType.Ingredients, identationDepth));
            _ingredientsHeaderItem = new IngredientsHeaderViewModel(Data?.Servings)
            {
                PlusCommand = IngredientsPlusCommand,
                MinusCommand = IngredientsMinusCommand
            };
            // A nonzero Quantity carries the chosen count into the new header; otherwise the
            // header's own starting count becomes Quantity.
            if (Quantity != 0)
            {
                _ingredientsHeaderItem.Quantity = Quantity;
            }
            else
            {
                Quantity = _ingredientsHeaderItem.Quantity;
            }

            // The reset button is always created but only added when needed, so the servings
            // handlers can insert it later by reference.
            _ingredientsResetItem = new ButtonViewModel(_ingredientsResetText, ButtonType.ResetIngredients)
            {
                ButtonCommand = IngredientsResetCommand
            };
            // The ingredient list gets the base servings, or 0 when the recipe has none, as its
            // reference for scaling.
            _ingredientsItem = new IngredientsRecipeViewModel(Data?.Ingredients?.ToList(), _pluralizer, Data?.Servings?.Quantity ?? 0);
            items.Add(_ingredientsHeaderItem);
            if (Data?.Servings != null & (int?)Data?.Servings?.Quantity != null)
            {
                if ((int)Data.Servings.Quantity != Quantity)
                {
                    items.Add(_ingredientsResetItem);
                }
            }
            items.Add(_ingredientsItem);

            if (!string.IsNullOrWhiteSpace(Data?.OrderPlacementUri))
            {
                var orderIngredientsButtonViewModel =
                    new OrderIngredientsButtonViewModel(_ingredientsOrderText, OrderIngredientsCommand,
                        identationDepth);
                items.Add(orderIngredientsButtonViewModel);
            }

            // The purchase button text follows the flag loaded in LoadContentAsync; later purchase
            // list handlers switch it by setting Title.
            var ingredientsButtonText = _isRecipeInPurchaseList ? _showShoppingListText : _addToShoppingListText;

            // The hint is created on every load even when it is not shown, so OnPuchaseListClicked
            // can insert it after a successful add.
            _addedToShoppingListViewModel = new SimpleTextWithImageViewModel(_addedToShoppingListHint,
                SimpleTextWithImageViewModel.ImageType.Checked, identationDepth);
            if(_isRecipeInPurchaseList)
            {
                items.Add(_addedToShoppingListViewModel);
            }

            _ingredientsButton = new ButtonViewModel(ingredientsButtonText, ButtonType.AddOrGoToPurchaseList,
                    identationDepth)
            {
                ButtonCommand = PuchaseListCommand
            };
            items.Add(_ingredientsButton);
        }

        /// <summary>
        /// Adds a headline and a plain text item only when the recommendation has non-blank text.
        /// </summary>
        private void TryAddRecommendations(List<IColumnPreferring> items)
        {
            if (string.IsNullOrWhiteSpace(Data?.Recommendation))
            {
                return;
            }

            items.Add(new HeadlineViewModel(_recommendationsHeadline, RecipeHeadlineType.Recommendations, hideContentStateChangeAnimation: true));
            items.Add(new SimpleTextViewModel(Data.Recommendation, hideContentStateChangeAnimation: true));
        }

        /// <summary>
        /// Shows all recipe utensils as one comma-separated text under its own headline.
        /// </summary>
        private void TryAddUtensils(List<IColumnPreferring> items)
        {
            if (Data?.Utensils?.Any() != true)
            {
                return;
            }

            items.Add(new HeadlineViewModel(_utensilsHeadline, RecipeHeadlineType.Utensils));
            items.Add(new SimpleTextViewModel(string.Join(", ", Data.Utensils)));
        }

        private void TryAddVideos(List<IColumnPreferring> items)
        {
            if (Data?.Videos?.Any() != true)
            {
                return;
            }

            var videosHeadline = new HeadlineViewModel(_videosHeadline, RecipeHeadlineType.RecipeDetailVideos, hideContentStateChangeAnimation: true);
            items.Add(videosHeadline);

            // Horizontal mode adds one list item holding all videos; otherwise each video gets its
            // own item carrying its index, starting at 0.
            if (_shouldScrollVideosHorizontal)
            {
                items.Add(new VideoListViewModel(Data.Videos));
            }
            else
            {
                for (int i = 0; i < Data.Videos.Count; i++)
                {
                    items.Add(new VideoItemViewModel(Data.Videos[i], i));
                }
            }
        }

        /// <summary>
        /// For each step adds, in order: a step headline, the image when there is one, the step
        /// text, and then info items for utensils, scalable ingredients and device settings. After
        /// those come one item per timer, a send button when a fridge program exists, and a spacer
        /// after steps with images. The last flag passed to each item is the opposite of hasImage.
        /// </summary>
        private void TryAddFormulationSteps(List<IColumnPreferring> items)
        {
            if (Data?.FormulationSteps?.Any() != true)
            {
                return;
            }

            items.Add(new HeadlineViewModel(_formulationStepsHeadline, RecipeHeadlineType.FormulationSteps, hideContentStateChangeAnimation: true));
            // An exception while building a step stops adding further step items; the items
            // already added stay in the list and loading goes on with the next sections.
            try
            {
                foreach (var formulation in Data.FormulationSteps)
                {
                    var hasImage = formulation.Image != null;
                    items.Add(new FormulationStepHeadlineViewModel(
                        Data.FormulationSteps.Count(),
                        formulation.Number,
                        hasImage,
                        !hasImage));

                    if (hasImage)
                    {
                        items.Add(new FormulationStepImageViewModel(formulation.Number, formulation.Image));
                    }

                    items.Add(new FormulationStepMessageViewModel(
                        formulation.Number, 
                        hasImage,
                        formulation.Text,
                        !hasImage));

                    var utensilsText = string.Join(", ", formulation.Utensils);

                    if (!string.IsNullOrWhiteSpace(utensilsText))
                    {
                        items.Add(new FormulationStepInfoViewModel(
                            utensilsText,
                            FormulationStepInfoType.Utensils,
                            formulation.Number, hasImage,
                            !hasImage));
                    }

                    if (formulation.Ingredients?.Any() == true)
                    {
                        // These ingredient items take the base servings, which lets
                        // UpdateResetIngredientsButtonVisibility rescale them later through
                        // UpdateQuantity.
                        items.Add(new FormulationStepInfoViewModel(
                            _pluralizer,
                            formulation.Ingredients,
                            Data?.Servings?.Quantity ?? 0,
                            formulation.Number,
                            hasImage,
                            !hasImage));
                    }

                    var deviceSettingsText = GetDeviceText(formulation);
                    if (!string.IsNullOrWhiteSpace(deviceSettingsText))
                    {
                        items.Add(new FormulationStepInfoViewModel(
                        deviceSettingsText,
                        FormulationStepInfoType.DeviceSettings,
                        formulation.Number, hasImage,
                        !hasImage));
                    }

                    if (formulation.Timers.Any())
                    {
                        foreach (var timer in formulation.Timers)
                        {
                            items.Add(new FormulationStepTimerViewModel(
                                _timerService,
                                Data.Id,
                                timer,
                                formulation.Number,
                                hasImage,
                                !hasImage));
                        }
                    }

                    var sendToApplianceViewModel = CreateSendToApplianceButton(formulation, hasImage);
                    if (sendToApplianceViewModel != null)
                    {
                        items.Add(sendToApplianceViewModel);
                    }

                    if (hasImage)
                    {
                        items.Add(new EmptyFullsizeViewModel());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns a send button only for the first setting with the refrigerator device type and a
        /// program. The program id is the last path segment of the program URI parsed as an int, so
        /// ".../programs/42" gives 42. An invalid URI, a segment that is not a number, or an id of
        /// 0 or less gives no button.
        /// </summary>
        private FormulationStepSendToApplianceButtonViewModel CreateSendToApplianceButton(
            FormulationStep formulationStep, bool hasImage)
        {
            var setting = formulationStep?.Settings?.FirstOrDefault(i => i.DeviceType == ((int)Torrito.Core.Model.Enums.DeviceTypeEnum.Refrigerator).ToString() && i.Program != null);
            // Picks the first managed device that is not mocked and is a smart fridge; it may be
            // null, in which case the button is still built but inactive.
            var device = _deviceRepository.ManagedDevices?.FirstOrDefault(i => !(i.Device is MockedDevice) && i.Device.DeviceIdentification.DeviceType == Torrito.Core.Model.Enums.DeviceTypeEnum.Refrigerator && i.Device.DeviceIdentification.DeviceSubType == Torrito.Core.Model.Enums.DeviceSubTypeEnum.Smartfridge);

            if (setting == null)
            {
                return null;
            }

            // The button is active only while a session exists and a matching fridge was found.
            var isActive = _sessionStore.SessionExists && device != null;

            var programId = 0;

            try
            {
                int parsedValue;
                var parsedString = new Uri(setting.Program).Segments?.LastOrDefault();
                if (int.TryParse(parsedString, out parsedValue))
                {
                    programId = parsedValue;
                }
            }
            catch
            {
                return null;
            }

            if (programId <= 0)
            {
                return null;
            }

            var viewModel = new FormulationStepSendToApplianceButtonViewModel(
                _sendToApplianceText,
                programId,
                formulationStep.Number,
                hasImage,
                !hasImage)
            {
                FabricationNumber = device?.Device?.FabricationNumber,
                IsActive = isActive,
                SendCommand = SendToApplianceCommand,
            };

            return viewModel;
        }

        /// <summary>
        /// Adds the notes headline and the create or edit button on every load, but the note text
        /// item only when the recipe has a non-blank note.
        /// </summary>
        private void TryAddUserNote(List<IColumnPreferring> items)
        {
            if (Data == null)
            {
                return;
            }

            var userNoteHeadline = new HeadlineViewModel(_notesSectionHeadline, RecipeHeadlineType.UserNotes, hideContentStateChangeAnimation: true);
            // A fresh note view model is created on each load, so UpdateUserNote must run after
            // loading for it to refer to the instance that may be in Content.
            _userNoteViewModel = new UserNoteViewModel();

            items.Add(userNoteHeadline);
            if (!string.IsNullOrWhiteSpace(Data.Note))
            {
                _userNoteViewModel.UserNote = Data.Note;
                items.Add(_userNoteViewModel);
            }
            UpdateNoteButtonItem.Title = string.IsNullOrWhiteSpace(Data.Note) ? _noteCreateButtonText : _noteEditButtonText;
            items.Add(UpdateNoteButtonItem);
        }

        /// <summary>
        /// Stores the note on the recipe data, then inserts the note item before the note button,
        /// replaces it in place, or removes it when the text is blank. The button title switches
        /// between create and edit to match.
        /// </summary>
        public void UpdateUserNote(string note)
        {
            Data.Note = note;
            _userNoteViewModel.UserNote = Data.Note;
            var hasNote = !string.IsNullOrWhiteSpace(Data.Note);
            UpdateNoteButtonItem.Title = !hasNote ? _noteCreateButtonText : _noteEditButtonText;
            if (hasNote && !Content.Contains(_userNoteViewModel))
            {
                Content.Insert(Content.IndexOf(UpdateNoteButtonItem), _userNoteViewModel);
            }
            else if (hasNote && Content.Contains(_userNoteViewModel))
            {
                var index = Content.IndexOf(_userNoteViewModel);
                Content.ReplaceItem(index, _userNoteViewModel);
            }
            else if (!hasNote)
            {
                Content.Remove(_userNoteViewModel);
            }
        }


        /// <summary>
        /// After a load ends with content, scrolls once to the timer whose id was passed to
        /// InitData. If no such timer exists or the command refuses, the id is kept and the next
        /// state change tries again.
        /// </summary>
        protected override void OnLoadStateChanged(ReadOnlyLoadState newState)
        {
            base.OnLoadStateChanged(newState);

            if (newState != null && !newState.IsLoading && newState.HasAnyContent && !string.IsNullOrWhiteSpace(_timerId))
            {
                var timerViewModel = Content?.OfType<FormulationStepTimerViewModel>().FirstOrDefault(i => i?.Timer?.Id == _timerId);
                if (true == ScrollToTimerCommand?.CanExecute(timerViewModel))
                {
                    // Scrolling and clearing the id happen together on the main thread, so the id
                    // is cleared only once the scroll has run.
                    MainThreadDispatcher.Invoke(() =>
                    {
                        ScrollToTimerCommand.Execute(timerViewModel);
                        _timerId = null;
                    });
                }
            }
        }

        /// <summary>
        /// Builds the device settings text of a step: for each setting, the display string of its
        /// device type when DeviceType parses as an int, followed by its text lines, with a blank
        /// line between settings. Example: settings (A, "x") and (B, "y") give "A\nx\n\nB\ny" once
        /// spaces, commas and newlines are trimmed from both ends.
        /// </summary>
        private string GetDeviceText(FormulationStep formulationStep)
        {
            var itemsList = new List<string>();
            
            char[] charsToTrim = {' ', ',', '\n'};

            if (formulationStep?.Settings == null)
            {
                return string.Empty;
            }

            foreach (var setting in formulationStep.Settings)
            {
                var typeString = string.Empty;

                int typeInt = 0;
                if (int.TryParse(setting.DeviceType, out typeInt))
                {
                    typeString = DeviceIdentificationHelper.DeviceType_DisplayString(typeInt) + "\n";
                }

                typeString += string.Join("\n", setting.Text);
                    
                itemsList.Add(typeString + "\n");
            }

            return string.Join("\n", itemsList).Trim(charsToTrim);
        }

        /// <summary>
        /// Logged-out users always get false; otherwise the first purchase list entry whose recipe
        /// id matches this recipe returns true.
        /// </summary>
        private async Task<bool> CheckIfRecipeIsInPurchaseList()
        {
            if (!GlobalAppContext.Instance.UserLoggedIn)
            {
                return false;
            }

            var purchaseListResult = await _recipeService.GetUsersPurchaseListAsync();

            var purchaseList = purchaseListResult?.Data;

            if (purchaseList?.Any() == true && !string.IsNullOrWhiteSpace(Data?.Id))
            {
                foreach (var purchaseListEntry in purchaseList)
                {
                    if (purchaseListEntry?.Recipe?.Id == Data.Id)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the purchase flag, switches the button back to the add text and removes the added
        /// hint; _ingredientsButton must exist, so this needs a completed load.
        /// </summary>
        public void HandleRemovedFromShoppingCart()
        {
            _isRecipeInPurchaseList = false;
            _ingredientsButton.Title = _isRecipeInPurchaseList ? _showShoppingListText : _addToShoppingListText;
            if (Content.Contains(_addedToShoppingListViewModel))
            {
                Content.Remove(_addedToShoppingListViewModel);
            }
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }

        /// <summary>
        /// Messages published by this instance are ignored, as is everything before data is set. A
        /// note edit for the same recipe updates the note, a deleted recipe item with the same id
        /// marks the recipe as no longer on the purchase list, and other message types are ignored.
        /// </summary>
        public void OnNext(object obj)
        {
            if (this == obj)
                return;

            if (Data == null) return;

            if (obj is UserNoteEditViewModel userNoteEditViewModel)
            {
                if (userNoteEditViewModel.RecipeId == Data.Id)
                {
                    UpdateUserNote(userNoteEditViewModel.UserNote);
                }
            }
            else if (obj is DeleteRecipeItem deletedRecipe)
            {
                if (deletedRecipe?.RecipeId == Data.Id)
                {
                    HandleRemovedFromShoppingCart();
                }
            }
        }

        /// <summary>
        /// The subscription is released before the base dispose and then nulled, so a second
        /// Dispose does not release it again.
        /// </summary>
        public override void Dispose()
        {
            _subscription?.Dispose();
            _subscription = null;
            base.Dispose();
        }
    }
}
