/*
 * Binds a GatewayItemLinkViewModel to a tappable row. The row's Enabled state mirrors IsEnabled
 * when the view model is set and whenever IsEnabled changes, and a click runs the view model's
 * command. The click handler is attached in RegisterEvents and detached in UnregisterEvents, so
 * these two calls must come in pairs to avoid a duplicate handler.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Android.Views;
using Torrito.Settings.ViewModels.Gateways.Items;

namespace Torrito.Settings.Droid.Views.ViewHolders.Gateways
{
    /// <summary>A gateway detail row that runs its command when tapped; disabled rows do not react.</summary>
    public class GatewayItemLinkViewHolder : BaseMenuItemViewHolder<GatewayItemLinkViewModel>
    {
        /// <summary>
        /// This constructor is used by Android when it recreates the managed wrapper for an
        /// existing Java object.
        /// </summary>
        public GatewayItemLinkViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        public GatewayItemLinkViewHolder(View itemView) : base(itemView) {}

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // A null view model and a false IsEnabled both disable the row.
            ItemView.Enabled = ViewModel?.IsEnabled == true;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            if (e.PropertyName == nameof(GatewayItemLinkViewModel.IsEnabled))
            {
                ItemView.Enabled = ViewModel?.IsEnabled == true;
            }
        }

        public override void RegisterEvents()
        {
            base.RegisterEvents();
            ItemView.Click += ItemViewClick;
        }

        public override void UnregisterEvents()
        {
            // Detaching needs the same method reference, which is why the handler is a named
            // method and not a lambda.
            ItemView.Click -= ItemViewClick;
            base.UnregisterEvents();
        }

        private void ItemViewClick(object sender, EventArgs e) => ViewModel?.ExecuteCommand();
    }
}
