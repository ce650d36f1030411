/*
 * Shared pieces of the pairing selection lists. The adapter base holds the rows' items and the one
 * selected item, and takes its count from ItemResults. The view-holder base wires the row and its
 * checkbox to a callback that receives the new checked state and the bound item. The concrete
 * adapters use that callback to change SelectedItem and rebind their rows.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.ViewModels.Pairing;
using System;
using System.Collections.Generic;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public abstract class BasePairingAdapter<T> : RecyclerView.Adapter
    {
        /// <summary>
        /// Compared with each item by the derived adapters' OnBindViewHolder; null means nothing is
        /// selected.
        /// </summary>
        public T SelectedItem;
        public abstract event EventHandler<T> SelectionChanged;
        public List<T> ItemResults { get; set; }

        public override int ItemCount
        {
            get
            {
                // With no list assigned the count is 0, so the RecyclerView shows no rows instead
                // of failing.
                return ItemResults?.Count ?? 0;
            }
        }

        protected BasePairingAdapter() {; }
    }

    public abstract class BasePairingViewHolder<T> : RecyclerView.ViewHolder
    {
        public TextView TitleView;
        public CheckBox CheckBox;
        public T Item;
        public Action<Boolean, T> CheckBoxSelectedAction;


        public BasePairingViewHolder(View itemView, Action<Boolean, T> itemSelected) : base(itemView)
        {
            TitleView = itemView.FindViewById<TextView>(Resource.Id.pairing_base_item_title);
            CheckBox = itemView.FindViewById<CheckBox>(Resource.Id.pairing_base_item_checkbox);
            CheckBox.Click += CheckBox_Click;

            // A tap elsewhere on the row toggles the checkbox by hand in ItemView_Click, so row
            // taps and checkbox taps behave the same.
            itemView.Click += ItemView_Click;
            CheckBoxSelectedAction = itemSelected;
        }

        public void ItemView_Click(object sender, EventArgs e)
        {
            // Flipped before the callback so that it receives the new state: an unchecked box
            // becomes checked and the callback gets true.
            CheckBox.Checked = !this.CheckBox.Checked;
            InvokeCheckBoxSelectedAction();
        }

        public void InvokeCheckBoxSelectedAction()
        {
            CheckBoxSelectedAction?.Invoke(CheckBox.Checked, Item);
        }

        /// <summary>
        /// An Android CheckBox toggles itself before its Click event fires, so this handler only
        /// reports the already-changed state.
        /// </summary>
        public void CheckBox_Click(object sender, EventArgs e)
        {
            InvokeCheckBoxSelectedAction();
        }

        public virtual void Update(T item, Boolean selected)
        {
            Item = item;
            // Setting Checked in code does not raise Click, so rebinding does not call the
            // selection callback again.
            this.CheckBox.Checked = selected;
        }
    }

    public class ApplianceTypeViewHolder : BasePairingViewHolder<ApplianceSelection>
    {
        public ApplianceTypeViewHolder(View itemView, Action<bool, ApplianceSelection> itemSelected) : base(itemView, itemSelected) {; }
        public override void Update(ApplianceSelection item, bool selected)
        {
            base.Update(item, selected);
            // Reads ApplianceName directly, so item must not be null.
            this.TitleView.Text = item.ApplianceName;
        }
    }

}
