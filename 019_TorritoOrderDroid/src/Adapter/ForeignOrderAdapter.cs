/*
 * Supplies the base adapter with the two tables it needs to show foreign order rows: items, a
 * header item and section headers. A row view model's concrete type selects a layout resource id,
 * and that id, used as the view type, selects the view holder class. Each getter returns a freshly
 * built dictionary on every access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Support.V7.Widget;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Order.Droid.Views.ViewHolders;
using Torrito.Order.ViewModels.ForeignOrder;

namespace Torrito.Order.Droid.Adapter
{
    public class ForeignOrderAdapter : BaseItemClickRecyclerViewAdapter<INotifyPropertyChanged, ObservableRangeCollection<INotifyPropertyChanged>>
    {
        public ForeignOrderAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        /// <summary>
        /// Keys must cover every layout id returned by ViewModelTypeToViewTypeMapping; a new row
        /// type needs an entry in both tables.
        /// </summary>
        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                var map = new Dictionary<int, Type>
                {
                    {Resource.Layout.foreign_order_item, typeof(ForeignOrderItemViewHolder)},
                    {Resource.Layout.foreign_order_header_item, typeof(ForeignOrderHeaderItemViewHolder)},
                    {Resource.Layout.foreign_order_section_header_item, typeof(ForeignOrderSectionHeaderViewHolder)},
                };

                return map;
            }
        }

        /// <summary>
        /// For example, ForeignOrderSectionHeaderViewModel maps to
        /// foreign_order_section_header_item, which the table above maps to
        /// ForeignOrderSectionHeaderViewHolder.
        /// </summary>
        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                var map = new Dictionary<Type, int>
                {
                    {typeof(ForeignOrderItemViewModel), Resource.Layout.foreign_order_item},
                    {typeof(ForeignOrderHeaderItemViewModel), Resource.Layout.foreign_order_header_item},
                    {typeof(ForeignOrderSectionHeaderViewModel), Resource.Layout.foreign_order_section_header_item}
                };
                return map;
            }
        }
    }
}
