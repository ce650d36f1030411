/*
 * Runs a recipe filter screen: it loads tag groups, shows them as a flat list of group headers,
 * opens one group's filters beneath its header at a time, and tracks which tags the user has
 * toggled. LoadContentAsync fetches the groups sorted by SortOrder, and PrepareItems turns them
 * into header and content items and restores any saved or pending selection. Each toggle cancels
 * the previous pending count, waits a second, then asks the recipe service how many recipes match.
 * SelectedFilters stays local until ApplyChanges copies it into the filter holding service, and
 * ResetChanges clears both.
 */
namespace Torrito.Recipes.ViewModels
{
    using System;
    using System.Collections.Generic;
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
    using Torrito.Core.ComponentModel;
    using Torrito.Core.Exceptions;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.ObjectModel;
    using Torrito.Core.Recipes.Services;
    using Torrito.Logging;
    using Torrito.Recipes.Services;
    using Torrito.Recipes.ViewModels.Items.Filter;
    using Torrito.Telemetry;

    public class FilterOverviewViewModel : BaseContentLoadingViewModel<ObservableRangeCollection<PropertyChangedBase>>
    {
        /// <summary>
        /// Tag groups are requested only as page 1 of this size, so at most this many groups are
        /// asked for.
        /// </summary>
        public const int PageSize = 100;

        private string _resultCount;
        private bool _isFiltering;
        private List<FilterHeaderViewModel> _filterHeaders;
        private List<FilterContentViewModel> _filterContent;

        /// <summary>
        /// Replaced by a fresh source on every toggle, reset and load that refreshes the count,
        /// after the old one is cancelled, so only the latest request can set ResultCount.
        /// </summary>
        private CancellationTokenSource _filterCancellationTokenSource;

        /// <summary>
        /// Tag ids passed in before the filter items exist are kept here until PrepareItems applies
        /// them, then cleared.
        /// </summary>
        private IList<string> _ids;
        /// <summary>
        /// Becomes true once any group has been selected; from then on, newly built headers start
        /// collapsed.
        /// </summary>
        private bool _rotated;

        public string ApplyButtonText => "APP__RECIPES_BUTTON_APPLY__INFO".Localize();

        public string ResetButtonText => "APP__RECIPES_FILTER_RESET__INFO".Localize();

        /// <summary>
        /// Used as a format string that receives the perfect-match count.
        /// </summary>
        private string LocalizedResultCount => "APP__RECIPES_FILTER_NUMBER_OF_RESULTS__INFO".Localize();

        public string ResultCount
        {
            get => _resultCount;
            set => SetProperty(ref _resultCount, value);
        }

        public bool IsFiltering
        {
            get => _isFiltering;
            set => SetProperty(ref _isFiltering, value);
        }

        /// <summary>
        /// False both when the list is null and when it is empty.
        /// </summary>
        public bool HasSelectedFilters => SelectedFilters?.Any() == true;

        public bool HasChanges => _filterHoldingService?.HasChanges == true;

        public List<BaseTag> SelectedFilters { get; private set; }

        public string SelectedFilterGroup { get; private set; }

        public List<FilterHeaderViewModel> FilterHeaders => _filterHeaders;

        public List<FilterContentViewModel> FilterContent => _filterContent;

        public IReadOnlyList<TagGroup> FilterGroups { get; private set; }

        public ICommand ApplyChangesCommand => _applyChangesCommand ??= new RelayCommand(ApplyChanges);

        /// <summary>
        /// The service gets its own list instance, so later toggles, which change SelectedFilters
        /// in place, don't alter the list it was given.
        /// </summary>
        protected virtual void ApplyChanges(object obj)
        {
            _filterHoldingService.SetTags(new List<BaseTag>(SelectedFilters));
        }

        private RelayCommand _applyChangesCommand;

        public ICommand ResetChangesCommand => _resetChangesCommand ??= new RelayCommand(ResetChanges);

        /// <summary>
        /// Cancels any pending count first so a delayed search cannot write a result after the
        /// reset, then unchecks every filter item to match the emptied selection.
        /// </summary>
        protected virtual void ResetChanges(object obj)
        {
            _filterCancellationTokenSource = CancelFiltering();

            _filterHoldingService.ResetTags();

            SelectedFilters.Clear();

            IsFiltering = false;
            ResultCount = string.Empty;
            OnPropertyChanged(nameof(HasSelectedFilters));

            SetSelectedFiltersActive();
        }

        private RelayCommand _resetChangesCommand;

        public ICommand FilterExpandCommand => _filterHeaderExpandCommand ??= new RelayCommand(OnHandleFilterExpandCommand);

        /// <summary>
        /// The parameter is the group id; it must not be null, because ToString is called on it
        /// directly.
        /// </summary>
        private void OnHandleFilterExpandCommand(object obj)
        {
            var id = obj.ToString();

            if (!string.IsNullOrWhiteSpace(id))
            {
                UpdateFilterContentVisibility(id);
            }
        }

        private RelayCommand _filterHeaderExpandCommand;

        public ICommand<FilterViewModel> ToggleFilterCommand => _toggleFilterCommand ??= new RelayCommand<FilterViewModel>(OnToggleFilterCommand);

        /// <summary>
        /// Acts as a debounce: each toggle cancels the delayed count of the previous one.
        /// </summary>
        private void OnToggleFilterCommand(FilterViewModel filterTag)
        {
            _filterCancellationTokenSource = CancelFiltering();

            ToggleFilterAsyncWithDelay(filterTag, _filterCancellationTokenSource.Token).FireAndForget();
        }

        private RelayCommand<FilterViewModel> _toggleFilterCommand;
        private readonly IRecipesService _recipesService;
        private readonly IFilterHoldingService _filterHoldingService;
        private readonly ITelemetryService _telemetryService;

        public FilterOverviewViewModel(IRecipesService recipesService,
                                       IFilterHoldingService filterHoldingService,
                                       ITelemetryService telemetryService)
        {
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _filterHoldingService = filterHoldingService ?? throw new ArgumentNullException(nameof(filterHoldingService));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));

            ModuleTitle = "APP__RECIPES_FILTER_TITLE__INFO".Localize();
            SelectedFilters = new List<BaseTag>();
            // Empty so that no header matches until a group is expanded.
            SelectedFilterGroup = "";
        }

        public void TrackScreen()
        {
            _telemetryService.SendScreenView("Recipes filter");
        }

        protected override IContentLoader<ObservableRangeCollection<PropertyChangedBase>> CreateContentLoader()
        {
            return new EnumerableContentLoader<PropertyChangedBase>(LoadContentAsync);
        }

        /// <summary>
        /// Returns null when the service gives no response. If a selection was restored, the count
        /// is refreshed right away, without the one-second delay used for toggles.
        /// </summary>
        private async Task<IEnumerable<PropertyChangedBase>> LoadContentAsync()
        {
            var cancellationToken = Cancel();

            var apiResponse = await _recipesService
                .GetTagGroupsAsync(new Pagination(1, PageSize), cancellationToken)
                .ConfigureAwait(false);

            if (apiResponse == null)
            {
                return null;
            }

            FilterGroups = apiResponse.Data.OrderBy(item => item.SortOrder).ToList();

            var items = PrepareItems();

            if (HasSelectedFilters)
            {
                _filterCancellationTokenSource = CancelFiltering();
                await GetAndSetResultCount(_filterCancellationTokenSource.Token).ConfigureAwait(false);
            }

            return items;
        }

        /// <summary>
        /// Builds the flat list shown on screen: each group adds its header, followed by its
        /// content only when expanded. For example, groups A (expanded, 3 tags), B (0 tags) and C
        /// (collapsed, 2 tags) give [header A, content A, header C]. Tags saved in the service
        /// replace SelectedFilters only when there is at least one.
        /// </summary>
        private List<PropertyChangedBase> PrepareItems()
        {
            var resultList = new List<PropertyChangedBase>();

            if (FilterGroups == null)
            {
                return null;
            }

            var savedTags = _filterHoldingService.GetTags();

            if (savedTags?.Any() == true)
            {
                SelectedFilters = new List<BaseTag>(savedTags);
            }

            _filterHeaders = new List<FilterHeaderViewModel>();
            _filterContent = new List<FilterContentViewModel>();

            foreach (var tagGroup in FilterGroups)
            {
                var filterHeaderViewModel = new FilterHeaderViewModel(tagGroup)
                {
                    ExpandCommand = FilterExpandCommand,
                };

                // Keeps the header's own expanded state only while no group has been selected yet;
                // because SetSelectedFilterGroup sets _rotated, only the first expanded group with
                // content stays open, and later rebuilds start fully collapsed.
                filterHeaderViewModel.IsExpanded &= !_rotated;

                var content = new FilterContentViewModel(tagGroup, filterHeaderViewModel.Id, ToggleFilterCommand);
                var hasContent = content.Filters.Any();

                if (hasContent)
                {
                    resultList.Add(filterHeaderViewModel);

                    _filterHeaders.Add(filterHeaderViewModel);
                    _filterContent.Add(content);

                    if (filterHeaderViewModel.IsExpanded)
                    {
                        SetSelectedFilterGroup(filterHeaderViewModel.Id);
                        resultList.Add(content);
                    }
                }
                else
                {
                    // Groups with no filters are left out of the headers, the content and the
                    // shown list.
                    LogService.Instance.Log(GetType().Name, $"tagGroup with id {filterHeaderViewModel.TagGroup.Id} has no content. This tagGroup will not be added.");
                }
            }

            // Pending ids take priority over the current selection; otherwise the check marks are
            // synced to SelectedFilters.
            if (_ids != null)
            {
                SetSelectedFilters(_ids);
            }
            else
            {
                SetSelectedFiltersActive();
            }

            return resultList;
        }

        /// <summary>
        /// Tapping the group that is already open does nothing. Otherwise the open group is closed
        /// first, so at most one content item sits in the list. The id must match a loaded header,
        /// because selectedHeader is dereferenced without a check.
        /// </summary>
        private void UpdateFilterContentVisibility(string id)
        {
            if (id == SelectedFilterGroup && _filterHeaders.Any(f => f.Id.Equals(id) && f.IsExpanded))
            {
                return;
            }

            CloseCurrentFilterGroup();

            var selectedHeader = _filterHeaders.FirstOrDefault(f => f.Id.Equals(id));
            var selectedContent = _filterContent.FirstOrDefault(f => f.Id.Equals(id));

            if (selectedHeader.IsExpanded)
            {
                Content.Remove(selectedContent);
            }
            else if (!selectedHeader.IsExpanded)
            {
                // Inserts the content directly below its header; for example, a header at index 4
                // gets its content at index 5.
                Content.Insert(Content.IndexOf(selectedHeader) + 1, selectedContent);
                SetSelectedFilterGroup(selectedHeader.Id);
            }

            selectedHeader.IsExpanded = !selectedHeader.IsExpanded;
        }

        /// <summary>
        /// SelectedFilterGroup is left unchanged here; callers that open another group set it
        /// afterwards.
        /// </summary>
        private void CloseCurrentFilterGroup()
        {
            var currentSelectedHeader = _filterHeaders.FirstOrDefault(f => f.Id.Equals(SelectedFilterGroup));
            var currentSelectedContent = _filterContent.FirstOrDefault(f => f.Id.Equals(SelectedFilterGroup));

            if (currentSelectedContent != null && Content.Contains(currentSelectedContent))
            {
                Content.Remove(currentSelectedContent);
            }
            if (currentSelectedHeader != null)
            {
                currentSelectedHeader.IsExpanded = false;
            }
        }

        /// <summary>
        /// The caller must store the returned source. Dispose discards it and only uses the cancel
        /// step.
        /// </summary>
        private CancellationTokenSource CancelFiltering()
        {
            if (_filterCancellationTokenSource?.Token.CanBeCanceled == true)
            {
                _filterCancellationTokenSource.Cancel();
            }
            return new CancellationTokenSource();
        }

        /// <summary>
        /// Matches by Id, so a different tag instance with the same Id removes the selected one
        /// rather than being added twice.
        /// </summary>
        private void AddOrRemoveTag(BaseTag tag)
        {
            var index = SelectedFilters.FindIndex(item => item.Id == tag.Id);

            if (index >= 0)
            {
                SelectedFilters.RemoveAt(index);
            }
            else
            {
                SelectedFilters.Add(tag);
            }

            OnPropertyChanged(nameof(SelectedFilters));
            OnPropertyChanged(nameof(HasSelectedFilters));
        }

        /// <summary>
        /// The selection and the item's check mark are flipped together. If nothing remains
        /// selected, the count is cleared at once and no search is made.
        /// </summary>
        private async Task ToggleFilterAsyncWithDelay(FilterViewModel filterTag, CancellationToken token = default)
        {
            IsFiltering = true;
            var aborted = false;
            lock (SelectedFilters)
            {
                AddOrRemoveTag(filterTag.Tag);
                filterTag.IsChecked = !filterTag.IsChecked;

                if (!SelectedFilters.Any())
                {
                    ResultCount = string.Empty;
                    IsFiltering = false;

                    return;
                }
            }

            try
            {
                // With toggles at 0 ms, 400 ms and 900 ms, the first two delays are cancelled and
                // only the third completes, at about 1900 ms, giving one search.
                await Task.Delay(1000, token).ConfigureAwait(false);
                await GetAndSetResultCount(token).ConfigureAwait(false);
            }
            catch (TaskCanceledException)
            {
                // IsFiltering stays true here, because the newer toggle that cancelled this one
                // now owns that flag and will clear it.
                aborted = true;
            }
            catch (NetworkCommunicationException exception)
            {
                // Network failures are shown to the user when the notification command accepts the
                // message. Any other failure is only logged.
                if (ShortUserNotificationCommand?.CanExecute(exception.LocalizedMessage) == true)
                {
                    ShortUserNotificationCommand.Execute(exception.LocalizedMessage);
                }
            }
            catch (Exception exception)
            {
                LogService.Instance.Log(nameof(FilterOverviewViewModel), exception.Message);
                LogService.Instance.Log(nameof(FilterOverviewViewModel), exception.StackTrace);
            }

            if (!aborted)
            {
                IsFiltering = false;
            }
        }

        /// <summary>
        /// A page size of 1 is enough because only the PerfectMatches total is read, and a null
        /// result shows as 0. The search combines the service's current search term with the
        /// selected tags.
        /// </summary>
        private async Task GetAndSetResultCount(CancellationToken token = default)
        {
            if (token.IsCancellationRequested || SelectedFilters?.Any() != true)
            {
                return;
            }

            var pagination = new Pagination(1, 1);
            var searchTerm = _filterHoldingService.SearchTerm;

            var result = await _recipesService
                .SearchAsync(searchTerm, SelectedFilters.ToArray(), pagination, token)
                .ConfigureAwait(false);
            ResultCount = string.Format(LocalizedResultCount, result?.PerfectMatches ?? 0);
        }

        /// <summary>
        /// Returns the selected tags in the group's own order. The group id must exist in the
        /// loaded FilterGroups, since Find returns null otherwise and Tags is then dereferenced.
        /// </summary>
        public List<BaseTag> GetSelectedFiltersForGroup(string groupId)
        {
            return new List<TagGroup>(FilterGroups)
                .Find(group => group.Id == groupId).Tags
                .FindAll(tag => SelectedFilters.Select(t => t.Id).Contains(tag.Id))
                .ToList();
        }

        /// <summary>
        /// Requires _filterContent to be built. Every filter item is set to match the selection, so
        /// items that are no longer selected are unchecked as well.
        /// </summary>
        private void SetSelectedFiltersActive()
        {
            foreach (var content in _filterContent)
            {
                foreach (var filter in content.Filters)
                {
                    filter.IsChecked = SelectedFilters.Exists(item => item.Id == filter.Tag.Id);
                }
            }
            OnPropertyChanged(nameof(HasSelectedFilters));
        }

        /// <summary>
        /// Before the items exist, the ids are only stored for PrepareItems. Afterwards they are
        /// resolved against the loaded filter items, and ids that match none are dropped.
        /// </summary>
        private void SetSelectedFilters(IList<string> ids)
        {
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }

            if (_filterContent == null)
            {
                _ids = ids;
                return;
            }

            var selectedFilterTags = _filterContent
                .SelectMany(item => item.Filters)
                .Where(item => ids.Contains(item.Tag.Id))
                .Select(item => item.Tag);

            SelectedFilters = selectedFilterTags.ToList<BaseTag>();

            _ids = null;

            SetSelectedFiltersActive();
        }

        /// <summary>
        /// Also sets _rotated, so the next content build starts with every header collapsed.
        /// </summary>
        public void SetSelectedFilterGroup(string selectedHeaderId)
        {
            if (selectedHeaderId == null)
            {
                throw new ArgumentNullException(nameof(selectedHeaderId));
            }

            SelectedFilterGroup = selectedHeaderId;
            _rotated = true;
        }

        /// <summary>
        /// The filters are applied first and may be deferred until content loads. The result count
        /// string is shown exactly as given, not recomputed.
        /// </summary>
        public void SetSelectedGroupAfterRotation(IList<string> selectedFilterIds, string selectedHeaderId, string resultCount)
        {
            SetSelectedFilters(selectedFilterIds);
            SetSelectedFilterGroup(selectedHeaderId);
            ResultCount = resultCount;
        }

        /// <summary>
        /// Cancels any delayed count still waiting, so it cannot update properties after disposal.
        /// </summary>
        public override void Dispose()
        {
            CancelFiltering();

            base.Dispose();
        }
    }
}
