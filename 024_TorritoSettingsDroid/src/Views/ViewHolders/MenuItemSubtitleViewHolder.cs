/*
 * Settings row with a title and a subtitle that stays in sync with the view model through property
 * changes, and that acts on taps for two items. ViewAccount goes through the showroom-mode dialog
 * when that mode is on, then shows the user account fragment, or a connection-failed fragment when
 * offline. SwitchCloudEnvironment lists every CloudStage value in a picker. The chosen stage is
 * always persisted. With no session it is also loaded at once and written back into the subtitle;
 * with a session the user is logged out instead.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Settings.Droid.Controls;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.UserAccount.Droid.Fragments;
using Torrito.Core.Cloud;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    public class MenuItemSubtitleViewHolder : BaseMenuItemViewHolder<MenuItemSubtitleViewModel>
    {
        private TextView _subtitleTextView;
        private ShowroomModeAlertDialog _showroomAlertDialog;

        public MenuItemSubtitleViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        public MenuItemSubtitleViewHolder(View itemView) : base(itemView)
        {
            _subtitleTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitem_subtitle);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            if (_subtitleTextView != null)
            {
                // This is only the initial subtitle; later changes arrive through
                // ViewModel_PropertyChanged.
                _subtitleTextView.Text = ViewModel.Subtitle;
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

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                // Only Subtitle is handled here; Title changes are handled by the base call above.
                case nameof(MenuItemSubtitleViewModel.Subtitle):
                    _subtitleTextView?.SetText(ViewModel?.Subtitle, TextView.BufferType.Normal);
                    break;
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
            switch (ViewModel.SettingItem)
            {
                case SettingItem.ViewAccount:
                    ViewAccount();
                    break;
                case SettingItem.SwitchCloudEnvironment:
                    ShowSwitchCloudEnvironmentPrompt();
                    break;
            }
        }

        void ShowSwitchCloudEnvironmentPrompt()
        {
            // The same array supplies the item labels and the lookup of the chosen index, so
            // x.Which maps back to the right stage. For example, tapping the third label selects
            // stages[2].
            var stages = (CloudStage[])Enum.GetValues(typeof(CloudStage));
            var dialog = new Android.Support.V7.App.AlertDialog.Builder(CurrentActivityHelper.CurrentActivity)
                .SetNegativeButton("APP__ABBRECHEN".Localize(), (s, x) => { })
                .SetTitle("Please note: You will be logged out from the app when you change the MCS environment.")
                .SetItems(stages.Select(cs => cs.ToString()).ToArray(), (s, x) =>
                {
                    var newStage = stages[x.Which];
                    var store = GlobalAppContext.Instance;
                    // The choice is persisted before either branch runs, so it is stored even when
                    // the user is logged out straight after.
                    store.EnvironmentService.PersistUserCloudStage(newStage);
                    // With no session the stage is loaded straight away. The subtitle is then read
                    // back from EnvironmentService rather than taken from newStage, so it shows
                    // the stage actually in effect.
                    if (!store.SessionStore.SessionExists)
                    {
                        store.EnvironmentService.LoadCloudStage(newStage);
                        ViewModel.Subtitle = store.EnvironmentService.CloudStage.ToString();
                    }
                    else
                    {
                        // As the dialog title warns, a session means logout. On this path the new
                        // stage is only persisted, not loaded.
                        store.LoginService.Logout(true);
                    }
                });
            dialog.Show();
        }

        private void ShowUserAccount()
        {
            // Both branches use the tag "view_account". The null-conditional calls show nothing
            // when the context lacks the navigation interface.
            if (GlobalAppContext.Instance.Connectivity.NetworkConnectionAvailable)
            {
                NavigationService?.ShowFragment(Torrito.UserAccount.Droid.Fragments.UserAccountFragment.CreateInstance(Application.Base.Enums.UserAccountFragmentMode.Normal), "view_account");
            }
            else
            {
                NavigationService?.ShowFragment(ConnectionFailedFragment.CreateInstance(NavigateBackModeEnum.RemovePlusBeforeActionWhenConnectionIsAvailable), "view_account");
            }
        }

        private void ViewAccount()
        {
            // Only a value of true routes through the showroom dialog, which is given
            // ShowUserAccount to continue plus an error callback; otherwise the account is shown
            // directly.
            if (ViewModel.ShowroomModeEnabled == true)
            {
                Action<string, string> showErrorFragment = (title, message) => { this.ShowErrorFragment(title, message); };

                var fragmentInstance = ((AppCompatActivity)Context).SupportFragmentManager.BeginTransaction();
                _showroomAlertDialog = new ShowroomModeAlertDialog(ShowUserAccount, showErrorFragment);
                _showroomAlertDialog.Show(fragmentInstance, "password_dialog");
            }
            else
            {
                ShowUserAccount();
            }
        }


        private void ShowErrorFragment(string title, string message)
        {
            // The cancel button of the error view uses the view model's CancelButtonText.
            ErrorFragment errorFragment = ErrorFragment.CreateInstance(title, message, ViewModel.CancelButtonText, null);
            NavigationService.ShowFragment(errorFragment, "error_view_fragment");
        }
    }
}
