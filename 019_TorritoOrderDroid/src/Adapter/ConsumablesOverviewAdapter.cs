/*
 * Feeds a RecyclerView that mixes consumable rows with two kinds of header rows by giving the base
 * adapter two lookup tables. One maps a row view model's concrete type to a layout resource id,
 * and that id serves as the view type. The other maps the same id to the view holder class built
 * for it. Both getters create a new dictionary on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Support.V7.Widget;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Order.ViewModels.Consumables;
using Torrito.Order.Droid.Views.ViewHolders;
using Torrito.Settings.Droid.Fragments.Consumables.Adapters;

namespace Torrito.Order.Droid.Adapter
{
    public class ConsumablesOverviewAdapter : BaseItemClickRecyclerViewAdapter<INotifyPropertyChanged,
        ObservableRangeCollection<INotifyPropertyChanged>>
    {
        public ConsumablesOverviewAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        /// <summary>
        /// Every layout id produced by ViewModelTypeToViewTypeMapping has a key here; adding a new
        /// row type means adding an entry to both tables.
        /// </summary>
        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                var map = new Dictionary<int, Type>
                {
                    {Resource.Layout.consumable_item, typeof(ConsumableItemViewHolder)},
                    {Resource.Layout.consumables_item_header_checkbox, typeof(ConsumableHeaderWithCheckBoxViewHolder)},
                    {Resource.Layout.consumable_item_header, typeof(ConsumableHeaderViewHolder)}
                };

                return map;
            }
        }

        /// <summary>
        /// The checkbox header and the plain header view models map to separate layouts, so each
        /// one gets its own holder class.
        /// </summary>
        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                var map = new Dictionary<Type, int>
                {
                    {typeof(ConsumableViewModel), Resource.Layout.consumable_item},
                    {typeof(ConsumableHeaderViewModel), Resource.Layout.consumable_item_header},
                    {typeof(ConsumableHeaderWithCheckboxViewModel), Resource.Layout.consumables_item_header_checkbox}
                };
                return map;
            }
        }
    }
}
