/*
 * Lists plain model-type strings and lets at most one of them be checked. Each row's holder
 * reports taps through the lambda built in OnCreateViewHolder. That lambda updates SelectedItem,
 * raises SelectionChanged, and rebinds every row so that only the selected string shows as
 * checked.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Models.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class ApplianceModelTypeAdapter : BasePairingAdapter<String>
    {
        public override event EventHandler<string> SelectionChanged;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as ApplianceModelTypeViewHolder;
            var item = ItemResults[position];

            if (viewHolder != null)
                viewHolder.Update(item, item.Equals(SelectedItem));
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var listItemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.pairing_base_selection_list_item, parent, false);
            
            var holder = new ApplianceModelTypeViewHolder(listItemView, (bool isSelected, String item) =>
            {
                // Unchecking the selected row sets SelectedItem back to null, so subscribers
                // receive null.
                if (isSelected)
                    this.SelectedItem = item;
                else
                    this.SelectedItem = null;

                SelectionChanged?.Invoke(this, SelectedItem);
                // Rebinding every row clears the previous checkmark: with "A" selected, tapping
                // "B" sets SelectedItem to "B", and row "A" is rebound unchecked.
                this.NotifyDataSetChanged();
            });
            return holder;
        }
    }
}
