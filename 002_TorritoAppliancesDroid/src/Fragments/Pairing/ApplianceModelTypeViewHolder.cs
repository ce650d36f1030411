/*
 * Row holder for model-type strings: after the base stores the item and its checked state, it
 * shows the string itself as the row title.
 */
using System;
using Android.Views;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class ApplianceModelTypeViewHolder : BasePairingViewHolder<String>
    {
        public ApplianceModelTypeViewHolder(View itemView, Action<bool, string> itemSelected) : base(itemView, itemSelected) {; }
        public override void Update(string item, bool selected)
        {
            base.Update(item, selected);
            TitleView.Text = item;
        }
    }
}
