using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Settings.ViewModels.Base;

namespace Torrito.Settings.Droid.Fragments.RegisterAppliances
{
    /// <summary>
    /// A row of the unregistered appliances: the appliance's type text and a check box; tapping the
    /// row or the box reports the appliance as selected or no longer selected.
    /// </summary>
    public class UnregisteredAppliancesListViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _titleTextView;
        private readonly CheckBox _checkBox;
        private ApplianceItemBaseViewModel _item;

        public UnregisteredAppliancesListViewHolder(View itemView, Action<bool, ApplianceItemBaseViewModel> selectionChanged) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.unregisteredappliancelistitem_title_textview);
            _checkBox = itemView.FindViewById<CheckBox>(Resource.Id.unregisteredappliancelistitem_checkbox);
            itemView.Click += (sender, e) => selectionChanged(!_checkBox.Checked, _item);
            _checkBox.Click += (sender, e) => selectionChanged(_checkBox.Checked, _item);
        }

        public void Update(ApplianceItemBaseViewModel item, bool isSelected)
        {
            _item = item;
            _titleTextView.Text = item?.DeviceTypeText;
            _checkBox.Checked = isSelected;
        }
    }
}
