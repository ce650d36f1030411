/*
 * Drives the recipe detail screen: LoadRecipeData stores the id and fetches the recipe for the
 * user's country, then hands it to three tab view models and copies its favorite flag. Selecting a
 * tab reruns the same fetch, and each new fetch cancels the previous one. The favorite flag is
 * toggled through the recipes service and kept in step with list items and other detail views
 * through the shared ViewModelObservable. It also prints the recipe as generated HTML and runs a
 * cook mode timer that keeps the display awake.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using global::Torrito.Application.Base.Services;
using global::Torrito.Application.Base.StringLocalizationExtensions;
using global::Torrito.Core.ObjectModel;
using global::Torrito.Core.Recipes.Pluralization;
using global::Torrito.Core.Recipes.Services;
using Torrito.Recipes.Observer.ViewModels;
using Torrito.Recipes.Services;
using Torrito.Recipes.ViewModels.Items;
using global::Torrito.Logging;
using global::Torrito.Core.Model.Model.RecipesModels;
using global::Torrito.Recipes.Enums;
using Torrito.Telemetry;

#endregion

namespace Torrito.Recipes.ViewModels.RecipeDetails
{
    public class RecipesDetailViewModel : ViewModelBase, IObserver<object>
    {
        private readonly ITelemetryService _telemetryService;
        private readonly IRecipesService _recipesService;
        private readonly IPluralizer _pluralizer;
        private readonly ITemplateService _templateService;
        private readonly IPrintService _printService;
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Set by LoadRecipeData and reused by every later fetch and favorite call, so
        /// LoadRecipeData must run before either.
        /// </summary>
        private string _recipeId;
        private string _timerId;

        private IDisposable _subscription;

        /// <summary>
        /// Each fetch gets a fresh source; cancelling the old one abandons a superseded fetch and
        /// its continuation.
        /// </summary>
        private CancellationTokenSource _contentCancellationTokenSource;
        private CancellationTokenSource _cookmodeCancellationTokenSource;
        private Recipe _recipe;
        private bool _isFavorite;
        private bool _showDialogovenView;
        private bool _startedPrinting;
        private bool _keepDisplayAwake;

        /// <summary>
        /// These localized captions are looked up again on every read.
        /// </summary>
        public string PrintText => "APP__RECIPES_PRINT__INFO".Localize();

        public string CancelPrintPopupText => "APP__BUTTON_CANCEL".Localize();

        public string DialogOvenTitle => "XX__CONVERTEDENUM0035__67".Localize();

        public string DialogOvenSubTitle => "XX__CONVERTEDENUM0025__5".Localize();

        public string BackButtonText => "APP__ASSISTANT_COMMON_BUTTON_BACK_TITLE__INFO".Localize();

        public IDictionary<int, ITabViewModel<Recipe>> TabViewModels { get; private set; }

        public Recipe Recipe
        {
            get { return _recipe; }
            private set { SetProperty(ref _recipe, value); }
        }

        public bool IsFavorite
        {
            get { return _isFavorite; }
            set { SetProperty(ref _isFavorite, value); }
        }

        public bool ShowDialogovenView
        {
            get { return _showDialogovenView; }
            set { SetProperty(ref _showDialogovenView, value); }
        }

        public bool StartedPrinting
        {
            get { return _startedPrinting; }
            set { SetProperty(ref _startedPrinting, value); }
        }

        /// <summary>
        /// Read from the settings each time, so StartCookmodeTimer sees the current value.
        /// </summary>
        public bool CookmodeEnabled => _settingsService?.CookmodeEnabled ?? false;

        public bool KeepDisplayAwake
        {
            get { return _keepDisplayAwake; }
            private set { SetProperty(ref _keepDisplayAwake, value); }
        }

        /// <summary>
        /// Default length used when StartCookmodeTimer gets no time.
        /// </summary>
        private readonly TimeSpan CookmodeTimerLength = TimeSpan.FromHours(1);

        public RecipesDetailViewModel(IRecipesService recipesService, IPluralizer pluralizer,
            ITemplateService templateService, IPrintService printService, ITelemetryService telemetryService,
            ISettingsService settingsService)
            : base(null)
        {
            _telemetryService = telemetryService ?? throw new ArgumentNullException("telemetryService");
            _recipesService = recipesService ?? throw new ArgumentNullException("recipesService");
            _pluralizer = pluralizer ?? throw new ArgumentNullException("pluralizer");
            _templateService = templateService ?? throw new ArgumentNullException("templateService");
            _printService = printService ?? throw new ArgumentNullException("printService");
            _settingsService = settingsService ?? throw new ArgumentNullException("settingsService");

            // Subscribing here means Dispose must be called to stop OnNext calls.
            _subscription = ViewModelObservable.Instance.Subscribe(this);

            ShowDialogovenView = false;

            var viewmodelLocator = ModuleRegistry.Instance.GetEntry<RecipesModule>().ViewModelLocatorService;
            // Keys 0 to 2 are tab positions; the tabs get their Recipe and TabSelectedCommand only
            // after the first fetch completes.
            TabViewModels = new Dictionary<int, ITabViewModel<Recipe>>
            {
                [0] = viewmodelLocator.CreateViewModelInstance<RecipeTabViewModel>(),
                [1] = viewmodelLocator.CreateViewModelInstance<NutritionsTabViewModel>(),
                [2] = viewmodelLocator.CreateViewModelInstance<SimilarTabViewModel>()
            };

            // The first entry starts selected; the dictionary was just filled with three entries,
            // so it is not empty.
            TabViewModels.FirstOrDefault().Value.IsTabSelected = true;

            // Stays false until the continuation of the first fetch runs.
            IsDataLoaded = false;
        }

        public void TrackScreen()
        {
            _telemetryService.SendScreenView("Recipes details");
        }

        public void LoadRecipeData(string recipeId, string timerId = null)
        {
            _recipeId = recipeId;
            _timerId = timerId;
            RequestRecipe();
        }

        private void RequestRecipe(object obj = null)
        {
            // Cancels any fetch still in flight so only the latest request goes on to update the
            // tabs.
            var cancellationToken = CancelCancellationToken();

            LoadRecipeAsync(cancellationToken)
                .ContinueWith(task =>
                {
                    // Runs after the fetch ends, whether it succeeded or failed, unless this
                    // request was superseded before the continuation started.
                    IsDataLoaded = true;

                    foreach (var tabViewModel in TabViewModels)
                    {
                        // A tab keeps its Data when that already has the same id, so only a new or
                        // different recipe is pushed to it.
                        if (tabViewModel.Value?.Data == null || tabViewModel.Value?.Data.Id != Recipe.Id)
                        {
                            tabViewModel.Value.Data = Recipe;
                        }

                        if (tabViewModel.Value?.TabSelectedCommand == null)
                        {
                            // Tab selection reruns RequestRecipe for the stored id; the command
                            // argument is ignored, and the null check keeps the first command set.
                            tabViewModel.Value.TabSelectedCommand = new RelayCommand(RequestRecipe);
                        }
                    }

                    IsFavorite = Recipe?.IsFavorite ?? false;
                }, cancellationToken)
                .ConfigureAwait(false);
        }

        private async Task LoadRecipeAsync(CancellationToken token)
        {
            // Logged out, the country is the device country lowercased, e.g. "DE" becomes "de";
            // logged in, it is the two characters at index 3 of the session locale, e.g. "de-AT"
            // gives "AT", so that locale needs at least five characters.
            var locale = string.Empty;
            if (!GlobalAppContext.Instance.UserLoggedIn)
            {
                locale = GlobalAppContext.Instance.PlatformHelper.GetSystemCountry().ToLower();
            }
            else
            {
                locale = GlobalAppContext.Instance.SessionStore.Locale;
                locale = locale.Substring(3, 2);
            }
            var parameters = $"country={locale}";

            // The token lets a newer request cancel this fetch.
            var result = await _recipesService.GetAsync(_recipeId, parameters, token).ConfigureAwait(false);

            Recipe = result;
        }

        public void DoPrint(bool includeImages = true)
        {
            // StartedPrinting is true while HTML generation and printing run on a worker thread,
            // and a continuation sets it back to false.
            StartedPrinting = true;
            DoPrintAsync(includeImages)
                .ContinueWith((t, obj) =>
                {
                    StartedPrinting = false;

                }, TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        private async Task DoPrintAsync(bool includeImages)
        {
            await Task.Run(() =>
            {
                var htmlString = _templateService.GenerateHtml(Recipe, _pluralizer, includeImages);

                // Blank HTML from the template service skips printing.
                if (!string.IsNullOrWhiteSpace(htmlString))
                {
                    _printService.Print(htmlString, Recipe.Title);
                }
            });
        }

        /// <summary>
        /// Same flow as the list item: logged-out users get onboarding, the service call comes
        /// before the flip so a failure leaves the flag as it is, and the broadcast after the flip
        /// updates other view models. The call uses the stored id, not Recipe.Id.
        /// </summary>
        private async Task ToggleFavoriteAsync()
        {
            try
            {
                if (!GlobalAppContext.Instance.UserLoggedIn)
                {
                    GlobalAppContext.Instance.AppCallbackService.RequestOnboarding();
                    return;
                }
                if (IsFavorite)
                {
                    await _recipesService.DeleteFavoriteAsync(_recipeId);
                }
                else
                {
                    await _recipesService.AddFavoriteAsync(_recipeId);
                }

                IsFavorite = !IsFavorite;
                ViewModelObservable.Instance.ItemChanged(this);
            }
            catch (Exception ex)
            {
                LogService.Instance.Log(GetType().Name, ex.Message);
                LogService.Instance.Log(GetType().Name, ex.StackTrace);
            }
        }

        private ICommand _toggleFavoriteCommand;

        public ICommand ToggleFavoriteCommand => _toggleFavoriteCommand ?? (_toggleFavoriteCommand = new RelayCommand(ToggleFavorite));

        private void ToggleFavorite(object obj)
        {
            ToggleFavoriteAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public void OnCompleted()
        {
        }

        /// <inheritdoc />
        public void OnError(Exception error)
        {
        }

        /// <inheritdoc />
        public void OnNext(object obj)
        {
            if (this == obj) return;
            // Notifications are ignored until a recipe is loaded, because the match needs
            // Recipe.Id.
            if (Recipe == null) return;

            // Copies the flag from another detail view or from a list item with the same recipe
            // id.
            var otherViewModel = obj as RecipesDetailViewModel;
            if (otherViewModel != null)
            {
                if (otherViewModel.Recipe?.Id == Recipe.Id)
                {
                    IsFavorite = otherViewModel.IsFavorite;
                }
            }
            else
            {
                var otherListItemViewModel = obj as RecipeLightViewModel;
                if (otherListItemViewModel != null)
                {
                    if (otherListItemViewModel.RecipeData?.Id == Recipe.Id)
                    {
                        IsFavorite = otherListItemViewModel.IsFavorite;
                    }
                }
            }
        }

        public void StartCookmodeTimer(TimeSpan? time = null)
        {
            // Stopping first cancels any running timer and creates a fresh token, even when cook
            // mode is disabled and no new timer starts.
            var token = StopCookmodeTimer();

            if (!CookmodeEnabled)
            {
                LogService.Instance.Debug(GetType().Name, "Cooking mode is not enabled. Not starting timer.");
                return;
            }

            StartCookmodeTimerAsync(token, time).ContinueWith(task =>
            {
                // Reading Exception marks the exception of a faulted task as observed.
                var exception = task?.Exception;
            });
        }

        private async Task StartCookmodeTimerAsync(CancellationToken token, TimeSpan? time = null)
        {
            LogService.Instance.Debug(GetType().Name, string.Format("Start cooking mode timer for {0}", CookmodeTimerLength));

            // Set before the wait and cleared after it, whether the delay finishes, is cancelled
            // or fails.
            KeepDisplayAwake = true;

            var length = time ?? CookmodeTimerLength;

            try
            {
                // The cast to int caps the usable length at int.MaxValue milliseconds, about 24.8
                // days; the default hour is 3,600,000 milliseconds.
                await Task.Delay((int) length.TotalMilliseconds, token);
            }
            catch (TaskCanceledException)
            {
                // nothing to do here because the timer was canceled
            }
            catch (Exception e)
            {
                LogService.Instance.Debug(GetType().Name, e.Message);
                LogService.Instance.Debug(GetType().Name, e.StackTrace);

                if (Debugger.IsAttached)
                    Debugger.Break();
            }

            LogService.Instance.Debug(GetType().Name, "Cooking mode timer finished");

            KeepDisplayAwake = false;
        }

        public CancellationToken StopCookmodeTimer()
        {
            // Only an existing source is cancelled, and a new one is created on every call,
            // including the call from Dispose.
            if (true == _cookmodeCancellationTokenSource?.Token.CanBeCanceled)
            {
                _cookmodeCancellationTokenSource.Cancel();
            }
            _cookmodeCancellationTokenSource = new CancellationTokenSource();
            return _cookmodeCancellationTokenSource.Token;
        }

        private CancellationToken CancelCancellationToken()
        {
            // Cancels the previous fetch and its pending continuation before the new source is
            // created.
            _contentCancellationTokenSource?.Cancel();
            _contentCancellationTokenSource = null;

            _contentCancellationTokenSource = new CancellationTokenSource();
            return _contentCancellationTokenSource.Token;
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            _subscription?.Dispose();
            _subscription = null;

            // Tabs that implement IDisposable are disposed before the dictionary is cleared and
            // dropped.
            if (TabViewModels != null)
            {
                foreach (var tabViewModel in TabViewModels)
                {
                    (tabViewModel.Value as IDisposable)?.Dispose();
                }
            }

            TabViewModels?.Clear();
            TabViewModels = null;

            // Cancels a running cook mode timer, which then sets KeepDisplayAwake back to false.
            StopCookmodeTimer();

            // Cancels a pending fetch so that its continuation, if not yet started, does not run
            // against the cleared tabs.
            _contentCancellationTokenSource?.Cancel();
            _contentCancellationTokenSource = null;

            base.Dispose();
        }
    }
}
