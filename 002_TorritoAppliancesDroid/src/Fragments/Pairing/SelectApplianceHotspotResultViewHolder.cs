/*
 * Binds one Wi-Fi result row: a title and a checkbox whose state is reported through the callback
 * given to the constructor. Clicking the checkbox or anywhere on the row both report the
 * checkbox's current checked state together with the bound network.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectApplianceHotspotResultViewHolder : RecyclerView.ViewHolder
    {
        private TextView _titleView;
        private CheckBox _checkBox;
        private WifiNetworkViewModel _item;

        private Action<bool, WifiNetworkViewModel> _checkBoxSelectedAction;

        public SelectApplianceHotspotResultViewHolder(View itemView, Action<bool, WifiNetworkViewModel> checkBoxSelected) : base(itemView)
        {
            _titleView = itemView.FindViewById<TextView>(Resource.Id.wifi_item_title);
            _checkBox = itemView.FindViewById<CheckBox>(Resource.Id.wifi_item_checkbox);

            _checkBox.Click += _checkBox_Click;
            itemView.Click += ItemView_Click;

            _checkBoxSelectedAction = checkBoxSelected;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // A row click does not toggle the checkbox by itself, so it is flipped here before the
            // callback reads its state.
            _checkBox.Checked = !_checkBox.Checked; //reset value, because item clicked event will be called before checkbox state is changed
            InvokeCheckBoxSelectedAction();
        }

        private void _checkBox_Click(object sender, EventArgs e)
        {
            // A click on the checkbox has already toggled it, so the new state is reported
            // unchanged.
            InvokeCheckBoxSelectedAction();
        }


        /// <summary>
        /// The selection state is supplied by the caller, so the checkbox reflects the adapter's
        /// selection rather than a value left over from a reused row.
        /// </summary>
        internal void Update(WifiNetworkViewModel item, bool selected)
        {
            _item = item;

            _titleView.Text = item.DisplayText;
            _checkBox.Checked = selected;
        }

        private void InvokeCheckBoxSelectedAction()
        {
            _checkBoxSelectedAction?.Invoke(_checkBox.Checked, _item);
        }
    }
}
