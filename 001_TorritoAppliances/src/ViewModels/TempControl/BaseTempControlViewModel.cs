/*
 * Loads temperature-control items through the abstract LoadItems and lays them out as numbered
 * sections for a list view. Section 0 holds a single info-text header item, and section 1 holds
 * either the loaded items or a filtered subset of them. TriggerReload clears the lists, starts the
 * load and sets the loading, loaded, empty and action-button flags in a continuation that may run
 * on another thread. StartSearch rebuilds section 1 from the unfiltered list by matching dish
 * names. _itemsLock guards the section dictionary between that continuation and the callers of
 * GetItemAt, StartSearch and ClearLists.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.ComponentModel;
using Torrito.Core.ObjectModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torrito.Appliances.ViewModels.TempControl
{
    public abstract class BaseTempControlViewModel : ViewModelBase
    {
        private bool _isActionButtonVisible;
        private bool _isListEmpty;
        /// <summary>
        /// After a load this is the same list instance as section 1, so clearing or removing from
        /// it also changes section 1 until a search replaces that section with a filtered copy.
        /// </summary>
        private IList<PropertyChangedBase> _unfilteredTempControlItems;
        private readonly object _itemsLock = new object();
        private ICommand<string> _requestSearchCommand;
        private string _searchTerm;
        /// <summary>
        /// Read only when a load returns no items; every other outcome hides the action button.
        /// </summary>
        protected abstract bool CanShowActionButton { get; }
        /// <summary>
        /// A null or empty result leads to the empty state, and a faulted task leaves IsDataLoaded
        /// false.
        /// </summary>
        protected abstract Task<List<PropertyChangedBase>> LoadItems(bool isTimerEnabled);

        public virtual string TempControlInfoText => "APP__TEMPCONTROL_INFOTEXT__INFO".Localize();
        public virtual string TempControlCustomText => "APP__TEMPCONTROL_INFOTEXT_CUSTOM__INFO".Localize();
        public string Placeholder => "APP__TEMPCONTROL_SEARCH".Localize();

        public string EmptyListInfoText => "APP__TEMPCONTROL_CUSTOM_TEASER".Localize();

        public bool IsActionButtonVisible
        {
            get => _isActionButtonVisible;
            set => SetProperty(ref _isActionButtonVisible, value, nameof(IsActionButtonVisible));
        }

        public bool IsListEmpty
        {
            get => _isListEmpty;
            set => SetProperty(ref _isListEmpty, value, nameof(IsListEmpty));
        }

        /// <summary>
        /// Key 0 is the header section and key 1 is the item section; both keys are removed when a
        /// load returns nothing.
        /// </summary>
        public IDictionary<int, IList<PropertyChangedBase>> TempControlItems { get; set; }

        public ICommand<string> RequestSearchCommand =>
            _requestSearchCommand ?? (_requestSearchCommand = new RelayCommand<string>(StartSearch, null));

        public BaseTempControlViewModel() : base(GlobalAppContext.Instance.MainThreadDispatcher)
        {
            TempControlItems = new Dictionary<int, IList<PropertyChangedBase>>();
        }

        private void ClearLists()
        {
             // Section 1 is replaced only if it already exists, so no key is added before the
             // first successful load, and the section 0 header stays in place.
             lock (_itemsLock)
             {
             _unfilteredTempControlItems?.Clear();
             if (TempControlItems?.ContainsKey(1) == true)
             {
                TempControlItems[1] = new List<PropertyChangedBase>();
             }
             }
        }

        /// <summary>
        /// Returns before loading finishes, so callers must watch IsDataLoading and IsDataLoaded
        /// rather than read the sections right away.
        /// </summary>
        public void TriggerReload(bool isTimerEnabled)
        {
            // recommendations contain an info header
            ClearLists();
            IsDataLoading = true;
            IsDataLoaded = false;

            LoadItems(isTimerEnabled).ContinueWith((task) =>
            {
                IsActionButtonVisible = false;

                // A faulted task is checked first because reading task.Result on it would throw
                // inside the continuation.
                if (task.Exception != null)
                {
                    IsDataLoaded = false;
                } else if (task.Result?.Any() == true)
                {
                    // For the recommendations subclass with its 30 items, section 0 ends up with 1
                    // header item and section 1 with all 30 items.
                    lock (_itemsLock)
                    {
                        TempControlItems[0] = new List<PropertyChangedBase>
                        {
                            new TempControlTextItemViewModel(TempControlInfoText)
                        };

                        // The loaded list becomes the search source and is shown as section 1
                        // itself, not as a copy.
                        _unfilteredTempControlItems = task.Result;
                        TempControlItems[1] = _unfilteredTempControlItems;
                    }

                    IsDataLoaded = true;
                    IsListEmpty = false;
                }
                else
                {
                    IsDataLoaded = false;

                    // IsActionButtonVisible was reset to false at the start of the continuation,
                    // so only this branch can make the button visible.
                    IsActionButtonVisible = CanShowActionButton;
                    IsListEmpty = true;

                    lock (_itemsLock)
                    {
                        // With both keys gone, GetItemAt throws KeyNotFoundException for any
                        // section until a later load succeeds.
                        TempControlItems.Clear();
                    }
                }

                IsDataLoading = false;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a missing section and ArgumentOutOfRangeException for a
        /// row past the end; for example, section 1 with row 30 throws when it holds 30 items.
        /// </summary>
        public PropertyChangedBase GetItemAt(int section, int row)
        {
            lock (_itemsLock)
            {
                return TempControlItems[section].ElementAt(row);
            }
        }

        protected void DeleteItem(TempControlRecommendationItemViewModel item, bool shouldTriggerReload)
        {
            // Runs without the lock and throws if no load has succeeded yet. Without a reload, a
            // filtered section 1 still shows the removed item.
            _unfilteredTempControlItems.Remove(item);
            if (shouldTriggerReload)
            {
                // Always reloads with the timer enabled, whatever flag the previous load used.
                TriggerReload(true);
            }
        }

        private void StartSearch(string searchTerm)
        {
            // Searching has no effect until a load has filled the unfiltered list.
            if (_unfilteredTempControlItems is null)
            { 
                return; 
            }

            // The term is lowercased with the current culture so it matches CheckCondition, which
            // lowercases each dish the same way.
            _searchTerm = searchTerm?.ToLower();
            lock (_itemsLock)
            {
                TempControlItems[1] = this.GetFilteredItems(_searchTerm);
            }
            // Replacing a dictionary entry raises no notification, so the change is announced for
            // the whole property.
            OnPropertyChanged(nameof(TempControlItems));
        }

        private IList<PropertyChangedBase> GetFilteredItems(string searchTerm)
        {
            if (string.IsNullOrEmpty(searchTerm))
            {
                // A null or empty term returns the unfiltered instance itself, which makes section
                // 1 share it again.
                return _unfilteredTempControlItems;
            }

            // The lambda reads the _searchTerm field rather than the parameter; both hold the same
            // value when called from StartSearch. Where keeps the original order.
            var filteredItems = _unfilteredTempControlItems.Where(item => this.CheckCondition(item, _searchTerm)).ToList();
            return filteredItems;
        }

        /// <summary>
        /// Items that are not recommendations always pass, and recommendations match on a substring
        /// of the lowercased dish, so "ste" matches any dish containing "Ste" or "ste".
        /// </summary>
        private bool CheckCondition(PropertyChangedBase item, string searchTerm)
        {
            if (item is TempControlRecommendationItemViewModel viewModel)
            {
                return viewModel.Dish?.ToLower().Contains(searchTerm) == true;
            }

            return true;
        }
    }
}
