/*
 * Loads slide show items from the recipes service and rolls through them on a five-second timer.
 * TriggerLoadContent starts LoadContentAsync in the background unless a load is running. The load
 * cancels the previous request and the roll timer, builds a new item collection, swaps it in and
 * restarts the timer. Failures go to OnLoadContentFailed, which raises the error event. The timer
 * callback advances SelectedItemIndex, and the commands let bound views set the index or pause and
 * resume rolling.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Core.Model.Util;
using Torrito.Core.Recipes.Services;
using Torrito.Core.ComponentModel;
using Torrito.Core.ObjectModel;
using System.Collections.ObjectModel;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Recipes.Enums;
using Torrito.Application.Base.Threading;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Recipes.ViewModels
{
    public class SlideShowViewModel : ViewModelBase
    {
        public static readonly TimeSpan AutoRollInterval = TimeSpan.FromSeconds(5);

        private readonly IRecipesService _recipesService;
        private CancellationTokenSource _contentLoadingCancellationTokenSource;

        private int _selectedItemIndex;

        private PclTimer _autoRollTimer;

        public ObservableCollection<SlideShowItemViewModel> _items;

        public ObservableCollection<SlideShowItemViewModel> Items
        {
            get { return _items; }
            private set
            {
                SetProperty(ref _items, value);

                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public int SelectedItemIndex
        {
            get { return _selectedItemIndex; }
            set { SetProperty(ref _selectedItemIndex, value); }
        }

        public bool IsVisible => Items?.Any() == true;
        
        public SlideShowViewModel(IRecipesService recipesService) : base()
        {
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            Items = new ObservableCollection<SlideShowItemViewModel>();
            _autoRollTimer = new PclTimer(OnAutoRollTimerFired, AutoRollInterval);
        }

        public void TriggerLoadContent()
        {
            // IsDataLoading guards against overlapping loads; a second call while one runs does
            // nothing.
            if (IsDataLoading) return;

            // The task is not awaited; the continuation runs only when the load faults, so
            // cancelled or successful loads end here.
            LoadContentAsync()
                .ContinueWith(OnLoadContentFailed, TaskContinuationOptions.OnlyOnFaulted)
                .ConfigureAwait(false);
        }

        private async Task LoadContentAsync()
        {
            // Set before anything awaits, so TriggerLoadContent calls that arrive mid-load return
            // early.
            IsDataLoading = true;

            var newItems = new ObservableCollection<SlideShowItemViewModel>();

            try
            {
                // Cancels any earlier request and creates the token source that both service calls
                // below use.
                CancelContentCancellationTokenSource();

                CancelAutoRoll();

                var slidesResult = await _recipesService.GetSlideshowAsync(ct: _contentLoadingCancellationTokenSource.Token).ConfigureAwait(false);

                if (slidesResult.Data != null && slidesResult.Data.Count > 0)
                {
                    foreach (var slide in slidesResult.Data)
                    {
                        var item = new SlideShowItemViewModel(slide);
                        
                        // Recipe slides need one extra service call each to learn whether the
                        // linked recipe's creator matches the CreatorType value tested below; a
                        // null recipe gives false.
                        if (item.NavigationType == SlideShowNavigationType.Recipe)
                        {
                            var recipe = await _recipesService.GetAsync(item.NavigationLink, ct: _contentLoadingCancellationTokenSource.Token).ConfigureAwait(false);
                            item.IsKitchenStory = recipe?.Creator == CreatorType.KitchenStories;
                        }

                        newItems.Add(item);
                    }
                }

                // The whole collection is replaced in one assignment, so views see a single
                // change, and the setter re-raises IsVisible.
                Items = newItems;

                IsDataLoaded = true;

                _autoRollTimer.Schedule();
            }
            finally
            {
                // Runs on success and failure alike, so a failed load never leaves later triggers
                // blocked.
                IsDataLoading = false;
            }
        }

        private void OnLoadContentFailed(Task task)
        {
            // Slides still shown from an earlier load keep IsDataLoaded true; only an empty list
            // resets it.
            if (Items.Count < 1)
            {
                IsDataLoaded = false;
            }

            OnErrorOccured(this, new ErrorEventArgs(string.Empty, task.Exception));
        }

        private ICommand<int> _selectedItemIndexChangedCommand;

        public ICommand<int> SelectedItemIndexChangedCommand =>
            _selectedItemIndexChangedCommand ?? (_selectedItemIndexChangedCommand = new RelayCommand<int>(UpdateSelectedItemIndex));

        private ICommand _cancelAutoRollCommand;

        public ICommand CancelAutoRollCommand =>
            _cancelAutoRollCommand ?? (_cancelAutoRollCommand = new RelayCommand(_ => CancelAutoRoll()));

        private void UpdateSelectedItemIndex(int parameter) => SelectedItemIndex = parameter;

        private void CancelAutoRoll() => _autoRollTimer?.Cancel();

        private ICommand _startAutoRollCommand;

        public ICommand StartAutoRollCommand =>
            _startAutoRollCommand ?? (_startAutoRollCommand = new RelayCommand(_ => StartAutoRoll()));

        private void StartAutoRoll() => _autoRollTimer?.Schedule();

        private void OnAutoRollTimerFired()
        {
            // With no items the timer is cancelled and not rescheduled, so rolling stops until
            // something calls Schedule again.
            if (Items?.Count == 0 || Items == null)
            {
                CancelAutoRoll();
                return;
            }

            _autoRollTimer?.Schedule();

            // Wraps to the first slide: with 4 items, index 3 becomes (3 + 1) % 4 = 0.
            SelectedItemIndex = (SelectedItemIndex + 1) % Items.Count;
        }

        private void CancelContentCancellationTokenSource()
        {
            _contentLoadingCancellationTokenSource?.Cancel();

            _contentLoadingCancellationTokenSource = null;
            _contentLoadingCancellationTokenSource = new CancellationTokenSource();
        }

        public override void Dispose()
        {
            CancelAutoRoll();

            // Nulling the timer makes later CancelAutoRoll and StartAutoRoll calls do nothing
            // through their null-conditional access.
            _autoRollTimer?.Dispose();
            _autoRollTimer = null;

            CancelContentCancellationTokenSource();

            base.Dispose();
        }
    }
}
