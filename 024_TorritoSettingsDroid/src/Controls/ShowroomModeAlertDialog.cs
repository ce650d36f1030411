/*
 * A password prompt for showroom mode, shown as a dialog fragment. OnCreateDialog builds an alert
 * with a description, a password field, and OK and cancel buttons. OK stays disabled while the
 * field is empty. Pressing it awaits the view model's login check and runs the OK action only when
 * that check returns true. Cancel runs the optional cancel action. View model error events
 * subscribed in OnAttach are passed to the error action together with a title.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Views;
using Torrito.Core.CloudConnection.Services;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Controls
{
    public class ShowroomModeAlertDialog : BaseDialogFragment<ShowroomModeAlertViewModel>
    {
        /// <summary>
        /// Kept so the text-changed handler can reach the positive button after the dialog is
        /// built.
        /// </summary>
        private SupportAlertDialog _alertDialog;
        private Context _context;
        private Action _okClickAction;
        private Action<string, string> _errorAction;
        private Action _cancelAction;

        public string Password;

        /// <summary>
        /// For the system, which re-creates the fragment after a rotation or a restored process;
        /// the re-created dialog has no actions.
        /// </summary>
        public ShowroomModeAlertDialog()
            : base(new SettingsViewModelLocatorService())
        {
        }

        /// <summary>
        /// The actions are held only in this instance, and the cancel action is optional.
        /// </summary>
        public ShowroomModeAlertDialog(Action okAction, Action<string, string> errorAction, Action cancelAction = null)
            : base(new SettingsViewModelLocatorService())
        {
            this._okClickAction = okAction;
            this._errorAction = errorAction;
            this._cancelAction = cancelAction;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // Both events go to the error action with different titles. The second argument is the
            // message text. A re-created dialog has no error action.
            ViewModel.PasswordValidationFaild += (object o, string ea) =>
            {
                this._errorAction?.Invoke(ViewModel.AuthenticationErrorTitle, ea);
            };

            ViewModel.NoInternetConnection += (object o, string ea) =>
            {
                this._errorAction?.Invoke(ViewModel.RequestErrorTitle, ea);
            };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The ShowroomDescription argument takes precedence; a missing or empty argument falls
            // back to the view model's default text.
            var showroomDescription = string.Empty;
            if (Arguments!=null)
            {
                showroomDescription = Arguments.GetString(Constants.BundleKeyConstants.ShowroomDescription, string.Empty);
            }

            _context = Activity;
            var layoutInflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;

            var contentView = layoutInflater.Inflate(Resource.Layout.settings_showroom_mode_dialog_content, null);
            var description = contentView.FindViewById<TextView>(Resource.Id.settings_showroom_description);
            description.Text = string.IsNullOrEmpty(showroomDescription) ? ViewModel.ShowroomModeAlertDescription : showroomDescription;

            var password = contentView.FindViewById<TextView>(Resource.Id.settings_showroom_password);
            password.Hint = ViewModel.SettingsShowroomAlertPasswordPlaceholder;

            _alertDialog = new SupportAlertDialog(Activity);
            _alertDialog.SetTitle(ViewModel.SettingsShowroomAlertTitle);
            _alertDialog.SetView(contentView);

            // The handler is async, so the login check runs after the click returns. A false
            // result only skips the OK action here.
            _alertDialog.SetPositiveButton(ViewModel.DialogOkButtonTitle, async (s, e) =>
            {
                var isPasswordCorrect = await this.ViewModel.CheckCustomerLogin(password.Text);
                if (isPasswordCorrect)
                {
                    _okClickAction?.Invoke();
                }
            });
            _alertDialog.SetNegativeButton(ViewModel.DialogSignOutCancelButtonTitle, (s, ev) =>
            {
                _cancelAction?.Invoke();
            });
            _alertDialog.SetCancelable(true);
            // The dialog is shown before its positive button is fetched and disabled, so OK starts
            // disabled until a password is typed.
            _alertDialog.Show();

            var positiveButton = _alertDialog.GetButton((int)DialogButtonType.Positive);
            positiveButton.Enabled = false;

            // Hooked after the button is disabled, so from the first keystroke the button's state
            // follows whether the field has text.
            password.TextChanged += TextChangedShowroomModePopup;

            return _alertDialog;
        }

        private void TextChangedShowroomModePopup(object sender, TextChangedEventArgs e)
        {
            // The sender is cast to EditText, so the password view must be an EditText at runtime
            // even though it is looked up as a TextView. Example: typing one character enables OK,
            // and deleting it disables OK again.
            if (!string.IsNullOrEmpty(((EditText)sender).Text))
            {
                var positiveButton = this._alertDialog.GetButton((int)DialogButtonType.Positive);
                positiveButton.Enabled = true;
            }
            else
            {
                var positiveButton = this._alertDialog.GetButton((int)DialogButtonType.Positive);
                positiveButton.Enabled = false;
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
        }
    }
}
