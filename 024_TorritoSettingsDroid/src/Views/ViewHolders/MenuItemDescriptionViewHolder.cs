/*
 * Settings row with a title and an optional description that navigates on tap according to the
 * view model's SettingItem. A tap opens the appliance list fragment, one of several web pages, or
 * the change-password flow. Web pages open in WebViewActivity when the network is available, and
 * otherwise a connection-failed fragment is shown. When showroom mode is on, change password first
 * goes through the showroom dialog, which is given the way on to the password fragment and a
 * callback that reports errors as an ErrorFragment. The click handler is attached and detached
 * through RegisterEvents and UnregisterEvents.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Views;
using Torrito.Settings.Droid.Controls;
using Torrito.Settings.Droid.Fragments;
using Torrito.Settings.Droid.Fragments.Gateways;
using Torrito.Settings.Droid.Fragments.MyAppliancesList;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    public class MenuItemDescriptionViewHolder : BaseMenuItemViewHolder<MenuItemDescriptionViewModel>
    {
        private TextView _descriptionTextView;
        private ShowroomModeAlertDialog _showroomAlertDialog;

        public MenuItemDescriptionViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        public MenuItemDescriptionViewHolder(View itemView) : base(itemView)
        {
            _descriptionTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitem_description);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            if (_descriptionTextView != null)
            {
                // A null, empty or whitespace-only description collapses the label with Gone, so
                // it takes no space. For example, "  " hides the label and "Details" shows it.
                _descriptionTextView.Visibility = string.IsNullOrWhiteSpace(ViewModel?.Description) ? ViewStates.Gone : ViewStates.Visible;
                _descriptionTextView.Text = ViewModel?.Description;
            }
        }

        public override void RegisterEvents()
        {
            base.RegisterEvents();
            // Base registration runs first; UnregisterEvents removes this handler before calling
            // the base, in the reverse order.
            ItemView.Click += ItemViewClick;
        }

        public override void UnregisterEvents()
        {
            ItemView.Click -= ItemViewClick;
            base.UnregisterEvents();
        }

        private void ItemViewClick(object sender, System.EventArgs e)
        {
            // Without a navigation-capable context no case could show anything, so the tap is
            // ignored; SettingItem values not listed below are ignored as well.
            if (NavigationService == null) { return; }
            var item = ViewModel.SettingItem;
            switch (item)
            {
                case SettingItem.MyAppliances:
                    NavigationService.ShowFragment(MyAppliancesListFragment.CreateInstance(), "appliances_list");
                    break;
                case SettingItem.PrivacyPolicy:
                    OpenWebView(WebViewTypesEnum.Privacy);
                    break;
                case SettingItem.WebPageLegalNotice:
                    OpenWebView(WebViewTypesEnum.LegalNotice);
                    break;
                case SettingItem.TermsAndConditions:
                    OpenWebView(WebViewTypesEnum.TermsOfUse);
                    break;
                case SettingItem.Imprint:
                    OpenWebView(WebViewTypesEnum.Imprint);
                    break;
                case SettingItem.WebPageOnboarding:
                    OpenWebView(WebViewTypesEnum.Onboarding);
                    break;
                case SettingItem.ChangePassword:
                    ChangePassword();
                    break;
            }
        }

        private void OpenWebView(WebViewTypesEnum webViewType)
        {
            // Only the offline branch uses NavigationService. The online branch starts an activity
            // from the context, which is cast to AppCompatActivity.
            if (!GlobalAppContext.Instance.Connectivity.NetworkConnectionAvailable)
            {
                NavigationService.ShowFragment(ConnectionFailedFragment.CreateInstance(NavigateBackModeEnum.RemovePlusBeforeActionWhenConnectionIsAvailable), "webview_fragment");
            }
            else
            {
                ((AppCompatActivity)Context).StartActivity(WebViewActivity.CreateIntent(Context, webViewType));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _descriptionTextView?.Dispose();
                _descriptionTextView = null;
            }
            base.Dispose(disposing);
        }

        private void ChangePassword()
        {
            // Only a value of true sends the user through the showroom dialog; any other value
            // opens the password fragment directly.
            if (ViewModel.ShowroomModeEnabled == true)
            {
                Action<string, string> showErrorFragment = (title, message) => { this.ShowErrorFragment(title, message); };

                var fragmentInstance = ((AppCompatActivity)Context).SupportFragmentManager.BeginTransaction();
                // The dialog is given OpenChangePasswordFragment as the way forward plus the error
                // callback, and it is kept in a field while it is shown.
                _showroomAlertDialog = new ShowroomModeAlertDialog(OpenChangePasswordFragment, showErrorFragment);
                _showroomAlertDialog.Show(fragmentInstance, "password_dialog");
            }
            else
            {
                OpenChangePasswordFragment();
            }
        }

        private void OpenChangePasswordFragment()
        {
            NavigationService.ShowFragment(new ChangePasswordFragment(), "change_password");
        }

        private void ShowErrorFragment(string title, string message)
        {
            // The cancel button of the error view uses the view model's CancelButtonText.
            ErrorFragment errorFragment = ErrorFragment.CreateInstance(title, message, ViewModel.CancelButtonText, null);
            NavigationService.ShowFragment(errorFragment, "error_view_fragment");
        }
    }
}
