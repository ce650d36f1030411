/*
 * Settings row that runs an action when tapped instead of showing a value. Logout and
 * add-appliance first pass the showroom-mode check. Onboarding and what's-new are requested from
 * the app callback service, and view account starts UserAccountActivity. After the check,
 * ContinueNormalExecution branches on the same SettingItem again and either asks for sign-out
 * confirmation or requests the pairing wizard. Sign-out logs out and requests onboarding in one
 * step, and it shows a second alert if the logout throws a RestResponseException.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Torrito.Application.Base;
using Torrito.Core.Cloud;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Views;
using Torrito.Client.TestIds;
using Torrito.Settings.Droid.Controls;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.UserAccount.Droid.Activities;
using Torrito.UserAccount.Droid.Fragments;
using System;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Settings.Droid.Fragments;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.UserAccount.Droid.Fragments;
using Torrito.Core.Cloud;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    public class MenuItemLinkViewHolder : BaseMenuItemViewHolder<MenuItemLinkViewModel>
    {
        private ShowroomModeAlertDialog _showroomAlertDialog;
        public MenuItemLinkViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public MenuItemLinkViewHolder(View itemView) : base(itemView) { }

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
            switch (ViewModel.SettingItem)
            {
                // Both items share the showroom check; ContinueNormalExecution later tells them
                // apart by SettingItem.
                case SettingItem.Logout:
                case SettingItem.AddAppliance:
                    CheckShowroomMode();
                    break;
                case SettingItem.OverlayOnboarding:
                    GlobalAppContext.Instance.AppCallbackService.RequestOnboarding(null);
                    break;
                case SettingItem.ViewAccount:
                    var activity = new Intent(Context, typeof(UserAccountActivity));
                    ((AppCompatActivity)Context).StartActivity(activity);
                    break;
                case SettingItem.WhatsNewButton:
                    GlobalAppContext.Instance.AppCallbackService.RequestWhatsNewEventHandler(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// This runs either directly or as the showroom dialog's continuation, so it reads
        /// ViewModel.SettingItem again instead of receiving it; other items do nothing here.
        /// </summary>
        private void ContinueNormalExecution()
        {

            switch (ViewModel.SettingItem)
            {
                case SettingItem.Logout:
                    ShowSignOut();
                    break;
                case SettingItem.AddAppliance:
                    GlobalAppContext.Instance.AppCallbackService.RequestPairingWizard();
                    break;
            }
        }

        private void ShowSignOut()
        {
            // The dialog uses the sign-out button title both as its heading and as the confirm
            // label; the cancel button only dismisses it.
            var alert = new SupportAlertDialog((Activity)Context);
            alert.SetTitle(ViewModel.DialogSignOutButtonTitle);
            alert.SetMessage(ViewModel.DialogSignOutDescription);
            alert.SetPositiveButton(ViewModel.DialogSignOutButtonTitle, (sender, e) =>
            {
                try
                {
                    // Onboarding is requested only if Logout returns without throwing. A
                    // RestResponseException skips it and shows the error alert instead.
                    GlobalAppContext.Instance.LoginService.Logout(true);
                    GlobalAppContext.Instance.AppCallbackService.RequestOnboarding(null);
                }
                catch (RestResponseException offlineLoginException)
                {
                    // The localized text is preferred: an exception with an empty LocalizedMessage
                    // shows Message, and a non-empty LocalizedMessage is shown as it is.
                    var errorMessage = !string.IsNullOrEmpty(offlineLoginException.LocalizedMessage) ? offlineLoginException.LocalizedMessage : offlineLoginException.Message;
                    var errorAlert = new SupportAlertDialog((Activity)Context);
                    errorAlert.SetTitle(ViewModel.RequestErrorTitle);
                    errorAlert.SetMessage(errorMessage);
                    errorAlert.SetPositiveButton(ViewModel.DialogOkButtonTitle, (errorSender, errorEvent) => { });
                    errorAlert.Show();
                }
            });
            alert.SetNegativeButton(ViewModel.DialogSignOutCancelButtonTitle, (sender, e) => { });
            alert.Show();
        }

        private void CheckShowroomMode()
        {
            // Only a value of true shows the showroom dialog, which is given
            // ContinueNormalExecution to proceed plus an error callback; any other value proceeds
            // at once.
            if (ViewModel.ShowroomModeEnabled == true)
            {
                Action<string, string> showErrorFragment = (title, message) => { this.ShowErrorFragment(title, message); };

                var fragmentInstance = ((AppCompatActivity)Context).SupportFragmentManager.BeginTransaction();
                _showroomAlertDialog = new ShowroomModeAlertDialog(ContinueNormalExecution, showErrorFragment);
                _showroomAlertDialog.Show(fragmentInstance, "password_dialog");
            }
            else
            {
                ContinueNormalExecution();
            }
        }

        private void ShowErrorFragment(string title, string message)
        {
            // This needs NavigationService from the row's context. The cancel button of the error
            // view uses the view model's CancelButtonText.
            ErrorFragment errorFragment = ErrorFragment.CreateInstance(title, message, ViewModel.CancelButtonText, null);
            NavigationService.ShowFragment(errorFragment, "error_view_fragment");
        }
    }
}
