/*
 * Registration form for one appliance. CreateInstance stores the appliance's fabrication number
 * and name in the arguments, and OnCreateView copies them into the view model before building the
 * views. The fabrication number is shown read-only, the purchase date comes from a date picker,
 * and the footer's right button calls RegisterApplianceAsync. ViewModel_PropertyChanged runs
 * _update_all, which writes the date back into its field and enables the button as
 * CanRegisterAppliance allows. Success pushes the success screen with the more-devices flag;
 * failure offers retry or cancel.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Settings.Droid.Controls;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.RegisterAppliances;

namespace Torrito.Settings.Droid.Fragments.RegisterAppliances
{
    /// <summary>
    /// Registers the chosen appliance with its date of purchase; on success the next screen tells
    /// whether more appliances wait for registration.
    /// </summary>
    public class RegisterApplianceFragment : SettingsBaseFragment<RegisterApplianceViewModel>
    {
        /// <summary>
        /// Both set in OnCreateView; _update_all takes a non-null _footer as the sign that the
        /// views exist.
        /// </summary>
        private EditText _dateEditText;
        private FooterNavigationControl _footer;

        public static RegisterApplianceFragment CreateInstance(string fabricationNumber, string applianceName)
        {
            var bundle = new Bundle();
            // These keys are read back in OnCreateView and must match there.
            bundle.PutString("FabricationNumber", fabricationNumber);
            bundle.PutString("ApplianceName", applianceName);
            return new RegisterApplianceFragment { Arguments = bundle };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set before the views are built, since the fabrication number field shows this value.
            ViewModel.FabricationNumber = Arguments?.GetString("FabricationNumber");
            ViewModel.ApplianceName = Arguments?.GetString("ApplianceName");

            var view = inflater.Inflate(Resource.Layout.settings_registerappliances_register_fragment, container, false);
            view.FindViewById<TextView>(Resource.Id.registerappliance_info_textview).Text = ViewModel.RegisterAppliancesDescription;
            var fabricationNumber = view.FindViewById<EditText>(Resource.Id.registerappliance_fabnumber_edittext);
            fabricationNumber.Hint = ViewModel.FabricationNumberText;
            fabricationNumber.Text = ViewModel.FabricationNumber;
            // Read-only: the appliance was picked on the unregistered-appliances list.
            fabricationNumber.Enabled = false;

            _dateEditText = view.FindViewById<EditText>(Resource.Id.registerappliance_date_edittext);
            _dateEditText.Hint = ViewModel.DateOfPurchaseText;
            // A click opens a picker instead of taking typed text; the chosen date goes to the
            // view model and returns to the field through _update_all.
            _dateEditText.Click += (sender, e) =>
            {
                var today = DateTime.Today;
                // DatePickerDialog counts months from 0 while DateTime counts from 1, so 15 March
                // opens as year, 2, 15; the picker starts on today.
                var picker = new DatePickerDialog(Activity, (s, date) => ViewModel.DateOfPurchase = date.Date, today.Year, today.Month - 1, today.Day);
                picker.Show();
            };

            _footer = view.FindViewById<FooterNavigationControl>(Resource.Id.registerappliance_footer);
            _footer.IsLeftButtonVisible = ViewStates.Gone;
            _footer.RightButtonName = ViewModel.RegisterApplianceButtonTitle;
            _footer.RightButtonClicked += async (sender, e) => await ViewModel.RegisterApplianceAsync();
            return view;
        }

        protected override void SubscribeCallbacks()
        {
            base.SubscribeCallbacks();
            ViewModel.ApplianceRegisteredSuccessfully += ApplianceRegisteredSuccessfully;
            ViewModel.ApplianceRegisterFailed += ApplianceRegisterFailed;
        }

        protected override void UnSubscribeCallbacks()
        {
            ViewModel.ApplianceRegisteredSuccessfully -= ApplianceRegisteredSuccessfully;
            ViewModel.ApplianceRegisterFailed -= ApplianceRegisterFailed;
            base.UnSubscribeCallbacks();
        }

        /// <summary>
        /// The success screen goes on the back stack above this form, whose entry the list tagged
        /// "register_appliance"; popping that tag inclusive from the success screen removes both
        /// and shows the list again.
        /// </summary>
        private void ApplianceRegisteredSuccessfully(object sender, bool moreDevices)
        {
            (Activity as ISinglePaneFragmentNavigation)?.ShowFragment(RegisterApplianceSuccessfulFragment.CreateInstance(moreDevices), "register_appliance_successful");
        }

        private void ApplianceRegisterFailed(object sender, string error)
        {
            var alert = new SupportAlertDialog(Activity);
            alert.SetMessage(ViewModel.RegistrationErrorInfo);
            // Retry runs the registration again with the same fabrication number and date; cancel
            // only closes the dialog.
            alert.SetPositiveButton(ViewModel.RegistrationErrorRetry, async (s, e) => await ViewModel.RegisterApplianceAsync());
            alert.SetNegativeButton(ViewModel.RegistrationErrorCancel, (s, e) => { });
            alert.Show();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _update_all();
        }

        protected override void _update_all()
        {
            // Property changes can arrive before OnCreateView; then there are no views to update.
            if (_footer == null)
            {
                return;
            }

            // A null date clears the field; ToShortDateString formats with the current culture.
            _dateEditText.Text = ViewModel.DateOfPurchase?.ToShortDateString();
            _footer.IsRightButtonEnabled = ViewModel.CanRegisterAppliance;
        }
    }
}
