/*
 * Drives a recipe search screen that combines a free-text term with filter tags held by the filter
 * holding service, loading results page by page through the paged-loading base class. Typing goes
 * through RequestSearchCommand, which debounces the input and then resets and reloads the paged
 * loader. Each page load runs LoadPageAsync, which queries recipes and, for a text term, videos,
 * and builds a mixed list of headline, filter, error, video and recipe items. Tag removal and
 * filter resets change the filter service and then call TriggerReload, which clears the list
 * before reloading. After each load the term is written back to the filter service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base.Extensions;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.CloudConnection.REST.Exceptions;
using Torrito.Core.ObjectModel;
using Torrito.Core.Recipes.Dto;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Telemetry;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Recipes.ViewModels.Items.Filter;
using Torrito.Recipes.ViewModels.Items.Recipes;
using Torrito.Core.Model.Model.RecipesModels;
using MatchType = Torrito.Core.Model.Model.RecipesModels.MatchType;
using Torrito.Recipes.Enums;
using Torrito.Recipes.Services;

namespace Torrito.Recipes.ViewModels
{
    /// <summary>
    /// This ViewModel is used to show a number of recipes.
    /// It uses paging to load the content.
    /// </summary>
    public class RecipesSearchViewModel
        : BaseLoadingIndicatingPagedContentLoadingViewModel
    {
        private readonly IRecipesService _recipesService;
        private readonly IPluralizer _pluralizer;
        private readonly IFilterHoldingService _filterHoldingService;
        private readonly ITelemetryService _telemetryService;

        /// <summary>
        /// Read from the filter service on every access, so IsFiltered and each page load see the
        /// current tags; a null result is treated everywhere as no tags.
        /// </summary>
        private BaseTag[] _tags
        {
            get { return _filterHoldingService?.GetTags(); }
        }

        // text resources
        public string ResetButtonText => "APP__RECIPES_FILTER_RESET__INFO".Localize();

        public string NoRecipeFoundHeadline => "APP__RECIPE_NO_RESULT_TITEL__INFO".Localize();

        public string NoRecipeFoundDescription => "APP__RECIPE_NO_RESULT_TEXT__INFO".Localize();

        public string NoSearchHeadline => "APP__RECIPE_SEARCH_TITEL__INFO".Localize();

        public string NoSearchDescription => "APP__RECIPE_SEARCH_INFORMATION__INFO".Localize();

        public string SearchPlaceholder => "APP__RECIPES_SEARCH_TITLE__INFO".Localize();

        public string NoSearchTitle => "APP__RECIPE_SEARCH_TITEL__INFO".Localize();
        public string NoSearchText => "APP__RECIPE_SEARCH_INFORMATION__INFO".Localize();

        public string UseFilterText => "APP__RECIPE_FILTER_BUTTON__INFO".Localize();

        /// <summary>
        /// Formats the backing field directly, so it shows whatever count the last page load
        /// stored.
        /// </summary>
        public string LocalizedResultCount 
            => string.Format("APP__RECIPES_FILTER_NUMBER_OF_RESULTS__INFO".Localize(), _searchResultsCounts);

        private int _searchResultsCounts;
        public int SearchResultsCount
        {
            get { return _searchResultsCounts; }

            set { SetProperty(ref _searchResultsCounts, value); }
        }

        public bool IsFiltered
        {
            get { return _tags?.Any() == true; }
        }

        /// <summary>
        /// True only when the filter service reports pending changes; HandleChanges reloads only in
        /// that case.
        /// </summary>
        public bool HasChanges 
            => _filterHoldingService?.HasChanges == true;

        private string _searchterm;
        public string Searchterm
        {
            get { return _searchterm; }
            set { SetProperty(ref _searchterm, value); }
        }

        public string NoRecipesFoundMessage { get; }

        protected override bool ProvidesFallbackContent
            => false;

        /// <summary>
        /// Passed to the base constructor as the page size.
        /// </summary>
        private const int PageSize = 50;

        /// <summary>
        /// Debounce delay between the last keystroke and the actual search.
        /// </summary>
        private const int SearchTimeoutMilliseconds = 500;

        /// <summary>
        /// Set to true when a debounced search starts and cleared when it ends, unless a newer
        /// search replaced it.
        /// </summary>
        public bool IsSearching
        {
            get;
            private set;
        }

        private ICommand _resetFilterCommand;

        public ICommand ResetFilterCommand
        {
            // Created on first access and cached, so bindings always get the same command
            // instance; the other commands follow the same pattern.
            get { return _resetFilterCommand ?? (_resetFilterCommand = new RelayCommand(OnResetFilterCommand)); }
        }

        private ICommand _resetChangesCommand;
        public ICommand ResetChangesCommand
        {
            get { return _resetChangesCommand ?? (_resetChangesCommand = new RelayCommand(OnResetChangesCommand)); }
        }

        private ICommand _resetFilterServiceCommand;
        public ICommand ResetFilterServiceCommand
        {
            get { return _resetFilterServiceCommand ?? (_resetFilterServiceCommand = new RelayCommand(OnResetFilterServiceCommand)); }
        }

        private ICommand<string> _requestSearchCommand;
        public ICommand<string> RequestSearchCommand
        {
            get { return _requestSearchCommand ?? (_requestSearchCommand = new RelayCommand<string>(StartSearch)); }
        }

        /// <summary>
        /// Token returned by the base Cancel() at the last page load; StartSearch links each
        /// debounce delay to it.
        /// </summary>
        private CancellationToken _searchCancellationToken;

        /// <summary>
        /// Source for the pending debounce delay; replaced on every call to StartSearch.
        /// </summary>
        private CancellationTokenSource _searchDelayCancellationSource;

        private RelayCommand<FilterViewModel> _removeFilterCommand;
        public ICommand<FilterViewModel> RemoveFilterCommand
        {
            get
            {
                return _removeFilterCommand ??
                    (_removeFilterCommand = new RelayCommand<FilterViewModel>(OnRemoveFilterCommand));
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for any missing dependency, so the service fields are never
        /// null afterwards.
        /// </summary>
        public RecipesSearchViewModel(IRecipesService recipesService, IPluralizer pluralizer,
            IFilterHoldingService filterHoldingService, ITelemetryService telemetryService)
            : base(PageSize)
        {
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
            _filterHoldingService = filterHoldingService ?? throw new ArgumentNullException(nameof(filterHoldingService));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            
            NoRecipesFoundMessage = "APP__RECIPES_NO_RESULTS__INFO".Localize();
            ModuleTitle = "APP__SUCHE".Localize();
        }

        protected override async Task<PagedContentLoadResult<INotifyPropertyChanged>> LoadPageAsync(Pagination page)
        {
            var content = new List<INotifyPropertyChanged>();
            
            // Searches only with a non-blank term or at least one tag; otherwise returns no items
            // and no further pages.
            if (!string.IsNullOrWhiteSpace(Searchterm) || _tags?.Any() == true)
            {
                // The token from the base Cancel() is used for both the recipe and the video
                // request of this page.
                _searchCancellationToken = Cancel();

                var regularResult = await _recipesService.SearchAsync(Searchterm, _tags, page, _searchCancellationToken)
                    .ConfigureAwait(false);

                ApiResponse<BaseVideo> videos = null;

                // Videos are only requested for a text term, never for tags alone.
                if (!string.IsNullOrWhiteSpace(Searchterm))
                {
                    videos = await _recipesService.GetVideosAsync(Searchterm, null, null, _searchCancellationToken)
                        .ConfigureAwait(false);
                }

                // Wraps every returned recipe; perfect and partial matches are separated below.
                var recipeLightViewModels = regularResult.Data.Select(d =>
                        new RecipeLightViewModel(d.Result, _pluralizer, _recipesService, null, d.MatchType))
                    .ToList();

                // Filter bar, error, video block and headlines are added only on the first page,
                // so later pages append recipes alone.
                if (page.IsMinimum)
                {
                    if (_tags?.Any() == true)
                    {
                        var filterContentViewModel = new FilterContentViewModel(_tags, RemoveFilterCommand);

                        content.Add(filterContentViewModel);
                    }
                    
                    // PerfectMatches is nullable, and a null count compares false, so the error
                    // item appears only when tags are set and the perfect count is known to be
                    // zero.
                    if (_tags?.Any() == true &&
                        regularResult.PerfectMatches < 1)
                    {
                        // No recipes found at all
                        content.Add(new FilterErrorViewModel(NoRecipeFoundHeadline, NoRecipeFoundDescription));
                    }

                    var videoList = videos?.Data?.ToList();
                    
                    // Videos are shown only when there is at least one perfect recipe match.
                    if (videoList?.Any() == true && regularResult.PerfectMatches >= 1)
                    {
                        content.Add(new HeadlineViewModel(string.Format("APP__RECIPE_RESULT_TITEL__INFO".Localize(), videoList.Count), RecipeHeadlineType.SearchVideoResults));
                        content.Add(new VideoListViewModel(videoList));
                    }
                }

                bool foundAny = regularResult.PerfectMatches > 0;
                bool foundSome = regularResult.PartialMatches > 0;

                // Perfect matches win when there are any; this total decides hasMore. If both
                // counts are null it stays null.
                int? totalCount = foundAny ? regularResult.PerfectMatches : regularResult.PartialMatches;

                if (foundAny)
                {
                    // Keeps only perfect matches on this page; partial matches are dropped while
                    // any perfect match exists.
                    var perfectMatches = recipeLightViewModels.OfType<RecipeLightViewModel>().Where(item => item.MatchType == MatchType.Perfect).ToList();

                    if (page.IsMinimum)
                    {
                        content.Add(new HeadlineViewModel(
                            string.Format("APP__RECIPES_FILTER_RESULTS_FITTING_TO_ALL__INFO".Localize(),
                                regularResult.PerfectMatches), RecipeHeadlineType.SearchResults));
                    }
                    SearchResultsCount = regularResult.PerfectMatches.Value;
                    content.AddRange(perfectMatches);
                }
                else if (foundSome)
                {
                    // Reached only when there are no perfect matches, so partial matches are shown
                    // instead.
                    var partialMatches = recipeLightViewModels.OfType<RecipeLightViewModel>().Where(item => item.MatchType == MatchType.Partial).ToList();

                    if (page.IsMinimum)
                    {
                        content.Add(new HeadlineViewModel(
                            string.Format("APP__RECIPES_FILTER_RESULTS_FITTING_TO_SOME__INFO".Localize(),
                                regularResult.PartialMatches),
                            RecipeHeadlineType.SomeFittingSearchResults));
                    }
                    content.AddRange(partialMatches);

                    if (!foundAny)
                    {
                        SearchResultsCount = regularResult.PartialMatches.Value;
                    }
                }
                else
                {
                    SearchResultsCount = 0;
                }

                // Stores the term that was searched in the filter service.
                _filterHoldingService.SearchTerm = Searchterm;

                // Compares recipe items already shown plus this page's against the total. Example:
                // total 120 with pages of 50 gives 50 < 120 and then 100 < 120, so more pages
                // load, and then 120 < 120, which stops paging. A null total makes the comparison
                // false.
                var hasMore = Content.Count(item => item is RecipeLightViewModel) +
                    content.Count(item => item is RecipeLightViewModel) < totalCount;

                return new PagedContentLoadResult<INotifyPropertyChanged>(content, hasMore);
            }

            return new PagedContentLoadResult<INotifyPropertyChanged>(null, false);
        }

        public void TrackScreen()
        {
            _telemetryService.SendScreenView("Recipes search");
        }
        
        /// <summary>
        /// If the last tag is removed, ResetTags is also called on the service before the reload.
        /// </summary>
        private void OnRemoveFilterCommand(FilterViewModel obj)
        {
            // removing the filter
            _filterHoldingService.RemoveTag(obj.Tag);

            if (_tags?.Any() != true)
            {
                _filterHoldingService.ResetTags();
            }

            TriggerReload();
        }

        private void StartSearch(string term)
        {
            // Cancels the pending delay, so only the last of several quick keystrokes reaches the
            // search.
            _searchDelayCancellationSource?.Cancel();
            // Linked to the last load's token, so cancelling that token also ends this delay.
            _searchDelayCancellationSource = CancellationTokenSource.CreateLinkedTokenSource(_searchCancellationToken);
            RequestSearchAsync(term, _searchDelayCancellationSource.Token).FireAndForget();
        }

        /// <summary>
        /// Debounces typing: waits SearchTimeoutMilliseconds, then clears the list and reloads. A
        /// delay cancelled by a newer search keeps IsSearching set, because that search is still
        /// running; one cancelled by a page load (which searches the term set here) clears it.
        /// </summary>
        private async Task RequestSearchAsync(string term, CancellationToken token)
        {
            IsSearching = true;

            bool aborted = false;

            try
            {
                // Set before the delay, so any page load during the wait already uses the new
                // term.
                Searchterm = term;

                await Task.Delay(SearchTimeoutMilliseconds, token)
                    .ConfigureAwait(false);

                if (token.IsCancellationRequested)
                {
                    return;
                }

                // Clears the current list before deciding whether to search again.
                await PagedContentLoader.ResetAsync()
                    .ConfigureAwait(false);

                // A blank term without tags leaves the list empty and only stores the term, so no
                // request is sent.
                if (string.IsNullOrWhiteSpace(term) && !IsFiltered)
                {
                    _filterHoldingService.SearchTerm = term;
                    return;
                }

                await PagedContentLoader.ReloadAsync()
                    .ConfigureAwait(false);

            }
            catch (TaskCanceledException)
            {
                // A different current source means a newer StartSearch replaced this one, so
                // IsSearching is left set for that search.
                aborted = token != _searchDelayCancellationSource.Token;
            }
            catch (NetworkCommunicationException e)
            {
                // Network failures are shown to the user as a short notification when the command
                // accepts the message.
                if (ShortUserNotificationCommand?.CanExecute(e.LocalizedMessage) == true)
                {
                    ShortUserNotificationCommand.Execute(e.LocalizedMessage);
                }
            }
            catch (Exception)
            {
                // Any other exception is swallowed; with a debugger attached, execution breaks
                // here.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            if (!aborted)
            {
                IsSearching = false;
            }
        }
        
        /// <summary>
        /// Reloads only when the filter service reports changes, so nothing is reloaded when the
        /// filters are unchanged.
        /// </summary>
        public void HandleChanges()
        {
            if (HasChanges)
            {
                TriggerReload();
            }
        } 

        public override void TriggerReload()
        {
            // here we need to clear out only the recips and re-fill it
            TriggerReloadAsync().FireAndForget();
        }

        /// <summary>
        /// Resets the paged loader first, so the existing items are cleared before the base reload
        /// refills the list.
        /// </summary>
        private async Task TriggerReloadAsync()
        {
            // this has to happen for clearing out the current list
            await PagedContentLoader.ResetAsync().ConfigureAwait(false);

            base.TriggerReload();
        }

        /// <summary>
        /// Clears all tags and reloads, so the list falls back to the term alone or to the empty
        /// state.
        /// </summary>
        private void OnResetFilterCommand(object obj)
        {
            _filterHoldingService.ResetTags();
            TriggerReload();
        }

        /// <summary>
        /// Discards pending filter changes in the service without reloading the list.
        /// </summary>
        private void OnResetChangesCommand(object obj)
        {
            _filterHoldingService.ResetChanges();
        }

        /// <summary>
        /// Resets the whole filter service without reloading the list.
        /// </summary>
        private void OnResetFilterServiceCommand(object obj)
        {
            _filterHoldingService.Reset();
        }
    }
}
