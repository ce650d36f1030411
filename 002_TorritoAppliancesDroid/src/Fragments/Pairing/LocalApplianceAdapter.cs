/*
 * Shows discovered mDNS appliance records in a RecyclerView with at most one selected row, which
 * is raised through SelectionChanged.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Appliances.Pairing.MDNS.Model;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
	public class LocalApplianceAdapter : BasePairingAdapter<MDNSRecordTorrito>
	{
		public override event EventHandler<MDNSRecordTorrito> SelectionChanged;

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			var viewHolder = holder as LocalApplianceViewHolder;
			var itemForPosition = ItemResults[position];

			if (viewHolder != null)
			{
				// The selected flag comes from comparing this row's record with SelectedItem using
				// Equals, so every rebind recomputes the highlight.
				viewHolder.Update(itemForPosition, itemForPosition.Equals(SelectedItem));
			}
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.pairing_base_selection_list_item, parent, false);
			var viewHolder = new LocalApplianceViewHolder(itemView, (isSelected, item) =>
			{
				// Deselecting clears SelectedItem, so subscribers receive null.
				SelectedItem = isSelected ? item : null;
				SelectionChanged?.Invoke(this, SelectedItem);
				// Rebinds every row so the previously selected row also loses its highlight.
				NotifyDataSetChanged();
			});

			return viewHolder;
		}
	}
}
