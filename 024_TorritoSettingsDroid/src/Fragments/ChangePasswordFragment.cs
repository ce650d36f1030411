/*
 * Builds the change-password form from view-model texts and pushes every edit of both fields into
 * the view model. ViewModel_PropertyChanged runs _update_all, which sets the page title through
 * the host and enables the save button as CanChangePassword allows. Saving calls
 * ChangePasswordAsync, and its outcome comes back as two events. Success goes back one screen;
 * failure shows an alert with the error text. Those handlers are attached in SubscribeCallbacks
 * and removed in UnSubscribeCallbacks.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.ChangePassword;

namespace Torrito.Settings.Droid.Fragments
{
    /// <summary>
    /// Changes the account's password: the old and the new password go to the view model as they
    /// are typed, and saving is possible while the view model allows it.
    /// </summary>
    public class ChangePasswordFragment : SettingsBaseFragment<ChangePasswordViewModel>
    {
        /// <summary>
        /// Kept so _update_all can enable or disable it; null until OnCreateView has run.
        /// </summary>
        private Button _changeButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.settings_changepassword_fragment, container, false);
            view.FindViewById<TextView>(Resource.Id.changepassword_description_textview).Text = ViewModel.ChangePasswordDescription;
            var oldPassword = view.FindViewById<EditText>(Resource.Id.changepassword_oldpassword_edittext);
            var newPassword = view.FindViewById<EditText>(Resource.Id.changepassword_newpassword_edittext);
            oldPassword.Hint = ViewModel.OldPasswordTitle;
            newPassword.Hint = ViewModel.NewPasswordTitle;
            // TextChanged fires on every edit, so the view model holds the field's current text at
            // each keystroke.
            oldPassword.TextChanged += (sender, e) => ViewModel.OldPassword = oldPassword.Text;
            newPassword.TextChanged += (sender, e) =>
            {
                // Stored first, so the validation result read next can reflect the text just
                // typed.
                ViewModel.NewPassword = newPassword.Text;
                // The rule's message shows on the field while the rule refuses the password (an
                // empty field counts as valid); null clears it.
                newPassword.Error = ViewModel.PasswordValidationResult.IsValid ? null : ViewModel.PasswordValidationResult.Error;
            };

            _changeButton = view.FindViewById<Button>(Resource.Id.changepassword_changepassword_button);
            _changeButton.Text = ViewModel.SavePasswordButtonTitle;
            _changeButton.Click += async (sender, e) => await ViewModel.ChangePasswordAsync();
            return view;
        }

        /// <summary>
        /// The settings screen this one leaves for shows the activity's own title again.
        /// </summary>
        public override void OnDestroyView()
        {
            (Activity as ISinglePaneFragmentNavigation)?.SetDefaultTitle();
            base.OnDestroyView();
        }

        protected override void SubscribeCallbacks()
        {
            base.SubscribeCallbacks();
            ViewModel.ChangePasswordSuccessful += ChangePasswordSuccessful;
            ViewModel.ChangePasswordFailed += ChangePasswordFailed;
        }

        protected override void UnSubscribeCallbacks()
        {
            // Detached before the base's own teardown, the reverse of the order used in
            // SubscribeCallbacks.
            ViewModel.ChangePasswordSuccessful -= ChangePasswordSuccessful;
            ViewModel.ChangePasswordFailed -= ChangePasswordFailed;
            base.UnSubscribeCallbacks();
        }

        private void ChangePasswordSuccessful(object sender, EventArgs e)
        {
            // In a host that stacked this screen with ShowFragment, Back pops it, and
            // OnDestroyView then restores the host's default title.
            Activity?.OnBackPressed();
        }

        private void ChangePasswordFailed(object sender, string error)
        {
            var alert = new Application.Droid.Base.Views.SupportAlertDialog(Activity);
            alert.SetTitle(ViewModel.ErrorTitleOnPasswordChange);
            alert.SetMessage(error);
            // OK only closes the dialog; both fields keep their text for another try.
            alert.SetPositiveButton(ViewModel.DialogOkButton, (s, e) => { });
            alert.Show();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _update_all();
        }

        protected override void _update_all()
        {
            // Context is the host activity: a host implementing ISinglePaneFragmentNavigation gets
            // the title through its SetTitle, and any other host has it set as the activity title.
            if (Context is ISinglePaneFragmentNavigation navigation)
            {
                navigation.SetTitle(ViewModel.PageTitle);
            }
            else
            {
                Activity.Title = ViewModel.PageTitle;
            }

            // Null before OnCreateView, when a property change can already reach _update_all.
            if (_changeButton != null)
            {
                _changeButton.Enabled = ViewModel.CanChangePassword;
            }
        }
    }
}
