/*
 * Binds a settings row's Switch to a MenuItemToggleViewModel in both directions. User taps go
 * through HandleCheckChange into the view model's Value and ToggleCommand. Value changes raised by
 * the view model come back through ViewModel_PropertyChanged into the switch. A counter keeps the
 * CheckedChange handler attached at most once, and programmatic updates detach it first so they
 * are not reported as user input.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    /// <summary>
    /// Represents a ViewHolder for the <see cref="MenuItemToggleViewModel"/> view in the settings overview screen
    /// </summary>
    public class MenuItemToggleViewHolder : BaseMenuItemViewHolder<MenuItemToggleViewModel>
    {
        /// <summary>
        /// Assigned only in the View constructor, so it stays null when the holder is built from a
        /// Java handle; the null checks below allow for that.
        /// </summary>
        private Switch _switch;
        /// <summary>
        /// Stays 0 or 1: subscribing returns early at 1 and unsubscribing at 0, so repeated
        /// RegisterEvents calls never stack handlers.
        /// </summary>
        private int _numberOfSwitchSubscibers;

        public MenuItemToggleViewHolder(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public MenuItemToggleViewHolder(View itemView)
            : base(itemView)
        {
            _switch = itemView.FindViewById<Switch>(Resource.Id.settings_menuitem_switch);
        }

        /// <inheritdoc/>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            _switch.Checked = (bool)(ViewModel?.Value ?? false);
        }

        /// <inheritdoc/>
        public override void RegisterEvents()
        {
            base.RegisterEvents();
            if (_switch != null)
            {
                SubscribeToSwitchCheckedChange();
            }
        }

        /// <inheritdoc/>
        public override void UnregisterEvents()
        {
            if (_switch != null)
            {
                UnsubscribeFromSwitchCheckedChange();
            }

            base.UnregisterEvents();
        }

        private void SubscribeToSwitchCheckedChange()
        {
            if (_numberOfSwitchSubscibers > 0)
            {
                return;
            }

            _numberOfSwitchSubscibers += 1;
            _switch.CheckedChange += HandleCheckChange;
        }

        private void UnsubscribeFromSwitchCheckedChange()
        {
            if (_numberOfSwitchSubscibers == 0)
            {
                return;
            }

            _numberOfSwitchSubscibers -= 1;
            _switch.CheckedChange -= HandleCheckChange;
        }

        private void HandleCheckChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Value is written before the command runs, so the command sees the view model already
            // updated; the == true test skips a null command or a CanExecute of false.
            ViewModel.Value = _switch.Checked;

            if (ViewModel?.ToggleCommand?.CanExecute(_switch.Checked) == true)
            {
                ViewModel?.ToggleCommand.Execute(_switch.Checked);
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(MenuItemToggleViewModel.Value):
                    UpdateSwitchValue();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs before the switch is disposed, because unsubscribing still needs _switch.
                UnregisterEvents();
                _switch?.Dispose();
                _switch = null;
            }

            base.Dispose(disposing);
        }

        private void UpdateSwitchValue()
        {
            if (_switch != null)
            {
                // Detaching first stops the Checked assignment from calling HandleCheckChange,
                // which would write Value back and run ToggleCommand again.
                UnsubscribeFromSwitchCheckedChange();
                _switch.Checked = ViewModel?.Value ?? false;
                SubscribeToSwitchCheckedChange();
            }
        }
    }
}
