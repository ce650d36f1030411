/*
 * Binds items into a column layout. After the base binding, each item view gets column layout
 * parameters copied from its current ones, with the column its item prefers and a bottom margin.
 * Items without a column preference get column 0. Subclasses change the spacing through
 * GetMarginBottom, or the whole parameters through the item overload.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Droid.Base.LayoutManagers;

namespace Torrito.Application.Droid.Base.Adapters
{
    /// <summary>
    /// An adapter for a <see cref="ColumnsLayoutManager"/>: each bound view gets layout parameters
    /// that name the column its item prefers.
    /// </summary>
    public abstract class BaseMultiColumnAdapter<TItem> : BaseItemClickRecyclerViewAdapter<TItem, ObservableRangeCollection<TItem>>
    {
        protected BaseMultiColumnAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected BaseMultiColumnAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        /// <summary>
        /// Keeps the given layout manager in LayoutManager; the base gets only the context and the
        /// recycler view.
        /// </summary>
        protected BaseMultiColumnAdapter(Context context, RecyclerView recyclerView, RecyclerView.LayoutManager layoutManager) : base(context, recyclerView)
        {
            LayoutManager = layoutManager;
        }

        public RecyclerView.LayoutManager LayoutManager { get; set; }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
            // The cast gives null for an item without a column preference, which sends it to
            // column 0; an item whose PreferredColumn is 2 gets ColumnIndex 2.
            var layoutParams = GetLayoutParams(holder, Items[position] as IColumnPreferring);
            // Only an overriding subclass can return null here, and then the view keeps its
            // parameters.
            if (layoutParams != null)
            {
                holder.ItemView.LayoutParameters = layoutParams;
            }
        }

        /// <summary>
        /// Without an item there is no column preference, so this builds parameters for column 0.
        /// </summary>
        protected override ViewGroup.LayoutParams GetLayoutParams(RecyclerView.ViewHolder holder)
        {
            return GetLayoutParams(holder, null);
        }

        /// <summary>The layout parameters for the item: its column and the bottom margin.</summary>
        protected virtual ViewGroup.LayoutParams GetLayoutParams(RecyclerView.ViewHolder holder, IColumnPreferring item = null)
        {
            return new ColumnsLayoutManager.LayoutParameters(holder.ItemView.LayoutParameters)
            {
                ColumnIndex = item?.PreferredColumn ?? 0,
                BottomMargin = GetMarginBottom()
            };
        }

        /// <summary>The space under each item, in pixels.</summary>
        protected virtual int GetMarginBottom()
        {
            return 0;
        }
    }
}
