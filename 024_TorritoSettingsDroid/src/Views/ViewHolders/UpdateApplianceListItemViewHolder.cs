/*
 * Binds an UpdateAppliancesListItemViewModel to a list row: DeviceName goes into the header text
 * and FirmwareVersionDescription into the sub text. Both texts are written whenever the view model
 * is set. Any property change rewrites both by calling OnViewModelSet again.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Settings.ViewModels.UpdateAppliances;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    /// <summary>A row of the update list: the appliance's name and its firmware text.</summary>
    public class UpdateApplianceListItemViewHolder : BindableViewHolder<UpdateAppliancesListItemViewModel>
    {
        private readonly TextView _headerTextView;
        private readonly TextView _subTextView;

        public UpdateApplianceListItemViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        public UpdateApplianceListItemViewHolder(View itemView) : base(itemView)
        {
            _headerTextView = itemView.FindViewById<TextView>(Resource.Id.settings_update_appliances_list_item_header);
            _subTextView = itemView.FindViewById<TextView>(Resource.Id.settings_update_appliances_list_item_subtext);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // A null view model clears both texts.
            _headerTextView.Text = ViewModel?.DeviceName;
            _subTextView.Text = ViewModel?.FirmwareVersionDescription;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            // The whole binding runs again for any property name, including the base class's part
            // of OnViewModelSet, without checking which property changed.
            OnViewModelSet();
        }
    }
}
