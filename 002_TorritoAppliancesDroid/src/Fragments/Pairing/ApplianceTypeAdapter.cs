/*
 * Adapter for ApplianceSelection rows with single selection. A tap sets or clears SelectedItem,
 * raises SelectionChanged, and rebinds all rows so that only the row whose item Equals
 * SelectedItem is checked.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Appliances.Models.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
	public class ApplianceTypeAdapter : BasePairingAdapter<ApplianceSelection>
	{
		public override event EventHandler<ApplianceSelection> SelectionChanged;

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			var viewHolder = holder as ApplianceTypeViewHolder;
			var itemForPosition = ItemResults[position];

			if (viewHolder != null)
			{
				// The checked state comes from Equals, so whether two selections match depends on
				// how ApplianceSelection defines equality.
				viewHolder.Update(itemForPosition, itemForPosition.Equals(SelectedItem));
			}
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.pairing_base_selection_list_item, parent, false);
			var viewHolder = new ApplianceTypeViewHolder(itemView, (isSelected, item) =>
			{
				// Unchecking the selected row leaves nothing selected and passes null to
				// subscribers.
				SelectedItem = isSelected ? item : null;
				SelectionChanged?.Invoke(this, SelectedItem);
				NotifyDataSetChanged();
			});

			return viewHolder;
		}
	}
}
