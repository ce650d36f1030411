/*
 * Pairing step with a description and a password field whose hint text comes from the view model.
 * While the step is resumed, every edit in the field is copied into ViewModel.Password.
 */
using Android.OS;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class BasePasswordFragment<T> : BasePairingFragment<T> where T : BasePasswordViewModel
    {
        private TextInputEditText _passwordEditText;

        protected override int ContentLayoutId => Resource.Layout.pairing_base_password;

        public BasePasswordFragment(T viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            view.FindViewById<TextView>(Resource.Id.appliance_password_description_text).Text = ViewModel.Description;

            view.FindViewById<TextInputLayout>(Resource.Id.appliance_password_textInputLayout).Hint = ViewModel.TextFieldHint;
            _passwordEditText = view.FindViewById<TextInputEditText>(Resource.Id.appliance_password_edittext);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Attached in OnResume and detached in OnPause, so edits reach the view model only
            // while this step is active.
            _passwordEditText.TextChanged += PasswordEditText_TextChanged;
        }

        public override void OnPause()
        {
            base.OnPause();

            _passwordEditText.TextChanged -= PasswordEditText_TextChanged;
        }

        private void PasswordEditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The whole current text is copied on each change, so after the last edit Password
            // matches the field, including an empty value when the field is cleared.
            ViewModel.Password = _passwordEditText.Text;
        }
    }
}
