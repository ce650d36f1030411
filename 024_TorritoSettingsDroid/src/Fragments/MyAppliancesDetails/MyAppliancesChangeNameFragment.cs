/*
 * Lets the user rename one appliance. The fabrication number and current name come in through the
 * fragment arguments, every edit copies the field's text into the view model's ApplianceName, and
 * the button sends the rename for that fabrication number. The save button is enabled only when
 * the view model reports a valid name and the connectivity check in OnResume found the appliance
 * connected. View-model events are wired in OnAttach and removed in OnDetach: a failure shows an
 * alert, a missing network pushes a connection-error fragment, and success closes the loading
 * dialog and goes back. Changes to IsDataLoading show or hide a progress dialog.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Torrito.Application.Base.Enums;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Client.TestIds;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.MyAppliancesDetails;

namespace Torrito.Settings.Droid.Fragments.MyAppliancesDetails
{
    public class MyAppliancesChangeNameFragment : SettingsBaseFragment<MyAppliancesChangeNameViewModel>
    {
        /// <summary>
        /// Identity of the appliance being renamed. OnCreate reads it from the arguments, falling
        /// back to the saved state, and it is passed to both the connectivity check and the rename
        /// call.
        /// </summary>
        private string _fabricationNumber;
        private string _currentApplianceName;
        /// <summary>
        /// Starts false, so the save button stays disabled until OnResume's connectivity check
        /// completes with true.
        /// </summary>
        private bool _isApplianceConnected;

        private ISinglePaneFragmentNavigation _navigationService;
        private ProgressDialog _progress;
        private TextView _applianceEditTextView;
        private EditText _applianceEditEditText;
        private TextInputLayout _applianceEditTextInputLayoutView;
        private Button _applianceEditButton;

        /// <summary>
        /// Stores both values under the same keys that OnCreate reads back. RetainInstance keeps
        /// this instance and its fields across configuration changes.
        /// </summary>
        public static MyAppliancesChangeNameFragment CreateInstance(string fabricationNumber, string currentApplianceName)
        {
            var myAppliancesChangeNameFragment = new MyAppliancesChangeNameFragment();
            var bundle = new Bundle();
            bundle.PutString("FabricationNumber", fabricationNumber);
            bundle.PutString("CurrentApplianceName", currentApplianceName);
            myAppliancesChangeNameFragment.Arguments = bundle;
            myAppliancesChangeNameFragment.RetainInstance = true;

            return myAppliancesChangeNameFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _fabricationNumber = Arguments?.GetString("FabricationNumber");
            _currentApplianceName = Arguments?.GetString("CurrentApplianceName");
            // A blank or whitespace-only argument counts as missing, so the saved state is tried
            // next. If that is blank too, the fragment refuses to start by throwing. For example,
            // a current name of three spaces ends in the exception below.
            if (string.IsNullOrWhiteSpace(_fabricationNumber))
            {
                _fabricationNumber = savedInstanceState?.GetString("FabricationNumber");
                if (string.IsNullOrWhiteSpace(_fabricationNumber))
                {
                    throw new InvalidOperationException("FabricationNumber must be set in the bundle arguments.");
                }
            }
            if (string.IsNullOrWhiteSpace(_currentApplianceName))
            {
                _currentApplianceName = savedInstanceState?.GetString("CurrentApplianceName");
                if (string.IsNullOrWhiteSpace(_currentApplianceName))
                {
                    throw new InvalidOperationException("CurrentApplianceName must be set in the bundle arguments.");
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated with no parent, so layout parameters on the layout's root element are not
            // applied against a container.
            var view = inflater.Inflate(Resource.Layout.settingsappliance_editappliance, null);
            _applianceEditTextView = view.FindViewById<TextView>(Resource.Id.myappliancesedit_title_textview);
            _applianceEditTextInputLayoutView = view.FindViewById<TextInputLayout>(Resource.Id.myappliancesedit_appliancename_textinputlayout);
            _applianceEditEditText = view.FindViewById<TextInputEditText>(Resource.Id.myappliancesedit_appliancename_edit);
            _applianceEditButton = view.FindViewById<Button>(Resource.Id.myappliancesedit_changename_button);

            _applianceEditTextView.Text = ViewModel.ChangeNameHeaderTitle;
            _applianceEditTextInputLayoutView.Hint = ViewModel.ChangeNameLabelTitle;
            // The current name is both prefilled and used as the hint, so it shows again if the
            // user clears the field.
            _applianceEditEditText.Hint = _currentApplianceName;
            _applianceEditEditText.Text = _currentApplianceName;
            _applianceEditEditText.ContentDescription = TestIds.SettingsMyAppliancesDetailsEditNameTextField;
            // Each edit writes the full text to ViewModel.ApplianceName. A resulting
            // IsApplianceNameValid change reaches ViewModel_PropertyChanged and re-evaluates the
            // button.
            _applianceEditEditText.TextChanged += _applianceEditEditText_TextChanged;

            // On portrait tablets the window neither resizes nor pans when the soft keyboard
            // opens.
            if (LayoutHelper.IsTablet && LayoutHelper.InterfaceOrientation == OrientationEnum.Portrait)
            {
                Activity.Window.SetSoftInputMode(SoftInput.AdjustNothing);
            }

            _applianceEditButton.Text = ViewModel.ChangeNameButtonTitle;
            _applianceEditButton.ContentDescription = TestIds.SettingsMyAppliancesDetailsSaveNameButton;
            // The new name is whatever the text handler last wrote to the view model. The outcome
            // comes back through the view-model events subscribed in OnAttach, not through this
            // await.
            _applianceEditButton.Click += async (sender, e) =>
            {
                await ViewModel.ChangeApplianceNameAsync(_fabricationNumber);
            };

            return view;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // Navigation is available only when the hosting context implements
            // ISinglePaneFragmentNavigation. Otherwise the field stays null.
            if (context is ISinglePaneFragmentNavigation fragmentNavigation)
            {
                _navigationService = fragmentNavigation;
            }

            // These subscriptions pair with the removals in OnDetach, so each attach adds one
            // handler per event.
            ViewModel.NoActiveNetworkConnectionEvent += ShowNoInternetConnectionErrorMessage;
            ViewModel.NameChangeFailed += NameChangeFailed;
            ViewModel.NameSuccessfullyChanged += NameSuccessfullyChanged;
        }

        public override async void OnResume()
        {
            base.OnResume();

            // This is async void, so its result arrives after resume. The button's enabled state
            // is recalculated when this value lands.
            _isApplianceConnected = await ViewModel.IsDeviceConnected(_fabricationNumber);
            _update_canChangeApplianceName();
        }

        public override void OnPause()
        {
            base.OnPause();

            // Hides the soft keyboard when the screen is left. It uses whichever view currently
            // holds focus.
            DismissKeyboard();
        }

        public override void OnDetach()
        {
            base.OnDetach();

            _navigationService = null;

            ViewModel.NoActiveNetworkConnectionEvent -= ShowNoInternetConnectionErrorMessage;
            ViewModel.NameChangeFailed -= NameChangeFailed;
            ViewModel.NameSuccessfullyChanged -= NameSuccessfullyChanged;
            // Removes the text handler that OnCreateView added, together with the view-model
            // handlers.
            _applianceEditEditText.TextChanged -= _applianceEditEditText_TextChanged;
        }

        private void _applianceEditEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            ViewModel.ApplianceName = e.Text.ToString();
        }

        /// <summary>
        /// Shows the view model's error text in a modal alert whose OK button only closes it. On
        /// Lollipop and later the alert uses the RemoveApplianceDarkDialog style.
        /// </summary>
        private void NameChangeFailed(object sender, string error)
        {
            Android.Support.V7.App.AlertDialog.Builder builder;

            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.Lollipop)
            {
                builder = new Android.Support.V7.App.AlertDialog.Builder(Activity, Resource.Style.RemoveApplianceDarkDialog);
            }
            else
            {
                builder = new Android.Support.V7.App.AlertDialog.Builder(Activity);
            }

            builder.SetMessage(error).SetPositiveButton(Android.Resource.String.Ok, (s, e) =>
            {

            }).Show();
        }

        private void ShowNoInternetConnectionErrorMessage(object sender, NoActiveNetworkConnectionEventArguments e)
        {
            // Pushes the connection-failed screen under the tag error_appliance_details_editname.
            _navigationService.ShowFragment(ConnectionFailedFragment.CreateInstance(), "error_appliance_details_editname");
        }

        private void NameSuccessfullyChanged(object sender, EventArgs e)
        {
            // Closes any progress dialog before navigating back, so the dialog does not outlive
            // the screen.
            DismissLoadingDialog();
            Activity?.OnBackPressed();
        }

        private void ShowLoadingDialog()
        {
            // The dialog is built once and reused. Outside taps do not cancel it, but any other
            // cancel, such as the back key, also navigates back.
            if (_progress == null)
            {
                _progress = new ProgressDialog(Context);
                _progress.SetCanceledOnTouchOutside(false);
                _progress.CancelEvent += (sender, e) =>
                {
                    Activity?.OnBackPressed();
                };
            }

            _progress.Show();
        }

        private void DismissLoadingDialog()
        {
            // Only a dialog that is showing is dismissed and released. _progress then becomes
            // null, so the next ShowLoadingDialog builds a fresh one.
            if (_progress != null && _progress.IsShowing)
            {
                _progress.Dismiss();
                _progress.Dispose();
                _progress = null;
            }
        }

        private void DismissKeyboard()
        {
            var view = View?.FindFocus();
            if (view != null)
            {
                var inputMethodManager = (InputMethodManager)Context.GetSystemService(Context.InputMethodService);
                inputMethodManager?.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means any property may have changed, so everything is
            // refreshed.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
                return;
            }

            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsDataLoading):
                    _update_isDataLoading();
                    break;

                case nameof(ViewModel.IsApplianceNameValid):
                    _update_canChangeApplianceName();
                    break;
            }
        }

        protected override void _update_all()
        {
            _update_isDataLoading();
            _update_canChangeApplianceName();
        }

        private void _update_isDataLoading()
        {
            if (ViewModel.IsDataLoading)
            {
                ShowLoadingDialog();
            }
            else
            {
                DismissLoadingDialog();
            }
        }

        private void _update_canChangeApplianceName()
        {
            // Both conditions are required. A valid name with a disconnected appliance leaves the
            // button disabled, and so does a connected appliance with an invalid name.
            _applianceEditButton.Enabled = ViewModel.IsApplianceNameValid && _isApplianceConnected;
        }
    }
}
