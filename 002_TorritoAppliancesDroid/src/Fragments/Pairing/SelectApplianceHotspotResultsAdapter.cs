/*
 * Feeds a RecyclerView with Wi-Fi network view models and tracks one selected entry. Each holder
 * gets a callback that sets or clears the selection, raises SelectionChanged, and rebinds all
 * rows. On rebind, each row's selected state is recomputed by comparing it to selectedItem.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectApplianceHotspotResultsAdapter : RecyclerView.Adapter
    {
        public event EventHandler<WifiNetworkViewModel> SelectionChanged;
        public WifiNetworkViewModel selectedItem { get; set; }

        public List<WifiNetworkViewModel> WLANInfoResults { get; set; }

        /// <summary>
        /// A null list shows as zero rows instead of throwing.
        /// </summary>
        public override int ItemCount => WLANInfoResults?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var typedHolder = holder as SelectApplianceHotspotResultViewHolder;
            var wLANInfoResult = WLANInfoResults[position];
            // The view model's Equals decides which rows appear selected.
            typedHolder?.Update(wLANInfoResult, wLANInfoResult.Equals(selectedItem));

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.pairing_select_appliance_hotspot_item, parent, false);

            var holder = new SelectApplianceHotspotResultViewHolder(view, (isSelected, item) =>
            {
                if (isSelected)
                {
                    this.selectedItem = item;
                }
                else
                {
                    this.selectedItem = null;
                }
                // Listeners receive null when a row is deselected.
                this.SelectionChanged?.Invoke(this, this.selectedItem);
                // Rebinding every row clears the highlight left on the previously selected row.
                this.NotifyDataSetChanged();
            });

            return holder;
        }
    }
}
