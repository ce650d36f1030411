/*
 * Shows information about one managed appliance as a list and opens the rename screen from it. The
 * device name, host name and fabrication number travel in a bundle: CreateOrPutBundle builds it
 * for new instances and writes it back in OnSaveInstanceState, and SetupArguments reads it again
 * in OnCreateView. The fabrication number selects the device in the global repository, and that
 * device together with the host name initialises the view model. When the view model's Content
 * changes, the adapter receives the list, and the list becomes visible once it has items.
 */
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Settings.Droid.Adapters;
using Torrito.Settings.ViewModels.MyAppliancesInformations;

namespace Torrito.Settings.Droid.Fragments.MyAppliancesDetails
{
    public class MyAppliancesInformationsFragment : BaseBindableFragment<MyAppliancesInformationsViewModel>
    {
        private string _hostName;
        private string _deviceName;
        private string _fabricationNumber;

        private RecyclerView _recyclerView;
        private RetryLoadingView _retryLoadingView;

        private MyAppliancesInformationsAdapter _adapter;

        public MyAppliancesInformationsFragment()
            : base(new SettingsViewModelLocatorService())
        {
        }

        public static MyAppliancesInformationsFragment CreateInstance(string deviceName, string hostName, string fabricationNumber)
        {
            return new MyAppliancesInformationsFragment
            {
                Arguments = CreateOrPutBundle(deviceName, hostName, fabricationNumber),
                RetainInstance = true
            };
        }

        /// <summary>
        /// Writes the three values under fixed keys into the given bundle, or into a new one when
        /// none is passed. outState is filled by this same method, so saved state and arguments
        /// share one key set.
        /// </summary>
        public static Bundle CreateOrPutBundle(string deviceName, string hostName, string fabricationNumber, Bundle bundle = null)
        {
            bundle = bundle ?? new Bundle();
            bundle.PutString("DeviceName", deviceName);
            bundle.PutString("FabricationNumber", fabricationNumber);
            bundle.PutString("HostName", hostName);

            return bundle;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Arguments are read before the views exist, so the view model is initialised before
            // the adapter is created.
            SetupArguments(savedInstanceState);
            // Inflated against the container without attaching, because the fragment manager adds
            // the returned view itself.
            View root = inflater.Inflate(Resource.Layout.baselist_fragment, container, false);

            SetupViews(root);
            return root;
        }

        private void SetupViews(View root)
        {
            _retryLoadingView = root.FindViewById<RetryLoadingView>(Resource.Id.retryloadingview);
            _recyclerView = root.FindViewById<RecyclerView>(Resource.Id.vertical_recyclerview);
            _adapter = new MyAppliancesInformationsAdapter(Context, _recyclerView)
            {
                ItemClick = OnItemClicked
            };

            _recyclerView.SetAdapter(_adapter);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
        }

        private void OnItemClicked(RecyclerView.ViewHolder viewHolder)
        {
            // Only rows shown with BindableTextSubtitleViewHolder open the rename screen, passing
            // the fabrication number and device name. Other rows ignore taps.
            if (viewHolder is BindableTextSubtitleViewHolder)
            {
                MyAppliancesChangeNameFragment fragment = MyAppliancesChangeNameFragment.CreateInstance(_fabricationNumber, _deviceName);
                // A single-pane host pushes the fragment directly, and a host implementing
                // IDetailsNavigator shows it as a detail fragment. A host implementing neither
                // does nothing.
                var singlePaneFragmentNavigation = Context as ISinglePaneFragmentNavigation;
                if (singlePaneFragmentNavigation != null)
                {
                    singlePaneFragmentNavigation.ShowFragment(fragment, null);
                    return;
                }

                var detailsNavigator = Context as IDetailsNavigator;
                if (detailsNavigator != null)
                {
                    detailsNavigator.NavigateToDetailFragment(fragment, true);
                }
            }
        }

        private void SetupArguments(Bundle savedInstanceState = null)
        {
            _retryLoadingView?.ShowLoadingIndicator();

            // Saved state takes priority over the original arguments. Both carry the same keys
            // because OnSaveInstanceState writes them through CreateOrPutBundle.
            var bundle = savedInstanceState ?? Arguments;
            _fabricationNumber = bundle?.GetString("FabricationNumber");
            _deviceName = bundle?.GetString("DeviceName");
            _hostName = bundle?.GetString("HostName");

            Device deviceInfo = GlobalAppContext.Instance.DeviceRepository.GetManagedDevice(_fabricationNumber).Device;
            ViewModel.Init(deviceInfo, _hostName);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            CreateOrPutBundle(_deviceName, _hostName, _fabricationNumber, outState);
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MyAppliancesInformationsViewModel.Content):
                    UpdateAll();
                    break;
            }
        }

        protected override void UpdateAll()
        {
            // UpdateAll can run before SetupViews has created the adapter, and nothing is drawn in
            // that case.
            if (_adapter == null)
            {
                return;
            }

            // The adapter's list is reassigned only when the view model hands out a different
            // collection instance, so the same object is not set again.
            if (!ReferenceEquals(_adapter.Items, ViewModel.Content))
            {
                _adapter.Items = ViewModel.Content;
            }

            // An empty list leaves visibility unchanged, so the retry/loading view stays as it
            // was.
            if (ViewModel.Content.Any())
            {
                _recyclerView.Visibility = ViewStates.Visible;
                _retryLoadingView?.HideAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The view wrappers and the adapter are released only on explicit disposal. They are
            // nulled afterwards, so UpdateAll returns early at its adapter check.
            if (disposing)
            {
                _retryLoadingView?.Dispose();
                _retryLoadingView = null;

                _recyclerView?.Dispose();
                _recyclerView = null;

                _adapter?.Dispose();
                _adapter = null;
            }

            base.Dispose(disposing);
        }
    }
}
