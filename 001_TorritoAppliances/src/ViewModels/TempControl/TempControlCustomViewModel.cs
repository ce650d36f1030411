/*
 * List of the user's own temperature-control dishes, read from the cache. LoadItems turns each
 * stored entry into a recommendation item and appends an add button when at least one entry
 * exists; the button is active only outside editing mode. The delete methods remove an entry from
 * the cache first and then from the list through the base class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model;
using Torrito.Core.Serialization;
using System.Linq;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.TempControl
{
    public class TempControlCustomViewModel : BaseTempControlViewModel
    {
        #region Fields

        private readonly ICacheService _cacheService;
        private bool _isEditing;
        #endregion

        #region Properties

        public string AddTempControlButtonText
        {
            get
            {
                return "APP__TEMPCONTROL_CUSTOM_ADD_FOOD".Localize();
            }
        }

        public override string TempControlInfoText
        {
            get
            {
                return "APP__TEMPCONTROL_INFOTEXT_CUSTOM__INFO".Localize();
            }
        }

        public string TempControlDeleteDish
        {
            get
            {
                return "APP__TEMPCONTROL_CUSTOM_FOOD_DELETED".Localize();
            }
        }

        public string TempControlDeleteDishUndo
        {
            get
            {
                return "APP__TEMPCONTROL_CUSTOM_FOOD_DELETED_UNDO".Localize();
            }
        }

        protected override bool CanShowActionButton
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// True when section 1 is missing, or its value is not a List&lt;PropertyChangedBase&gt;
        /// with at least one element.
        /// </summary>
        public bool EmptyList =>
             !TempControlItems.ContainsKey(1) || !(TempControlItems[1] is List<PropertyChangedBase> list && list.Count > 0);

        public bool IsEditing
        {
            get { return _isEditing; }
            set { SetProperty(ref _isEditing, value); }
        }

        public string EditText => "APP__TEMPCONTROL_CUSTOM_EDIT".Localize();
        #endregion


        #region Constructor & Destructor

        public TempControlCustomViewModel(ICacheService cacheService)
        {
            _cacheService = cacheService ?? throw new ArgumentNullException(nameof(cacheService));
        }
        #endregion
        #region Methods

        protected override async Task<List<PropertyChangedBase>> LoadItems(bool isTimerEnabled)
        {
            // ConfigureAwait(false) means the rest of this method may run off the UI thread.
            var customTempControls = await _cacheService.GetAllObjectsAsync<CustomTempControl>()
                .ConfigureAwait(false);
            var items = customTempControls.Select(item => CreateTempControlRecommendationItemViewModel(item, isTimerEnabled)).ToList();

            // With no stored dishes, the list stays completely empty and has no add button.
            if (customTempControls.Any())
            {
                items.Add(new TempControlButtonViewModel(AddTempControlButtonText)
                {
                    IsActive = !IsEditing
                });
            }

            return items;
        }

        private PropertyChangedBase CreateTempControlRecommendationItemViewModel(CustomTempControl tempControl, bool isTimerEnabled)
        {
            // A stored Time of 0 means no timer and becomes null. For example, Time 30 becomes a
            // 30-minute TimeSpan.
            var time = tempControl.Time != 0 ? TimeSpan.FromMinutes(tempControl.Time) : (TimeSpan?)null;
            // Level is cast directly to CookingStage, so the stored number must match a defined
            // stage.
            return new TempControlRecommendationItemViewModel(tempControl.Id.ToString(), tempControl.Text, time, (TempControlRecommendationItemViewModel.CookingStage)tempControl.Level, isTimerEnabled);
        }

        public async Task DeleteItemAt(int section, int row, bool shouldTriggerReload = true)
        {
            // The row must address a recommendation item. For any other row, such as the add
            // button, the `as` cast gives null.
            var item = GetItemAt(section, row) as TempControlRecommendationItemViewModel;
            // The cache entry is removed before the list item, using the item's Id string as the
            // key.
            await _cacheService.InvalidateObjectAsync<CustomTempControl>(item.Id);
            DeleteItem(item, shouldTriggerReload);
        }

        public async Task DeleteTempItem(TempControlRecommendationItemViewModel item, bool shouldTriggerReload = true)
        {
            await _cacheService.InvalidateObjectAsync<CustomTempControl>(item.Id);
            DeleteItem(item, shouldTriggerReload);
        }
        #endregion
    }
}
