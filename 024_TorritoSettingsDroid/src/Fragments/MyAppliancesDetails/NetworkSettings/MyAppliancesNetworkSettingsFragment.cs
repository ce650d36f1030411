/*
 * Shows the network configuration of one appliance, identified by a host name, as a read-only
 * preference screen, and lets the user edit it in a dialog. The host name comes from the fragment
 * arguments or saved state, and the view model loads the data for it; PropertyChanged
 * notifications then copy the values into the preference summaries. An options menu item builds
 * the edit dialog, whose five fields push every text change into the view model, while changes of
 * IsFormValid recolour the last edited field and the save button's enabled state. Save and retry
 * send the view model's values to the appliance. The view model's success, failure and
 * no-connection events lead to alert dialogs or error fragments.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Preferences;
using Android.Views;
using Android.Widget;

using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.MyAppliancesNetworkSettings;
using Torrito.Client.TestIds;

using System;
using System.ComponentModel;

namespace Torrito.Settings.Droid.Fragments.MyAppliancesDetails.NetworkSettings
{
    public class MyAppliancesNetworkSettingsFragment : SettingsBasePreferenceFragment<MyAppliancesNetworkSettingsViewModel>
    {
        //--------------------------------------------------------------
        // private variables
        //--------------------------------------------------------------
        private ISinglePaneFragmentNavigation _navigationService;

        /// <summary>
        /// This is the host name of the appliance being shown. It is read in SetupArguments and
        /// written to saved state so it survives recreation.
        /// </summary>
        private string _hostName;

        /// <summary>
        /// These are the read-only rows of the preference screen, found in SetupPreferences. Their
        /// summaries start as NoValueString and are replaced once data is loaded.
        /// </summary>
        private Preference _wifiName;
        private Preference _ipAdress;
        private Preference _subnetMask;
        private Preference _router;
        private Preference _dns1;
        private Preference _dns2;

        private IMenu _menu;
        
        /// <summary>
        /// One dialog instance, created in OnAttach, is reused every time the edit dialog opens;
        /// only its content view is rebuilt.
        /// </summary>
        private SupportAlertDialog _alertDialog;

        /// <summary>
        /// This placeholder summary is shown for any value that is null or empty.
        /// </summary>
        private const string NoValueString = "-";
        /// <summary>
        /// These fields of the edit dialog are replaced each time SetupDialog inflates a new
        /// content view.
        /// </summary>
        private EditText _ipEditText;
        private EditText _maskEditText;
        private EditText _routerEditText;
        private EditText _dns1EditText;
        private EditText _dns2EditText;

        /// <summary>
        /// Holds the field that last raised TextChanged. _update_EditTextError tints only this
        /// field, and while it is null that method changes neither tint nor save button.
        /// </summary>
        private EditText _currentEditTextControl;

        //--------------------------------------------------------------
        // private constructor and static initializer
        //--------------------------------------------------------------

        private MyAppliancesNetworkSettingsFragment()
            : base(new SettingsViewModelLocatorService())
        { }

        /// <summary>
        /// Stores the host name under the "HostName" key that SetupArguments and
        /// OnSaveInstanceState also use. RetainInstance keeps this fragment object across
        /// configuration changes.
        /// </summary>
        public static MyAppliancesNetworkSettingsFragment CreateInstance(string hostName)
        {
            var bundle = new Bundle();
            bundle.PutString("HostName", hostName);
            MyAppliancesNetworkSettingsFragment fragment = new MyAppliancesNetworkSettingsFragment
            {
                Arguments = bundle,
                RetainInstance = true
            };

            return fragment;
        }

        //--------------------------------------------------------------
        // overrides Android Life-cycle methods
        //--------------------------------------------------------------

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Writing the host name here lets SetupArguments fall back to it when the arguments
            // lack a usable one.
            outState.PutString("HostName", _hostName);
        }

        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);

            // Without this, OnCreateOptionsMenu is not called and the edit item never appears.
            HasOptionsMenu = true;

            // The navigation service is taken from the host only when it implements the interface;
            // otherwise the field stays null.
            if (context is ISinglePaneFragmentNavigation navigationService)
            {
                _navigationService = navigationService;
            }

            // Subscribe to ViewModel events
            ViewModel.NoActiveNetworkConnectionEvent += ShowNoInternetConnectionErrorMessage;
            // OnDetach removes these same four handlers, so each attach and detach pair leaves no
            // handler from this fragment on the view model.
            ViewModel.NetworkSettingsDataRetrivalFailed += NetworkSettingsDataRetrivalFailed;
            ViewModel.NetworkSettingsChangeFailed += NetworkSettingsChangeFailed;
            ViewModel.NetworkSettingsSuccessfullyChanged += NetworkSettingsSuccessfullyChanged;

            // The shared edit dialog is created against the current activity.
            _alertDialog = new SupportAlertDialog(Activity);
        }

        public override void OnDetach()
        {
            base.OnDetach();

            _navigationService = null;

            ViewModel.NoActiveNetworkConnectionEvent -= ShowNoInternetConnectionErrorMessage;
            ViewModel.NetworkSettingsDataRetrivalFailed -= NetworkSettingsDataRetrivalFailed;
            ViewModel.NetworkSettingsChangeFailed -= NetworkSettingsChangeFailed;
            ViewModel.NetworkSettingsSuccessfullyChanged -= NetworkSettingsSuccessfullyChanged;
        }

        /// <summary>
        /// SetupArguments runs before SetupPreferences, so a missing host name ends creation with
        /// an exception before any row is filled in. The preferences XML must already be loaded for
        /// the key lookups in SetupPreferences to succeed.
        /// </summary>
        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
        {
            // Load the xml file containing information about the settings
            SetPreferencesFromResource(Resource.Xml.settings_devicedetails_networksettings_preference, rootKey);

            // Load arguments from onSaveInstanceState or if it was no saved state as a attached fragment
            SetupArguments(savedInstanceState);

            // Setup the preferences from the preferences xml
            SetupPreferences();

            // Clear the current title
            _navigationService?.SetTitle(string.Empty);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            _menu = menu;
            inflater.Inflate(Resource.Menu.settings_menu, menu);
            // The edit item's title comes from the view model and can only be set once the menu
            // has been inflated.
            _menu.FindItem(Resource.Id.edit_network_settings).SetTitle(ViewModel.SubmenuTitle);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Only the edit item is handled here; any other item goes to the base class.
                case int id when id == Resource.Id.edit_network_settings:
                    ShowEditNetworkSettingsDialog();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        //--------------------------------------------------------------
        // public and private methods
        //--------------------------------------------------------------

        private void ShowEditNetworkSettingsDialog()
        {
            // A fresh content view is built on every opening, so the fields always start from the
            // view model's current values.
            _alertDialog.SetTitle(ViewModel.Title);
            _alertDialog.SetView(SetupDialog());

            // Cancel asks the view model to reset to its previous values before closing, so typed
            // edits are not kept.
            _alertDialog.SetNegativeButton(ViewModel.CancelButtonTitle, (senderAlert, args) =>
            {
                ViewModel.ResetNetworkSettingsToPreviosValues();
                DismissDialogAndUnsubscribeEvents();
            });

            // Save waits for the send to finish before closing and unsubscribing. The outcome
            // reaches the user through the view model's success and failure events handled below.
            _alertDialog.SetPositiveButton(ViewModel.SaveButtonTitle, async (senderAlert, args) =>
            {
                await ViewModel.SendNetworkSettingsToAppliance(_hostName);
                DismissDialogAndUnsubscribeEvents();
            });

            _alertDialog.Show();
            // Dialog buttons can only be fetched after Show; save starts enabled only if the
            // current values already form a valid form.
            _alertDialog.GetButton((int)DialogButtonType.Positive).Enabled = ViewModel.IsFormValid;

            _alertDialog.GetButton((int)DialogButtonType.Positive).ContentDescription = TestIds.SettingsMyAppliancesNetworkSettingsActionButton;
            _alertDialog.GetButton((int)DialogButtonType.Negative).ContentDescription = TestIds.SettingsMyAppliancesNetworkSettingsCancelButton;
        }

        /// <summary>
        /// Each success builds a new alert whose OK button does nothing beyond closing it.
        /// </summary>
        private void NetworkSettingsSuccessfullyChanged(object sender, EventArgs e)
        {
            SupportAlertDialog alertDialogText = new SupportAlertDialog(Activity);

            alertDialogText.SetTitle(ViewModel.NetworkConfigureationAppliedTitle);
            alertDialogText.SetMessage(ViewModel.NetworkConfigureationAppliedMessage);
            alertDialogText.SetPositiveButton(ViewModel.OkButtonTitle, (senderAlert, args) => { });
            alertDialogText.Show();
            alertDialogText.GetButton((int)DialogButtonType.Positive).ContentDescription = TestIds.SettingsMyAppliancesNetworkSettingsSuccesfulAlertOkButton;
        }

        /// <summary>
        /// This alert keeps the edited values in the view model. Retry sends them again to the same
        /// host, and Cancel resets the view model to its previous values.
        /// </summary>
        private void NetworkSettingsChangeFailed(object sender, string e)
        {
            SupportAlertDialog alertDialogText = new SupportAlertDialog(Activity);

            alertDialogText.SetTitle(ViewModel.RequestFailedTitle);
            alertDialogText.SetMessage(ViewModel.RequestFailedSubtitle);
            alertDialogText.SetNegativeButton(ViewModel.CancelButtonTitle, (senderAlert, args) =>
            {
                ViewModel.ResetNetworkSettingsToPreviosValues();
            });

            alertDialogText.SetPositiveButton(ViewModel.RetryButtonTitle, async (senderAlert, args) =>
            {
                await ViewModel.SendNetworkSettingsToAppliance(_hostName);
            });
            alertDialogText.Show();
        }

        /// <summary>
        /// The content view is inflated with no parent so it can be handed to the dialog through
        /// SetView.
        /// </summary>
        private Android.Views.View SetupDialog()
        {
            var factory = (Android.Views.LayoutInflater)Activity.GetSystemService(Android.Content.Context.LayoutInflaterService);
            var contentView = factory.Inflate(Resource.Layout.edit_network_settings_dialog_content, null);
            contentView.ContentDescription = TestIds.SettingsMyAppliancesNetworkSettingsCustomDialogContent;

            var dialogContent = contentView.FindViewById<TextView>(Resource.Id.tv_edit_network_settings_subtitle);
            dialogContent.Text = ViewModel.SettingsChangingWarning;

            var ip = contentView.FindViewById<TextView>(Resource.Id.tv_edit_network_settings_ip);
            ip.Text = ViewModel.IpAddressTitle;
            ip.ContentDescription = TestIds.SettingsMyAppliancesNetworkSettingsIPAddressEditable;

            var mask = contentView.FindViewById<TextView>(Resource.Id.tv_edit_network_settings_mask);
            mask.Text = ViewModel.SubnetMaskTitle;

            var router = contentView.FindViewById<TextView>(Resource.Id.tv_edit_network_settings_router);
            router.Text = ViewModel.RouterTitle;

            var dns1 = contentView.FindViewById<TextView>(Resource.Id.tv_edit_network_settings_dns1);
            dns1.Text = ViewModel.Dns1Title;

            var dns2 = contentView.FindViewById<TextView>(Resource.Id.tv_edit_network_settings_dns2);
            dns2.Text = ViewModel.Dns2Title;

            // Each field is filled before its handlers are attached below. This keeps the prefill
            // from writing back into the view model or setting _currentEditTextControl.
            _ipEditText = contentView.FindViewById<EditText>(Resource.Id.edit_network_settings_ip);
            _ipEditText.Text = ViewModel.IpAddress;

            _maskEditText = contentView.FindViewById<EditText>(Resource.Id.edit_network_settings_mask);
            _maskEditText.Text = ViewModel.SubnetMask;

            _routerEditText = contentView.FindViewById<EditText>(Resource.Id.edit_network_settings_router);
            _routerEditText.Text = ViewModel.Router;

            _dns1EditText = contentView.FindViewById<EditText>(Resource.Id.edit_network_settings_dns1);
            _dns1EditText.Text = ViewModel.DNS1;

            _dns2EditText = contentView.FindViewById<EditText>(Resource.Id.edit_network_settings_dns2);
            _dns2EditText.Text = ViewModel.DNS2;
            _dns2EditText.ContentDescription = TestIds.SettingsMyAppliancesNetworkSettingsEditDNS2;

            // Every text change goes to the view model, and every focus change recolours the
            // field's background tint.
            _ipEditText.TextChanged += IpAddress_EditingChanged;
            _maskEditText.TextChanged += SubnetMask_EditingChanged;
            _routerEditText.TextChanged += Router_EditingChanged;
            _dns1EditText.TextChanged += Dns1_EditingChanged;
            _dns2EditText.TextChanged += Dns2_EditingChanged;

            _ipEditText.FocusChange += EditTextFocusChanged;
            _maskEditText.FocusChange += EditTextFocusChanged;
            _routerEditText.FocusChange += EditTextFocusChanged;
            _dns1EditText.FocusChange += EditTextFocusChanged;
            _dns2EditText.FocusChange += EditTextFocusChanged;

            return contentView;
        }

        /// <summary>
        /// Chooses the tint of the field that gains or loses focus. It is red whenever the form as
        /// a whole is invalid, even if this field's own value is fine. Otherwise it is the
        /// secondary text colour on losing focus and the accent colour on gaining it.
        /// </summary>
        private void EditTextFocusChanged(object sender, View.FocusChangeEventArgs e)
        {
            var thisEdit = (EditText)sender;

            if (!ViewModel.IsFormValid)
            {
                var textFieldColor = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Red);
                thisEdit.BackgroundTintList = textFieldColor;
                return;
            }

            if (e.HasFocus == false)
            {
                var color = ContextCompat.GetColor(Context, Resource.Color.SecondaryTextColor);
                var textFieldColor = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(color));
                thisEdit.BackgroundTintList = textFieldColor;
                return;
            }

            var accentColor = ContextCompat.GetColor(Context, Resource.Color.AccentColor);
            var accentTextFieldColor = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(accentColor));
            thisEdit.BackgroundTintList = accentTextFieldColor;
        }

        /// <summary>
        /// Each of the five handlers records its field as the current one and copies that field's
        /// whole text into the matching view model property. A following IsFormValid notification
        /// then recolours this field through _update_EditTextError.
        /// </summary>
        private void IpAddress_EditingChanged(object sender, EventArgs e)
        {
            _currentEditTextControl = (EditText)sender;
            ViewModel.IpAddress = _ipEditText.Text;
        }

        private void SubnetMask_EditingChanged(object sender, EventArgs e)
        {
            _currentEditTextControl = (EditText)sender;
            ViewModel.SubnetMask = _maskEditText.Text;
        }

        private void Router_EditingChanged(object sender, EventArgs e)
        {
            _currentEditTextControl = (EditText)sender;
            ViewModel.Router = _routerEditText.Text;
        }

        private void Dns1_EditingChanged(object sender, EventArgs e)
        {
            _currentEditTextControl = (EditText)sender;
            ViewModel.DNS1 = _dns1EditText.Text;
        }

        private void Dns2_EditingChanged(object sender, EventArgs e)
        {
            _currentEditTextControl = (EditText)sender;
            ViewModel.DNS2 = _dns2EditText.Text;
        }

        /// <summary>
        /// Detaches the ten handlers that SetupDialog attached to the fields of the closing dialog,
        /// then dismisses the shared dialog.
        /// </summary>
        private void DismissDialogAndUnsubscribeEvents()
        {
            _ipEditText.TextChanged -= IpAddress_EditingChanged;
            _maskEditText.TextChanged -= SubnetMask_EditingChanged;
            _routerEditText.TextChanged -= Router_EditingChanged;
            _dns1EditText.TextChanged -= Dns1_EditingChanged;
            _dns2EditText.TextChanged -= Dns2_EditingChanged;

            _ipEditText.FocusChange -= EditTextFocusChanged;
            _maskEditText.FocusChange -= EditTextFocusChanged;
            _routerEditText.FocusChange -= EditTextFocusChanged;
            _dns1EditText.FocusChange -= EditTextFocusChanged;
            _dns2EditText.FocusChange -= EditTextFocusChanged;

            _alertDialog.Dismiss();
        }

        /// <summary>
        /// The arguments take precedence, and the saved state is read only when the argument is
        /// null, empty or whitespace. For example, arguments holding "   " and saved state holding
        /// "device-1" give "device-1". If both are blank, an InvalidOperationException stops
        /// creation.
        /// </summary>
        private void SetupArguments(Bundle savedInstanceState)
        {
            // HostName
            _hostName = Arguments?.GetString("HostName");
            if (!string.IsNullOrWhiteSpace(_hostName))
            {
                return;
            }

            _hostName = savedInstanceState?.GetString("HostName");
            if (string.IsNullOrWhiteSpace(_hostName))
            {
                throw new InvalidOperationException("HostName must be set in the bundle arguments.");
            }
        }

        /// <summary>
        /// Shows the connection failed view, which offers no back navigation, through the
        /// navigation service.
        /// </summary>
        private void ShowNoInternetConnectionErrorMessage(object sender, NoActiveNetworkConnectionEventArguments e)
        {
            _navigationService.ShowFragment(
                ConnectionFailedFragment.CreateInstance(NavigateBackModeEnum.NoBackNavigation),
                "error_no_connection_view_fragment");
        }

        private void NetworkSettingsDataRetrivalFailed(object sender, string e)
        {
            // This screen is popped first, so the error view replaces it instead of stacking on
            // top. The event's string becomes the error subject.
            FragmentManager.PopBackStack();

            _navigationService.ShowFragment(
                ErrorFragment.CreateInstance(
                    headerText: ViewModel.ConnectionFailedTitle,
                    subjectText: e,
                    rightButtonText: ViewModel.CancelButtonTitle,
                    rightButtonAction: null),
                "error_error_view_fragment");
        }

        /// <summary>
        /// Each row is found by a key from string resources, which must match the keys in the
        /// preferences XML. Titles come from the view model, and every summary starts as
        /// NoValueString until SetRemoteDataPreferenceValues fills it.
        /// </summary>
        private void SetupPreferences()
        {
            _wifiName = FindPreference(GetString(Resource.String.settings_networksettings_wifiname_pref_key));
            _ipAdress = FindPreference(GetString(Resource.String.settings_networksettings_ipaddress_pref_key));
            _subnetMask = FindPreference(GetString(Resource.String.settings_networksettings_subnetmask_pref_key));
            _router = FindPreference(GetString(Resource.String.settings_networksettings_router_pref_key));
            _dns1 = FindPreference(GetString(Resource.String.settings_networksettings_dns1_pref_key));
            _dns2 = FindPreference(GetString(Resource.String.settings_networksettings_dns2_pref_key));

            _wifiName.Title = ViewModel?.WifiNameTitle;
            _wifiName.Summary = NoValueString;

            _ipAdress.Title = ViewModel?.IpAddressTitle;
            _ipAdress.Summary = NoValueString;

            _subnetMask.Title = ViewModel?.SubnetMaskTitle;
            _subnetMask.Summary = NoValueString;

            _router.Title = ViewModel?.RouterTitle;
            _router.Summary = NoValueString;

            _dns1.Title = ViewModel?.Dns1Title;
            _dns1.Summary = NoValueString;

            _dns2.Title = ViewModel?.Dns2Title;
            _dns2.Summary = NoValueString;
        }

        private void SetRemoteDataPreferenceValues()
        {
            _wifiName.Summary = string.IsNullOrEmpty(ViewModel?.ConnectedWiFiName) ? NoValueString : ViewModel?.ConnectedWiFiName;
            _ipAdress.Summary = string.IsNullOrEmpty(ViewModel?.IpAddress) ? NoValueString : ViewModel?.IpAddress;
            _subnetMask.Summary = string.IsNullOrEmpty(ViewModel?.SubnetMask) ? NoValueString : ViewModel?.SubnetMask;
            _router.Summary = string.IsNullOrEmpty(ViewModel?.Router) ? NoValueString : ViewModel?.Router;
            _dns1.Summary = string.IsNullOrEmpty(ViewModel?.DNS1) ? NoValueString : ViewModel?.DNS1;
            _dns2.Summary = string.IsNullOrEmpty(ViewModel?.DNS2) ? NoValueString : ViewModel?.DNS2;

            // Clear the current title
            _navigationService?.SetTitle(string.Empty);
        }

        //--------------------------------------------------------------
        // overrides SettingsBasePreferenceFragment
        //--------------------------------------------------------------
        protected override async void SubscribeToViewModelProperties()
        {
            // This is async void: the base call runs first, then loading starts for the host name
            // set in SetupArguments. Nothing is read back after the await; the screen is updated
            // by ViewModel_PropertyChanged.
            base.SubscribeToViewModelProperties();

            // start loading the network settings
            await ViewModel.LoadDataAsync(_hostName);
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name is treated as a change of every property, so both the
            // summaries and the edit field tint are refreshed.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
                return;
            }

            // Only IsDataLoaded and IsFormValid are acted on; other property names are ignored.
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsDataLoaded):
                {
                    _update_preferenceData();
                    break;
                }

                case nameof(ViewModel.IsFormValid):
                {
                    _update_EditTextError();
                    break;
                }
            }
        }

        protected override void _update_all()
        {
            _update_preferenceData();
            _update_EditTextError();
        }

        private void _update_preferenceData()
        {
            // Summaries are copied only once IsDataLoaded is true, so a notification reporting
            // false leaves the placeholders or earlier values in place.
            if (ViewModel.IsDataLoaded)
            {
                SetRemoteDataPreferenceValues();
            }
        }

        private void _update_EditTextError()
        {
            // There is nothing to tint until the user has typed in a field of the edit dialog.
            if (_currentEditTextControl == null)
            {
                return;
            }

            // Valid input gives the accent tint and invalid input gives red, the same colours
            // EditTextFocusChanged uses for a focused field.
            if (ViewModel.IsFormValid)
            {
                var accentColor = ContextCompat.GetColor(Context, Resource.Color.AccentColor);
                var accentTextFieldColor = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(accentColor));
                _currentEditTextControl.BackgroundTintList = accentTextFieldColor;
            }
            else
            {
                var textFieldColor = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Red);
                _currentEditTextControl.BackgroundTintList = textFieldColor;
            }

            // The save button follows IsFormValid on every change, not only when the dialog opens.
            _alertDialog.GetButton((int)DialogButtonType.Positive).Enabled = ViewModel.IsFormValid;
        }
    }
}
