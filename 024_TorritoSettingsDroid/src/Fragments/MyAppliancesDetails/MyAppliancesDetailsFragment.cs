/*
 * Shows the detail page for one appliance: a list of setting items, a title taken from the device
 * name, and an optional remove button. A static bundle builder serializes the push configuration
 * to JSON and stores it with the device id and the remove-button flag. OnCreateView reads these
 * back in SetupArguments, gives the deserialized configuration and the repository's device to the
 * view model, and starts loading content if the view model has none. Changes to the view model's
 * Content or MyAppliance rebuild the adapter items and reveal the list. Polling runs between
 * OnResume and OnPause, and item clicks open information or network fragments through whichever
 * navigation interface the host context implements.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Torrito.Application.Base;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.LayoutManagers;
using Torrito.Application.Droid.Base.Views;
using Torrito.Client.TestIds;
using Torrito.Core.Enums;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Push;
using Torrito.Settings.Droid.Fragments.MyAppliancesDetails.NetworkSettings;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.MyAppliancesDetails;
using Torrito.Settings.ViewModels.MyAppliancesDetails.CM7;
using Torrito.Settings.ViewModels.SettingsOverview;
using Newtonsoft.Json;

namespace Torrito.Settings.Droid.Fragments.MyAppliancesDetails
{
    /// <summary>
    /// Fragment for the MyAppliances Details page
    /// </summary>
    public class MyAppliancesDetailsFragment<TViewModel, TDeviceDetails> : BaseBindableFragment<TViewModel>, View.IOnClickListener
        where TViewModel : MyAppliancesDetailsViewModel<TDeviceDetails> where TDeviceDetails : DeviceDetails, new()
    {
        private const string NoValueString = "-";
#pragma warning disable 618
        /// <summary>
        /// Also receives the two-column layout manager when the layout is tablet landscape, so the
        /// adapter and the recycler view share it.
        /// </summary>
        private Adapters.MyAppliancesSettingsAdapter _adapter;
#pragma warning restore 618
        private RecyclerView _recyclerView;
        private RetryLoadingView _retryLoadingView;
        private Button _removeApplianceButton;

        /// <summary>
        /// On first creation this is set from Arguments, and after recreation from saved state. It
        /// controls both the button's visibility in UpdateAll and whether OnClick acts at all.
        /// </summary>
        private bool _showRemoveButton { get; set; }

        /// <summary>
        /// The constructor
        /// </summary>
        public MyAppliancesDetailsFragment() : base(new SettingsViewModelLocatorService())
        {
        }

        /// <summary>
        /// Used by the Android runtime to wrap an existing Java object; the handle is passed to the
        /// base without further setup.
        /// </summary>
        public MyAppliancesDetailsFragment(IntPtr intPtr, JniHandleOwnership handle) : base(intPtr, handle)
        {
        }

        /// <summary>
        /// Create an instance of the MyAppliancesDetails fragment
        /// </summary>
        /// <returns>A new MyAppliancesDetails Fragment</returns>
        public static MyAppliancesDetailsFragment<TViewModel, TDeviceDetails> CreateInstance(string deviceId, PushConfigurationDevice pushConfiguration, bool showRemoveButton)
        {
            // RetainInstance keeps this fragment object across configuration changes, so the view
            // model content can survive and SetupArguments can skip reloading.
            var fragment = new MyAppliancesDetailsFragment<TViewModel, TDeviceDetails>
            {
                Arguments = CreateOrPutBundle(pushConfiguration, deviceId, showRemoveButton),
                RetainInstance = true
            };

            return fragment;
        }

        /// <summary>
        /// Creates a new Bundle or appends arguments to an existing bundle
        /// </summary>
        /// <param name="pushConfiguration">Push Configuration object</param>
        /// <param name="deviceId">UniqueIdString of the device</param>
        /// <param name="showRemoveButton">true to show the Remove button</param>
        /// <param name="bundle">
        ///     null to create a new Bundle object
        ///     or an existing Bundle object to use
        /// </param>
        public static Bundle CreateOrPutBundle(PushConfigurationDevice pushConfiguration, string deviceId, bool showRemoveButton, Bundle bundle = null)
        {
            // Fails when the instance is built, so a fragment is never created with arguments that
            // SetupArguments would reject later.
            if (pushConfiguration == null)
            {
                throw new InvalidOperationException("PushConfiguration must be set in the bundle arguments.");
            }

            // Null properties are left out of the JSON, so after deserialization in SetupArguments
            // they keep their default values.
            string jsonPushConfiguration = JsonConvert.SerializeObject(pushConfiguration, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            // OnSaveInstanceState passes outState here so the keys are written into it; callers
            // creating a fragment pass nothing and get a new Bundle. These keys are the ones
            // SetupArguments reads back.
            bundle = bundle ?? new Bundle();
            bundle.PutString("PushConfiguration", jsonPushConfiguration);
            bundle.PutString("FabricationNumber", deviceId);
            bundle.PutBoolean("show_remove_button", showRemoveButton);

            return bundle;
        }

        /// <summary>
        /// Inflate the view of the fragment
        /// </summary>
        /// <param name="inflater">The inflater</param>
        /// <param name="container">The parent</param>
        /// <param name="savedInstanceState">The saved Instance</param>
        /// <returns>The view of the fragment</returns>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Needed so OnCreateOptionsMenu is called, which then clears the menu.
            HasOptionsMenu = true;

            // Runs before inflation so the view model already has its push configuration and
            // device when the views and adapter are built.
            SetupArguments(savedInstanceState);

            View root = inflater.Inflate(Resource.Layout.settings_myappliances_detail_fragment, container, false);
            SetupViews(root, savedInstanceState);
            return root;
        }

        /// <summary>
        /// Initiates the views
        /// </summary>
        /// <param name="root">The root view</param>
        /// <param name="savedInstanceState">The saved Instance</param>
        private void SetupViews(View root, Bundle savedInstanceState)
        {
            _retryLoadingView = root.FindViewById<RetryLoadingView>(Resource.Id.retryloadingview);
           _recyclerView = root.FindViewById<RecyclerView>(Resource.Id.vertical_recyclerview);
            _removeApplianceButton = root.FindViewById<Button>(Resource.Id.remove_myappliances_button);
            // Kept hidden until UpdateAll finds non-empty content and the remove flag is set.
            _removeApplianceButton.Visibility = ViewStates.Gone;
            _removeApplianceButton.Text = ViewModel.DeleteButtonTitle;

#pragma warning disable 618
            _adapter = new Adapters.MyAppliancesSettingsAdapter(Context, _recyclerView)
            {
                ItemClick = OnItemClicked
            };
#pragma warning restore 618

            _recyclerView.SetAdapter(_adapter);

            // Tablet landscape uses two columns, with the gap and side margins from one dimension
            // resource; every other layout uses a single vertical list.
            if (LayoutHelper.IsTabletAndLandscape)
            {
                // GetDimension returns pixels as a float, and the cast truncates the fraction.
                var dimension = (int)Activity.Resources.GetDimension(Resource.Dimension.settings_gateway_detail_list_margin);
                var layoutManager = new ColumnsLayoutManager(2, dimension);
                layoutManager.MarginLeft = dimension;
                layoutManager.MarginRight = dimension;

                _adapter.LayoutManager = layoutManager;
                _recyclerView.SetLayoutManager(layoutManager);
            }
            else
            {
                _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            }
        }

        private void OnItemClicked(RecyclerView.ViewHolder viewHolder)
        {
            // Only MenuItemDescriptionViewHolder taps can navigate; taps on any other holder type
            // are ignored.
            if (viewHolder is MenuItemDescriptionViewHolder viewH)
            {
                Fragment targetFragment = null;
                // Only these two setting items have target pages. Every other item leaves
                // targetFragment null, so nothing happens.
                switch (viewH.ViewModel.SettingItem)
                {
                    case SettingItem.DeviceDetailInformation:
                        targetFragment = MyAppliancesInformationsFragment.CreateInstance(ViewModel.DeviceNameValue, ViewModel.HostName, ViewModel.DevicePushConfiguration.FabricationNumber);
                        break;
                    case SettingItem.NetworkInformation:
                        targetFragment = MyAppliancesNetworkSettingsFragment.CreateInstance(ViewModel.HostName);
                        break;
                }

                if (targetFragment != null)
                {
                    // A single-pane host pushes the fragment, and a details navigator shows it in
                    // its detail area. A context implementing neither gets no navigation.
                    if (Context is ISinglePaneFragmentNavigation navigation)
                    {
                        navigation.ShowFragment(targetFragment);
                    }
                    else if (Context is IDetailsNavigator navigator)
                    {
                        navigator.NavigateToDetailFragment(targetFragment, true);
                    }
                }
            }
        }

        /// <summary>
        /// Save the state of the fragment
        /// </summary>
        /// <param name="outState">The bundle</param>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Writes the current configuration, the appliance's fabrication number and the remove
            // flag into outState, so SetupArguments can recover them after recreation.
            CreateOrPutBundle(ViewModel.DevicePushConfiguration, ViewModel.MyAppliance.FabricationNumber, _showRemoveButton, outState);
        }

        /// <summary>
        /// Registers the ViewModel to listen for events
        /// </summary>
        protected override void RegisterViewModelListeners()
        {
            base.RegisterViewModelListeners();

            if (ViewModel != null)
            {
                // Each handler added here is removed in UnregisterViewModelListeners, which keeps
                // the pairs balanced across repeated register and unregister calls.
                ViewModel.NoActiveNetworkConnectionEvent += ShowNoInternetConnectionErrorMessage;
                ViewModel.ApplianceDeleteFailed += ShowErrorMessage;
                ViewModel.ApplianceSuccessfullyDeleted += GoBackToAppliancesList;
            }
        }

        /// <summary>
        /// Unregisters the ViewModel for listen for events
        /// </summary>
        protected override void UnregisterViewModelListeners()
        {
            base.UnregisterViewModelListeners();

            if (ViewModel != null)
            {
                ViewModel.NoActiveNetworkConnectionEvent -= ShowNoInternetConnectionErrorMessage;
                ViewModel.ApplianceDeleteFailed -= ShowErrorMessage;
                ViewModel.ApplianceSuccessfullyDeleted -= GoBackToAppliancesList;
            }
        }

        /// <summary>
        /// Method called in the activity states. 
        /// It's called between onCreate (or onRestart) and onPause.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // Polling starts on every resume and is stopped in OnPause, so it only runs while the
            // page is in the foreground.
            ViewModel.TrackScreen();
            ViewModel.ActivatePolling();
        }

        /// <summary>
        /// Method called in the activity states.
        /// It's called between OnResume and onStop.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();

            ViewModel?.DeactivatePolling();
        }

        /// <summary>
        /// Register Events
        /// </summary>
        public override void RegisterEvents()
        {
            base.RegisterEvents();

            // The null check skips wiring when the button has not been looked up yet; the listener
            // is detached again in UnregisterEvents.
            _removeApplianceButton?.SetOnClickListener(this);
        }

        /// <summary>
        /// Unregister Events
        /// </summary>
        public override void UnregisterEvents()
        {
            base.UnregisterEvents();

            _removeApplianceButton?.SetOnClickListener(null);
        }

        private void SetupArguments(Bundle savedInstanceState)
        {
            _retryLoadingView?.ShowLoadingIndicator();

            // On first creation a missing Arguments bundle yields false. After recreation the
            // value saved by OnSaveInstanceState is used instead.
            _showRemoveButton = savedInstanceState == null ? Arguments?.GetBoolean("show_remove_button") ?? false : savedInstanceState.GetBoolean("show_remove_button");

            // Values in Arguments take precedence; saved state is consulted only when an argument
            // is blank.
            string pushConfiguration = Arguments?.GetString("PushConfiguration");
            string deviceId = Arguments?.GetString("FabricationNumber");

            // If the configuration is blank in both Arguments and saved state, creation fails with
            // an exception.
            if (string.IsNullOrWhiteSpace(pushConfiguration))
            {
                pushConfiguration = savedInstanceState?.GetString("PushConfiguration");

                if (string.IsNullOrWhiteSpace(pushConfiguration))
                {
                    throw new InvalidOperationException("HostName must be set in the bundle arguments.");
                }
            }

            // FabricationNumber from this object is used for deletion and for the information
            // page, so a configuration without one is rejected just below.
            ViewModel.DevicePushConfiguration = JsonConvert.DeserializeObject<PushConfigurationDevice>(pushConfiguration);

            if (ViewModel.DevicePushConfiguration?.FabricationNumber == null)
            {
                throw new InvalidOperationException("PushConfiguration must be set in the bundle arguments.");
            }

            // The device id falls back to saved state in the same way; if it is blank there too,
            // creation throws.
            if (string.IsNullOrWhiteSpace(deviceId))
            {
                deviceId = savedInstanceState?.GetString("Device");

                if (string.IsNullOrWhiteSpace(deviceId))
                {
                    throw new InvalidOperationException("Device must be set in the bundle arguments.");
                }
            }

            // Looks up the managed device by id and assigns its device object. A change
            // notification for MyAppliance is handled by UpdateAll.
            ViewModel.MyAppliance = GlobalAppContext.Instance.DeviceRepository.GetManagedDevice(deviceId).Device;

            // Loading starts only when there is no content yet, so a retained fragment whose view
            // is recreated reuses what it already loaded. The load runs without being awaited, and
            // the fault-only continuation observes any failure so its exception is not left
            // unobserved.
            if (ViewModel.Content == null || !ViewModel.Content.Any())
            {
                ViewModel.LoadDataAsync(LayoutHelper.IsTablet).ContinueWith(task => { }, TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        private void RemoveAppliance(object s, EventArgs ev)
        {
            global::Android.Support.V7.App.AlertDialog.Builder builder = null;
            // API 21 and newer use the dark dialog style; older versions use the default theme.
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 21)
            {
                builder = new AlertDialog.Builder(Context, Resource.Style.RemoveApplianceDarkDialog);
            }
            else
            {
                builder = new AlertDialog.Builder(Context);
            }

            var alertMessage = ViewModel.AlertMessageSubtitle;

            // Confirming calls DeleteAppliance with the configuration's fabrication number. Its
            // outcome comes back through ApplianceSuccessfullyDeleted or ApplianceDeleteFailed,
            // and Cancel only closes the dialog.
            builder.SetMessage(alertMessage)
                   .SetPositiveButton(ViewModel.OkButtonTitle, async (sender, e) => { await ViewModel.DeleteAppliance(ViewModel.DevicePushConfiguration.FabricationNumber); })
                   .SetNegativeButton(global::Android.Resource.String.Cancel, (sender, e) => { })
                   .Show();
        }

        private void ShowNoInternetConnectionErrorMessage(object sender, NoActiveNetworkConnectionEventArguments e)
        {
            // The connection error is shown as its own page; in a single-pane host it is pushed
            // under a tag.
            if (Context is ISinglePaneFragmentNavigation navigation)
            {
                navigation.ShowFragment(ConnectionFailedFragment.CreateInstance(), "error_appliance_details");
            }
            else if (Context is IDetailsNavigator navigator)
            {
                navigator.NavigateToDetailFragment(ConnectionFailedFragment.CreateInstance(), true);
            }
        }

        private void GoBackToAppliancesList(object sender, EventArgs eventArgs)
        {
            // After a successful deletion, a back press leaves this page and returns to the
            // previous screen.
            Activity.OnBackPressed();
        }

        private void ShowErrorMessage(object sender, string error)
        {
            var okButtonText = ViewModel.OkButtonTitle;

            // Uses the same API 21 style split as the remove confirmation dialog.
            var alertDialog = InitSupportAlertDialog();
            alertDialog.SetMessage(error);
            alertDialog.SetPositiveButton(okButtonText, (s, e) => { });
            alertDialog.Show();
        }

        private SupportAlertDialog InitSupportAlertDialog()
        {
            if ((int)global::Android.OS.Build.VERSION.SdkInt < 21)
            {
                return new SupportAlertDialog(Activity);
            }

            return new SupportAlertDialog(Activity, Resource.Style.RemoveApplianceDarkDialog);
        }

        /// <summary>
        /// Called when a ViewModel property has been changed
        /// </summary>
        /// <param name="sender">The ViewModel object</param>
        /// <param name="e">The property changed event</param>
        protected override void ViewModel_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            // update depending on changed property
            switch (e.PropertyName)
            {
                // Only these two properties rebuild the page; every other property change is
                // ignored.
                case nameof(MyAppliancesDetailsViewModel<TDeviceDetails>.Content):
                case nameof(MyAppliancesDetailsViewModel<TDeviceDetails>.MyAppliance):
                    UpdateAll();
                    break;
            }
        }

        /// <summary>
        /// Update the view with the values from the ViewModel
        /// </summary>
        protected override void UpdateAll()
        {
            // Returns before SetupViews has created the adapter, and after Dispose has cleared it.
            if (_adapter == null)
            {
                return;
            }

            // The device name becomes the single-pane navigation title when available, and the
            // activity title otherwise.
            if (Context is ISinglePaneFragmentNavigation navigation)
            {
                navigation.SetTitle(ViewModel?.DeviceNameValue);
            }
            else
            {
                Activity.Title = ViewModel?.DeviceNameValue;
            }

            // The item list is rebuilt from Content on every update instead of being changed in
            // place.
            _adapter.Items = new ObservableRangeCollection<INotifyPropertyChanged>(_adapter.CreateMenuItems(ViewModel.Content));

            // With empty content, the list, the loading view and the remove button keep whatever
            // state they already had.
            if (ViewModel.Content.Any())
            {
                _recyclerView.Visibility = ViewStates.Visible;

                _retryLoadingView?.HideAll();

                _removeApplianceButton.Visibility = _showRemoveButton ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            // Removes any items the base or host added, so this page shows no options menu
            // entries.
            menu.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // Java-backed views and the adapter are released only on explicit disposal. Clearing
            // the fields makes the null checks in UpdateAll and the event methods skip them
            // afterwards.
            if (disposing)
            {
                _retryLoadingView?.Dispose();
                _retryLoadingView = null;

                _recyclerView?.Dispose();
                _recyclerView = null;

                _adapter?.Dispose();
                _adapter = null;

                _removeApplianceButton?.Dispose();
                _removeApplianceButton = null;
            }

            base.Dispose(disposing);
        }

        public void OnClick(View v)
        {
            // The click acts only on the remove button, and only when the remove flag is set,
            // whatever the button's visibility.
            if (v == _removeApplianceButton && _showRemoveButton)
            {
                RemoveAppliance(this, EventArgs.Empty);
            }
        }
    }
}
