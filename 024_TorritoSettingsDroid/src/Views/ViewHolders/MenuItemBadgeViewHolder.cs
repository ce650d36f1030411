/*
 * Extends the description menu row with a badge. When the view model is set, the badge number
 * comes from MenuItemBadgeViewModel.BadgeText, and its container is hidden when that text is null
 * or empty. A click reads the row's SettingItem and pushes a new
 * UnregisteredAppliancesListFragment or UpdateAppliancesFragment through NavigationService, each
 * under its own tag; any other item does nothing. The click handler is added in RegisterEvents and
 * removed in UnregisterEvents.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torrito.Settings.Droid.Fragments.RegisterAppliances;
using Torrito.Settings.Droid.Fragments.UpdateAppliances;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    /// <summary>
    /// Menu row with a description and a count badge (appliances to register or to update); the
    /// badge shows only while it has text. It opens the registration or the update screen.
    /// </summary>
    public class MenuItemBadgeViewHolder : MenuItemDescriptionViewHolder
    {
        private TextView _badgeNumberTextView;
        private View _badgeContainer;

        public MenuItemBadgeViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        public MenuItemBadgeViewHolder(View itemView) : base(itemView)
        {
            _badgeNumberTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitem_badge_number);
            // Either lookup can return null, and OnViewModelSet checks both before using them.
            _badgeContainer = itemView.FindViewById<View>(Resource.Id.settings_menuitem_badge_container);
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

        private void ItemViewClick(object sender, EventArgs e)
        {
            // With a null view model the switch value is null and matches no case, so the tap is
            // ignored.
            switch (ViewModel?.SettingItem)
            {
                case SettingItem.RegisterAppliance:
                    // Each tap creates a new fragment instance.
                    NavigationService?.ShowFragment(new UnregisteredAppliancesListFragment(), "unregistered_appliances");
                    break;
                case SettingItem.UpdateAppliances:
                    NavigationService?.ShowFragment(new UpdateAppliancesFragment(), "update_appliances");
                    break;
            }
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            // A view model that is not a MenuItemBadgeViewModel gives null text, so its badge
            // stays hidden.
            var badgeText = (ViewModel as MenuItemBadgeViewModel)?.BadgeText;
            if (_badgeNumberTextView != null)
            {
                _badgeNumberTextView.Text = badgeText;
            }
            if (_badgeContainer != null)
            {
                // For example, BadgeText "3" shows the container with the number 3, while "" or
                // null hides it.
                _badgeContainer.Visibility = string.IsNullOrEmpty(badgeText) ? ViewStates.Gone : ViewStates.Visible;
            }
        }
    }
}
