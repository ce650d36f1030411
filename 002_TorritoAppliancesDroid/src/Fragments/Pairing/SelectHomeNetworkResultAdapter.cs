/*
 * Shows a list of Wi-Fi network view models in a RecyclerView and tracks at most one selected
 * network. Each row's view holder reports taps through a callback, which stores or clears the
 * selection, raises SelectionChanged and rebinds every row.
 */
using Android.Support.V7.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectHomeNetworkResultAdapter : RecyclerView.Adapter
    {
        public event EventHandler<WifiNetworkViewModel> SelectionChanged;

        public WifiNetworkViewModel SelectedItem { get; set; }
        
        public List<WifiNetworkViewModel> WifiNetworkResults { get; set; }

        /// <summary>
        /// A null list yields zero rows, so the adapter can be attached before results arrive.
        /// </summary>
        public override int ItemCount => WifiNetworkResults?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewholder = holder as SelectHomeNetworkResultViewHolder;
            var item = WifiNetworkResults[position];
            viewholder?.Update(item, item.Equals(SelectedItem));
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context)
                                   .Inflate(Resource.Layout.pairing_select_home_network_item, parent, false);

            var viewHolder = new SelectHomeNetworkResultViewHolder(itemView, (isSelected, item) =>
            {
                // Deselecting clears the selection, so SelectionChanged handlers receive null.
                SelectedItem = isSelected ? item : null;
                SelectionChanged?.Invoke(this, SelectedItem);
                // A full refresh redraws the previously selected row as unselected.
                NotifyDataSetChanged();
            });

            return viewHolder;
        }
    }
}
