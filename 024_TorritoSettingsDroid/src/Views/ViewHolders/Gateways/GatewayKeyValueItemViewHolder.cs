/*
 * Shows a GatewayKeyValueItemViewModel as two text lines. The base holder's TitleTextView points
 * at the layout's title view. The value view is filled when the view model is set and again
 * whenever Value changes; any other property change goes only to the base handler.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torrito.Settings.ViewModels.Gateways.Items;

namespace Torrito.Settings.Droid.Views.ViewHolders.Gateways
{
    /// <summary>A gateway detail row showing a title and its value.</summary>
    public class GatewayKeyValueItemViewHolder : BaseMenuItemViewHolder<GatewayKeyValueItemViewModel>
    {
        private readonly TextView _valueTextView;

        public GatewayKeyValueItemViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        public GatewayKeyValueItemViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.settings_gatewayitem_title);
            // The value is shown in the layout's subtitle view.
            _valueTextView = itemView.FindViewById<TextView>(Resource.Id.settings_gatewayitem_subtitle);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // A null view model clears the value text.
            _valueTextView.Text = ViewModel?.Value;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            if (e.PropertyName == nameof(GatewayKeyValueItemViewModel.Value))
            {
                _valueTextView.Text = ViewModel?.Value;
            }
        }
    }
}
