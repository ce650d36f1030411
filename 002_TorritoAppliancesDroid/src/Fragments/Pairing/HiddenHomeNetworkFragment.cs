/*
 * Screen where the user enters a home network by hand: a network name, a security mode chosen from
 * three radio buttons, and a password. OnCreateView fills the labels from the view model, keeps
 * the inputs in fields and attaches their handlers. From then on each edit or radio change is
 * written straight into the view model. OnPause detaches the handlers and OnResume attaches them
 * again, so input is forwarded only while the screen is active. The view model answers through
 * ShowPasswordSection, which shows or hides the password headline and input.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.BaseViews.Controls.EditText;
using Torrito.Application.Droid.BaseViews.Controls.EditText.Validation;
using Torrito.Appliances.Models;
using Torrito.Appliances.ViewModels.Pairing;
using Android.Support.Design.Widget;
using System.ComponentModel;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class HiddenHomeNetworkFragment : BasePairingFragment<HiddenHomeNetworkViewModel>
    {
        private TextInputEditText _networkNameEditText;
        private TextView _passwordHeadline;
        private TextInputLayout _passwordInputLayout;
        private TextInputEditText _passwordEditText;
        private RadioGroup _securityRadioGroup;
        
        protected override int ContentLayoutId => Resource.Layout.pairing_hidden_home_network;

        public HiddenHomeNetworkFragment(HiddenHomeNetworkViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The returned view holds every control looked up below. Each field is set here, so
            // the lifecycle methods and the property handler further down rely on OnCreateView
            // having run first.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            view.FindViewById<TextView>(Resource.Id.appliance_other_wifi_network_headline).Text = ViewModel.NetworkNameTitle;
            view.FindViewById<TextView>(Resource.Id.appliance_other_wifi_security_headline).Text = ViewModel.SecurityHeadline;

            // Kept in a field, unlike the other headlines, because its visibility changes later
            // with ShowPasswordSection.
            _passwordHeadline = view.FindViewById<TextView>(Resource.Id.appliance_other_wifi_password_headline);
            _passwordHeadline.Text = ViewModel.PasswordTitle;

            view.FindViewById<RadioButton>(Resource.Id.appliance_other_wifi_security_wpa_radiobutton).Text = ViewModel.SecurityWPAText;
            view.FindViewById<RadioButton>(Resource.Id.appliance_other_wifi_security_wep_radiobutton).Text = ViewModel.SecurityWEPText;
            view.FindViewById<RadioButton>(Resource.Id.appliance_other_wifi_security_none_radiobutton).Text = ViewModel.SecurityNoneText;

            _networkNameEditText = view.FindViewById<TextInputEditText>(Resource.Id.appliance_other_wifi_networkname_edittext);
            _networkNameEditText.Hint = ViewModel.Placeholder;
            // TextChanged is attached here, removed in OnPause and attached again in OnResume.
            _networkNameEditText.TextChanged += _networkEditText_TextChanged;

            _passwordInputLayout = view.FindViewById<TextInputLayout>(Resource.Id.appliance_other_wifi_password_inputlayout);
            _passwordEditText = view.FindViewById<TextInputEditText>(Resource.Id.appliance_other_wifi_password_edittext);
            _passwordEditText.Hint = ViewModel.Placeholder;
            _passwordEditText.TextChanged += _passwordEditText_TextChanged;

            _securityRadioGroup = view.FindViewById<RadioGroup>(Resource.Id.appliance_other_wifi_security_radiogroup);
            _securityRadioGroup.CheckedChange += _securityRadioGroup_CheckedChange;
            // The check is made after CheckedChange is attached, so the handler runs at once and
            // sets ViewModel.SecurityMode to WPA. Checked before the handler was attached, the WPA
            // button would show as selected while the view model's mode stayed unset.
            _securityRadioGroup.Check(Resource.Id.appliance_other_wifi_security_wpa_radiobutton);

            // Drops focus from the hierarchy once setup is done.
            view.ClearFocus();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Removing before adding keeps exactly one subscription per handler. After
            // OnCreateView the handlers are already attached, so adding them again in the first
            // OnResume would otherwise run each one twice per event.
            _networkNameEditText.TextChanged -= _networkEditText_TextChanged;
            _networkNameEditText.TextChanged += _networkEditText_TextChanged;
            _passwordEditText.TextChanged -= _passwordEditText_TextChanged;
            _passwordEditText.TextChanged += _passwordEditText_TextChanged;
            _securityRadioGroup.CheckedChange -= _securityRadioGroup_CheckedChange;
            _securityRadioGroup.CheckedChange += _securityRadioGroup_CheckedChange;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Detaching stops edits and radio changes from reaching the view model while the
            // screen is paused.
            _networkNameEditText.TextChanged -= _networkEditText_TextChanged;
            _passwordEditText.TextChanged -= _passwordEditText_TextChanged;
            _securityRadioGroup.CheckedChange -= _securityRadioGroup_CheckedChange;
        }

        private void _passwordEditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on every keystroke and copies the whole current text, so ViewModel.Password
            // always matches the field rather than collecting the changes.
            ViewModel.Password = _passwordEditText.Text;
        }

        private void _networkEditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.NetworkName = _networkNameEditText.Text;
        }

        private void _securityRadioGroup_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            // These are separate checks on the checked button ID, and at most one can match. Any
            // other ID, such as the value RadioGroup reports when it is cleared, leaves
            // SecurityMode as it was.
            if (e.CheckedId == Resource.Id.appliance_other_wifi_security_wpa_radiobutton)
            {
                ViewModel.SecurityMode = WifiSecurityProtocol.WPA;
            }
            if (e.CheckedId == Resource.Id.appliance_other_wifi_security_wep_radiobutton)
            {
                ViewModel.SecurityMode = WifiSecurityProtocol.WEP;
            }
            if (e.CheckedId == Resource.Id.appliance_other_wifi_security_none_radiobutton)
            {
                ViewModel.SecurityMode = WifiSecurityProtocol.Open;
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            base.ViewModel_PropertyChanged(sender, e);
            // The base handler runs first for every property. Only ShowPasswordSection is handled
            // here.
            if (e.PropertyName == nameof(ViewModel.ShowPasswordSection))
            {
                // Invisible rather than Gone, so the hidden password section keeps its space and
                // the layout does not shift when it is toggled. For example, ShowPasswordSection
                // false hides both the headline and the input layout.
                var visibility = ViewModel.ShowPasswordSection ? ViewStates.Visible : ViewStates.Invisible;
                _passwordInputLayout.Visibility = visibility;
                _passwordHeadline.Visibility = visibility;
            }
        }
    }
}
