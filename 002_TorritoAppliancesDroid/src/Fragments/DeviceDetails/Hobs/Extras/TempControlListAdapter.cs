/*
 * Binds temp-control dishes to RecyclerView rows and carries a nested Filter for text search. The
 * adapter shows _recommendationsList, while the filter keeps the full list in AllItems and pushes
 * matches back through SetRecommendation, which refreshes the rows and tells the owning fragment
 * to toggle its empty state. For custom items each row gets an overflow menu whose edit and delete
 * entries call back into ITempControlCustom, and delete shows an undo snackbar built there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Torrito.Appliances.ViewModels.TempControl;
using Torrito.Application.Base;
using Torrito.Core.ComponentModel;
using Torrito.Shared.Communication.Utility;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras
{
	public class TempControlListAdapter : RecyclerView.Adapter
	{
		private List<TempControlRecommendationItemViewModel> _recommendationsList;
		private TempControlFilter _filter;
        private bool _isCustomItem;
		private Context _context;
		private TempControl.ITempControlRecommendations _parentRecommended;
        private TempControl.ITempControlCustom _parentCustom;
        private Snackbar _snackbar;

        public TempControlFilter Filter { get => _filter;}

        public TempControlListAdapter(List<PropertyChangedBase> recommendationsList, bool isCustomItem, Activity context = null, TempControl.ITempControlRecommendations parentRecommended = null, TempControl.ITempControlCustom parentCustom = null)
		{
			// Entries of any other type are dropped, so the count reflects only dish items.
			_recommendationsList = recommendationsList
                .Where(x => x is TempControlRecommendationItemViewModel)
                .Select(x => x as TempControlRecommendationItemViewModel)
                .ToList();
			_filter = new TempControlFilter(this);
            _isCustomItem = isCustomItem;
			_context = context;
			_parentRecommended = parentRecommended;
            _parentCustom = parentCustom;
		}

		public void SetRecommendation(List<TempControlRecommendationItemViewModel> recommendationsList)
		{
            // The list is stored, not copied: after AllItems is set, the adapter and the filter
            // hold the same list, so a row delete also removes the dish from later searches.
            _recommendationsList = recommendationsList;
            NotifyDataSetChanged();

            // A recommendations parent takes precedence; with neither parent set, nothing is
            // toggled.
            if(_parentRecommended != null)
            {
                _parentRecommended.ToggleNoResults();
            }
            else if(_parentCustom != null)
            {
                _parentCustom.ToggleNoResults();
            }
		}

		public override int ItemCount
		{
			get
			{
				// A null list counts as zero rows.
				return _recommendationsList?.Count ?? 0;
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			var viewHolder = holder as TempControlViewHolder;
			var tempControlItem = _recommendationsList[position];

			if (tempControlItem != null)
			{
				viewHolder.TitleTextFieldValue = tempControlItem?.Dish;
                if (_isCustomItem)
                {
                    viewHolder.OverflowImageView.Visibility = ViewStates.Visible;
                    // The delete path captures this position; after a removal, rows rebound by
                    // NotifyItemRangeChanged receive the new position. The previous bind's handler
                    // is removed first, so one tap opens one menu, for the dish the row shows now.
                    viewHolder.OverflowImageView.Click -= viewHolder.OverflowClickHandler;
                    viewHolder.OverflowClickHandler = (sender, e) => OnOverflowMenuItemClicked(viewHolder, tempControlItem, position);
                    viewHolder.OverflowImageView.Click += viewHolder.OverflowClickHandler;
                }

				// set alarm text if present
				if (tempControlItem.HasTimer)
				{
					// The timer row is shown only for dishes with a timer and set to Gone
					// otherwise, so a recycled row loses an earlier dish's timer.
					viewHolder.StartTimerLinearLayout.Visibility = ViewStates.Visible;
					viewHolder.AlarmTextFieldValue = tempControlItem?.TimerTitle;
				}
				else
				{
					viewHolder.StartTimerLinearLayout.Visibility = ViewStates.Gone;
				}

				viewHolder.CurrentCookingStage = tempControlItem.CookingStageSetting;
			}
		}

        /// <summary>
        /// A new popup is built for each tap. Entry 0 is taken as edit and entry 1 as delete, so
        /// the menu resource must keep that order, and both titles come from the item.
        /// </summary>
        private void OnOverflowMenuItemClicked(TempControlViewHolder selectedViewHolder, TempControlRecommendationItemViewModel selectedItem, int selectedPosition)
        {
            var popupMenu = new Android.Support.V7.Widget.PopupMenu(_context, selectedViewHolder.OverflowImageView);
            popupMenu.MenuInflater.Inflate(Resource.Menu.temp_control_custom_overflow_menu, popupMenu.Menu);

            var editMenuItem = popupMenu.Menu.GetItem(0);
            editMenuItem.SetTitle(selectedItem.TempControlEditItemText);

            var deleteMenuItem = popupMenu.Menu.GetItem(1);
            deleteMenuItem.SetTitle(selectedItem.TempControlDeleteItemText);

            popupMenu.Show();
            popupMenu.MenuItemClick += (sender, e) => OverflowPopup_MenuItemClick(e, selectedItem, selectedPosition);
        }

        private void OverflowPopup_MenuItemClick(Android.Support.V7.Widget.PopupMenu.MenuItemClickEventArgs e, TempControlRecommendationItemViewModel selectedItem, int selectedPosition)
        {
            // Both entries call _parentCustom, which only the custom fragment supplies.
            if(e.Item.ItemId == Resource.Id.menu_custom_tempcontrol_edit)
            {
                this._parentCustom.OpenAddTempControlDialog(selectedItem);
            }
            else if(e.Item.ItemId == Resource.Id.menu_custom_tempcontrol_delete)
            {
                // The row disappears at once; the stored delete waits for the snackbar callback.
                _recommendationsList.Remove(selectedItem);
                this.NotifyItemRemoved(selectedPosition);
                // Rows from the removed position onward rebind and get the shifted position in
                // their click handler; for example, deleting row 2 of 5 gives the old row 3
                // position 2.
                this.NotifyItemRangeChanged(selectedPosition, _recommendationsList.Count);
                this._parentCustom.ToggleNoResults();

                // Dismissing an earlier snackbar fires its callback with the flag still set, so
                // that earlier dish is deleted for good before the new one becomes undoable.
                if (_snackbar != null && _snackbar.IsShownOrQueued)
                {
                    _snackbar.Dismiss();
                    _snackbar = null;
                }

                _snackbar = _parentCustom.BuildSnackBar(selectedItem);
                _snackbar.Show();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			var itemView = LayoutInflater.From(parent.Context).
						Inflate(Resource.Layout.temp_control_item_view, parent, false);

			var viewHolder = new TempControlViewHolder(itemView);
			return viewHolder;
		}

		public class TempControlFilter : Filter
		{
			private TempControlListAdapter _adapter;
			private List<TempControlRecommendationItemViewModel> _allItems;

			public TempControlFilter(TempControlListAdapter adapter)
			{
				this._adapter = adapter;
			}

			public List<TempControlRecommendationItemViewModel> AllItems
			{
				get
				{
					return _allItems;
				}
				set
				{
					_allItems = value;
					_adapter.SetRecommendation(_allItems);
				}
			}

			protected override FilterResults PerformFiltering(ICharSequence constraint)
			{
				// Matching is a case-insensitive substring test: the query "Stea" becomes "stea"
				// and matches a dish "Steak". An empty query matches every dish, because
				// Contains("") is true.
				var filterString = constraint.ToString().ToLower();

				var results = new FilterResults();
				List<TempControlRecommendationItemViewModel> filteredList = new List<TempControlRecommendationItemViewModel>();

				if (string.IsNullOrEmpty(filterString))
				{
					filteredList = _allItems;
				}

				// With no AllItems set, Values stays null and PublishResults leaves the rows as
				// they are.
				if (_allItems != null)
				{
					filteredList = _allItems.Where(x => x.Dish.ToLower().Contains(filterString)).ToList();
					var objectsFilter = new JavaDataHolder[filteredList.Count];
					// Each item is wrapped because FilterResults.Values holds only Java objects.
					objectsFilter = filteredList.Select(x => new JavaDataHolder(x)).ToArray();
					results.Values = objectsFilter;
					results.Count = filteredList.Count;
				}

				return results;
			}

			/// <summary>
			/// Runs after PerformFiltering and builds a new list, so after a search the adapter no
			/// longer shares the AllItems list.
			/// </summary>
			protected override void PublishResults(ICharSequence constraint, FilterResults results)
			{
				if (results?.Values == null)
				{
					return;
				}

				var filteredList = results.Values.ToArray<TempControlFilter.JavaDataHolder>();
				if(filteredList != null)
				{
					var recommendations = new List<TempControlRecommendationItemViewModel>();
					for (int i = 0; i < filteredList.Length; i++)
					{
						recommendations.Add((TempControlRecommendationItemViewModel)filteredList[i]._instance);
					}
					_adapter.SetRecommendation(recommendations);
				}

				_adapter.NotifyDataSetChanged();
			}

			/// <summary>
			/// Carries a managed view model through the Java-side filter results; PublishResults
			/// casts _instance back.
			/// </summary>
			public class JavaDataHolder : Java.Lang.Object
			{
				public readonly object _instance;

				public JavaDataHolder(object instance)
				{
					_instance = instance;
				}
			}
		}
	}
}
