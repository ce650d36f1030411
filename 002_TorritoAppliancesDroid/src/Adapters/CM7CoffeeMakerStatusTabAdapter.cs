/*
 * Fills the coffee maker status tab in a multi-column layout. Six view model types map onto four
 * layouts, and each layout id is the view type that selects one view holder. The three consumable
 * view models share one layout and therefore ConsumableItemViewHolder. GetLayoutParams places each
 * item by its own column preferences and uses no bottom margin.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.LayoutManagers;
using Torrito.Appliances.Droid.Views.ViewHolders;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status;

namespace Torrito.Appliances.Droid.Adapters
{
	/// <summary>
	/// Items implement IColumnPreferring so that each can report its column and whether it spans
	/// all columns.
	/// </summary>
	public class CM7CoffeeMakerStatusTabAdapter : BaseMultiColumnAdapter<IColumnPreferring>
    {
	    public CM7CoffeeMakerStatusTabAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
	    {
	    }

	    public CM7CoffeeMakerStatusTabAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
	    {
	    }

	    public CM7CoffeeMakerStatusTabAdapter(Context context, RecyclerView recyclerView, RecyclerView.LayoutManager layoutManager)
		    : base(context, recyclerView, layoutManager)
	    {
	    }

	    protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                // Every layout id returned by ViewModelTypeToViewTypeMapping has an entry here, so
                // every mapped view model resolves to a holder.
                var dictionary = new Dictionary<int, Type>();
                var generalCareStatusItemTypeKey = Resource.Layout.devicedetails_cm7_care_status_item;
                var descalingCartridgeItemTypeKey = Resource.Layout.devicedetails_descaling_cartridge_item;
                var consumableItemTypeKey = Resource.Layout.devicedetails_consumable_item;
                var statusTitleItemTypeKey = Resource.Layout.devicedetails_status_title_item;

                dictionary[generalCareStatusItemTypeKey] = typeof(CareStatusWidgetViewHolder);
                dictionary[consumableItemTypeKey] = typeof(ConsumableItemViewHolder);
                dictionary[descalingCartridgeItemTypeKey] = typeof(DescalingCartridgeItemViewHolder);
                dictionary[statusTitleItemTypeKey] = typeof(StatusTitleItemViewHolder);

                return dictionary;
            }
        }

        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                var dictionary = new Dictionary<Type, int>();
                var cm7CareStatusItemsViewModelTypeKey = typeof(CareStatusWidgetItemsViewModel);
                var descalingCartridgeItemsViewModelTypeKey = typeof(DescalingCartridgeItemViewModel);
                var decalcificationTabletsItemViewModelTypeKey = typeof(DecalcificationTabletsItemViewModel);
                var cleaningTabsItemViewModelTypeKey = typeof(CleaningTabsItemViewModel);
                var cleaningPowderItemViewModelTypeKey = typeof(CleaningPowderItemViewModel);
                var statusTabTitleCellViewModelTypeKey = typeof(StatusTabTitleCellViewModel);
                
                dictionary[cm7CareStatusItemsViewModelTypeKey] = Resource.Layout.devicedetails_cm7_care_status_item;
                dictionary[descalingCartridgeItemsViewModelTypeKey] = Resource.Layout.devicedetails_descaling_cartridge_item;
                // Decalcification tablets, cleaning tabs and cleaning powder share this layout and
                // its holder.
                dictionary[decalcificationTabletsItemViewModelTypeKey] = Resource.Layout.devicedetails_consumable_item;
                dictionary[cleaningTabsItemViewModelTypeKey] = Resource.Layout.devicedetails_consumable_item;
                dictionary[cleaningPowderItemViewModelTypeKey] = Resource.Layout.devicedetails_consumable_item;
                dictionary[statusTabTitleCellViewModelTypeKey] = Resource.Layout.devicedetails_status_title_item;

                return dictionary;
            }
        }

        protected override ViewGroup.LayoutParams GetLayoutParams(RecyclerView.ViewHolder holder, IColumnPreferring item = null)
        {
            // Copies the holder's existing layout parameters. A null item gives column 0 and no
            // full span; an item with PreferredColumn 1 and PrefersFullSpan false lands in column
            // 1 only.
            var layoutParams = new ColumnsLayoutManager.LayoutParameters(holder.ItemView.LayoutParameters)
            {
                IsFullSpan = item?.PrefersFullSpan ?? false,
                ColumnIndex = item?.PreferredColumn ?? 0,
                BottomMargin = GetMarginBottom(),
                NeedsFullSize = false
            };
            return layoutParams;
        }

        protected override int GetMarginBottom()
        {
            // Items in this tab get no bottom margin.
            return 0;
        }
    }
}
