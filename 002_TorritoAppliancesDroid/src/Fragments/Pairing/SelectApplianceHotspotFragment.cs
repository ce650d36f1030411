/*
 * Lists the Wi-Fi hotspots an appliance exposes during pairing and lets the user pick one.
 * Scanning needs coarse location permission and enabled location services from API level 23 on.
 * OnResume checks both, shows a bottom sheet asking for whatever is missing, and starts the scan
 * only when both are satisfied. Accepting a sheet requests the permission or opens the location
 * settings. Declining dismisses the sheets and tells the view model to continue without the
 * permission. View model updates reach _update_all, which reloads the result list and shows the
 * scanning image only while there are no results.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using Torrito.Appliances.ViewModels.Pairing;
using System.Linq;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Droid.Base.Helpers;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectApplianceHotspotFragment : BasePairingFragment<SelectApplianceHotspotViewModel>
    {
        private const string ACCESS_COARSE_LOCATION = Manifest.Permission.AccessCoarseLocation;
        /// <summary>
        /// Request code passed with the permission request for coarse location.
        /// </summary>
        private const int REQUEST_LOCATION_CODE = 10213;

        private ImageView _searchImageView;
        private RecyclerView _resultsView;
        /// <summary>
        /// The adapter is created in the constructor, so handlers can be attached to it before any
        /// view exists.
        /// </summary>
        private SelectApplianceHotspotResultsAdapter _adapter;

        private SelectApplianceHotspotPermissionBottomSheetFragment _locationPermissionSheet;
        private SelectApplianceHotspotPermissionBottomSheetFragment _openSettingsPermissionSheet;

        protected override int ContentLayoutId => Resource.Layout.pairing_select_appliance_hotspot;

        public SelectApplianceHotspotFragment(SelectApplianceHotspotViewModel viewModel)
            : base(viewModel)
        {
            _adapter = new SelectApplianceHotspotResultsAdapter();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Both sheets must exist before SubscribeCallbacks runs, because it attaches handlers
            // to each of them.
            _locationPermissionSheet = new SelectApplianceHotspotPermissionBottomSheetFragment(new SelectApplianceHotspotViewModel.BottomSheetLocationPermissionViewModel());
            _openSettingsPermissionSheet = new SelectApplianceHotspotPermissionBottomSheetFragment(new SelectApplianceHotspotViewModel.BottomSheetOpenSettingsViewModel());

            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _resultsView = view.FindViewById<RecyclerView>(Resource.Id.wifi_results_recyclerView);
            _searchImageView = view.FindViewById<ImageView>(Resource.Id.scanning_image);

            _searchImageView.SetImageResource(ViewModel.Image, Context);
            _resultsView.SetLayoutManager(new LinearLayoutManager(Activity));
            _resultsView.AddItemDecoration(new DividerItemDecoration(Activity, DividerItemDecoration.Vertical));
            _resultsView.SetAdapter(_adapter);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runtime permission checks apply only from API level 23. Older versions start
            // scanning at once.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
            {
                if (!IsAccessCoarseLocationGranted)
                {
                    // IsAdded keeps the same sheet from being shown twice when OnResume runs again
                    // while it is open.
                    if (!_locationPermissionSheet.IsAdded)
                    {
                        _locationPermissionSheet.Show(CurrentActivityHelper.CurrentActivity.SupportFragmentManager, nameof(_locationPermissionSheet));
                    }
                }

                if (IsAccessCoarseLocationGranted && !IsLocationEnabled(Context) && !_openSettingsPermissionSheet.IsAdded)
                {
                    _openSettingsPermissionSheet.Show(CurrentActivityHelper.CurrentActivity.SupportFragmentManager, nameof(_openSettingsPermissionSheet));
                }

                // Scanning starts only when the permission is granted and location services are
                // on. Otherwise the sheets above drive the user to fix the missing condition, and
                // OnResume checks everything again when the fragment resumes.
                if (IsAccessCoarseLocationGranted && IsLocationEnabled(Context))
                {
                    ViewModel.ScanForApplianceHotspots();
                }
            }
            else
            {
                ViewModel.ScanForApplianceHotspots();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            // The scanner is stopped on every pause, so scanning runs only while the fragment is
            // resumed.
            ViewModel.StopWifiScanner();
        }

        /// <summary>
        /// Every handler attached here is removed in UnSubscribeCallbacks, and the two lists must
        /// stay paired.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            base.SubscribeCallbacks();
            _adapter.SelectionChanged += _adapter_SelectionChanged;
            _locationPermissionSheet.AcceptButtonPressed += _permissionBottomSheet_AcceptButtonPressed;
            _locationPermissionSheet.DeclineButtonPressed += _permissionBottomSheet_DeclineButtonPressed;
            _openSettingsPermissionSheet.AcceptButtonPressed += _permissionBottomSheet_AcceptButtonPressed;
            _openSettingsPermissionSheet.DeclineButtonPressed += _permissionBottomSheet_DeclineButtonPressed;
        }

        protected override void UnSubscribeCallbacks()
        {
            base.UnSubscribeCallbacks();
            _adapter.SelectionChanged -= _adapter_SelectionChanged;
            _locationPermissionSheet.AcceptButtonPressed -= _permissionBottomSheet_AcceptButtonPressed;
            _locationPermissionSheet.DeclineButtonPressed -= _permissionBottomSheet_DeclineButtonPressed;
            _openSettingsPermissionSheet.AcceptButtonPressed -= _permissionBottomSheet_AcceptButtonPressed;
            _openSettingsPermissionSheet.DeclineButtonPressed -= _permissionBottomSheet_DeclineButtonPressed;
        }

        private void ReloadRecyclerView()
        {
            // The adapter takes the view model's current results and is then told to redraw
            // everything.
            _adapter.WLANInfoResults = ViewModel.ScanResults;
            _adapter.NotifyDataSetChanged();
        }

        private void UpdateBackgroundImageVisibility()
        {
            if (ViewModel.ScanResults.Any())
            {
                // Invisible, rather than Gone, keeps the image's layout space while results are
                // shown.
                _searchImageView.Visibility = ViewStates.Invisible;
            }
            else
            {
                _searchImageView.Visibility = ViewStates.Visible;
            }
        }

        private bool IsAccessCoarseLocationGranted => Activity.CheckSelfPermission(ACCESS_COARSE_LOCATION) == Permission.Granted;

        private bool IsLocationEnabled(Context context)
        {
            // Converts SecurityLocationMode.Off to its name and parses it back into the enum. The
            // int value of that enum member is then compared with the device's location mode
            // setting.
            int locationMode = (int)System.Enum.Parse(typeof(SecurityLocationMode), SecurityLocationMode.Off.ToString());

            return !(GetLocationMode(context) == locationMode);
        }

        private int GetLocationMode(Context ctx)
        {
            return Settings.Secure.GetInt(ctx.ContentResolver, Settings.Secure.LocationMode);
        }
        #region events
        private void _adapter_SelectionChanged(object sender, WifiNetworkViewModel e)
        {
            ViewModel.SelectedWLANInfo = e;
        }

        private void _permissionBottomSheet_AcceptButtonPressed(object sender, EventArgs e)
        {
            (sender as SelectApplianceHotspotPermissionBottomSheetFragment)?.Dismiss();

            if (sender is SelectApplianceHotspotPermissionBottomSheetFragment permissionFragment)
            {
                if (permissionFragment == _locationPermissionSheet)
                {
                    RequestPermissions(new string[] { ACCESS_COARSE_LOCATION }, REQUEST_LOCATION_CODE);
                }

                if (permissionFragment == _openSettingsPermissionSheet)
                {
                    // Opens the system location settings. The returned result is not handled; the
                    // check happens in OnResume instead.
                    StartActivityForResult(new Intent(Android.Provider.Settings.ActionLocationSourceSettings), 0);
                }
            }
        }

        private void _permissionBottomSheet_DeclineButtonPressed(object sender, EventArgs e)
        {
            // Either sheet may be showing, so each one is dismissed only if it is currently added.
            if (_locationPermissionSheet.IsAdded)
            {
                _locationPermissionSheet.Dismiss();
            }

            if (_openSettingsPermissionSheet.IsAdded)
            {
                _openSettingsPermissionSheet.Dismiss();
            }

            ViewModel.ContinueAfterDeclinedPermissions();
        }

        #endregion

        protected override void _update_all()
        {
            base._update_all();
            ReloadRecyclerView();
            UpdateBackgroundImageVisibility();
        }
    }
}
