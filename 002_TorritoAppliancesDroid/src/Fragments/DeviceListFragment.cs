/*
 * Shows the appliance list: a RecyclerView with vertical dividers, fed by a DeviceListAdapter over
 * the view model's Items, plus a demo-mode bottom sheet. OnResume creates the adapter once,
 * attaches it if the view has none, subscribes to its ItemClick, starts polling and starts
 * registering the appliances group in the background. OnPause removes that subscription and stops
 * polling. Tapping a row hands its device type and fabrication number to the hosting activity's
 * details navigation.
 */
using System;
using System.ComponentModel;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Torrito.Appliances.Droid.Fragments;
using Torrito.Appliances.Droid.Views;
using Torrito.Appliances.Services;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.UI;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Helpers;
using Torrito.Core.Model.Enums;

namespace Torrito.Appliances.Droid.Fragments
{
    public class DeviceListFragment : BaseFragment<DeviceListViewModel>
    {
        private DeviceListAdapter _adapter;
        private RecyclerView _recyclerView;
        private DemoModeBottomSheet _demoModeBottomSheet;

        public DeviceListFragment() : base(new ViewModelLocatorService())
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.devicelist_fragment, container, false);

            // The sheet starts from the ShowDemoMode setting. Login runs ShouldLogin, and Quit
            // asks the view model to leave demo mode.
            _demoModeBottomSheet = new DemoModeBottomSheet(rootView, GlobalAppContext.Instance.SettingsService.ShowDemoMode);
            _demoModeBottomSheet.SetSheetDescription(ViewModel.DemoModeDescription);
            _demoModeBottomSheet.SetButton(DemoModeBottomSheet.DemoSheetButton.Login, ViewModel.DemoModeLoginButton, ViewModel.ShouldLogin);
            _demoModeBottomSheet.SetButton(DemoModeBottomSheet.DemoSheetButton.Quit, ViewModel.DemoModeCancelButton, () => ViewModel.RequestDemoMode(false));

            _recyclerView = rootView.FindViewById<RecyclerView>(Resource.Id.deviceList_recyclerView);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _recyclerView.AddItemDecoration(new DividerItemDecoration(Activity, DividerItemDecoration.Vertical));
            return rootView;
        }

        public override void OnResume()
        {
            base.OnResume();

            ViewModel.ActivatePolling();
            ViewModel.TrackScreen();

            // Created only on the first resume and kept across later ones; the tablet flag turns
            // on highlighting of the selected row.
            _adapter ??= new DeviceListAdapter(Context, GlobalAppContext.Instance.MainThreadDispatcher, ViewModel.Items, LayoutHelper.IsTablet);

            // A recreated view brings a fresh RecyclerView, so the kept adapter is attached again
            // only when no adapter is set.
            if (_recyclerView != null && _recyclerView.GetAdapter() == null)
            {
                _recyclerView.SetAdapter(_adapter);
            }

            // Paired with the removal in OnPause, so the handler is subscribed once per resume.
            // NotifyDataSetChanged rebinds rows that may have changed while the fragment was
            // paused.
            _adapter.ItemClick += OnItemClick;
            _adapter.NotifyDataSetChanged();

            // Not awaited: OnResume returns without waiting for the registration to finish.
            TaskHelper.FireAndForget(async () =>
            {
                await ViewModel.RegisterAppliancesGroupIfNeccessaryAsync();
            });

            // Both the sheet's collapsed state and its login button are rechecked on each resume;
            // the login button is hidden once the user is logged in.
            if (GlobalAppContext.Instance.SettingsService.ShowDemoMode == false)
            {
                _demoModeBottomSheet.CollapseSheet();
            }

            _demoModeBottomSheet.SetLoginButtonVisibility(!ViewModel.IsLoggedIn);
        }

        public override void OnPause()
        {
            base.OnPause();

            if (_adapter != null)
            {
                _adapter.ItemClick -= OnItemClick;
            }

            ViewModel.DeactivatePolling();
        }

        private void OnItemClick(object sender, DeviceListItemClickEventArgs e)
        {
            var navigator = Activity as IDetailsNavigator;
            if (Activity != null)
            {
                // Opens the details screen with no target state and passes along the tapped row's
                // view. The details fragment names its top bar's transition after the same
                // fabrication number.
                navigator.GoToDetails(e.Item.Device.DeviceIdentification.DeviceType, e.Item.Device.FabricationNumber, TargetState.None, e.View);
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty property name means that any property may have changed, so all updates run.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
                return;
            }

            switch (e.PropertyName)
            {
                case nameof(DeviceListViewModel.IsDataLoading):
                    _update_isDataLoading();
                    break;
                default:
                    // ignore
                    break;
            }
        }

        protected override void _update_all()
        {
            _update_isDataLoading();
        }

        private void _update_isDataLoading()
        {
        }


    }
}
