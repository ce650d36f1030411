/*
 * Settings row for a gateway that shows the view model's subtitle under the title. When tapped
 * with SettingItem.Gateway, it starts GatewayDetailsActivity and passes the gateway's host name.
 * The subtitle is set once when the view model is assigned, and no property-change handling for it
 * exists here. The click handler is attached in RegisterEvents and removed in UnregisterEvents.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Torrito.Settings.Droid.Activities.Gateways;
using Torrito.Settings.Droid.Fragments.Gateways;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    public class MenuItemGatewayViewHolder : BaseMenuItemViewHolder<MenuItemGatewayViewModel>
    {
        private TextView _subtitleTextView;
        
        public MenuItemGatewayViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}
        
        public MenuItemGatewayViewHolder(View itemView) : base(itemView)
        {
            _subtitleTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitem_subtitle);
        }
        
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            if (_subtitleTextView != null)
            {
                // ViewModel is read without a null check, so the view model must already be set
                // when this override runs.
                _subtitleTextView.Text = ViewModel.Subtitle;
            }
        }
        
        public override void RegisterEvents()
        {
            base.RegisterEvents();
            ItemView.Click += ItemViewClick;
        }

        public override void UnregisterEvents()
        {
            ItemView.Click -= ItemViewClick;
            base.UnregisterEvents();
        }

        void ItemViewClick(object sender, EventArgs e)
        {
            // Any SettingItem value other than Gateway makes the tap do nothing.
            switch (ViewModel.SettingItem)
            {
                case SettingItem.Gateway:
                    var gatewayDetailsIntent = new Intent(Context, typeof(GatewayDetailsActivity));
                    // If Gateway is missing, the host name is null, and that null is still put
                    // into the extras under GatewayHostNameKey.
                    var gatewayHostName = ViewModel.Gateway?.HostName;
                    gatewayDetailsIntent.PutExtra(GatewayDetailsFragment.GatewayHostNameKey, gatewayHostName);
                    ((AppCompatActivity)Context).StartActivity(gatewayDetailsIntent);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _subtitleTextView?.Dispose();
                _subtitleTextView = null;
            }
            base.Dispose(disposing);
        }
    }
}
